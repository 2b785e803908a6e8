/// <summary>
/// App request state with implicit values: Pending is 0 and Deleted is 1.
/// </summary>
public enum FB_AppRequestState {
	Pending,
	Deleted
}
