/// <summary>
/// Four request actions numbered 0 to 3, with Undefined last at 3.
/// </summary>
public enum FB_RequestActionType {
	Send,
	AskFor,
	Turn,
	Undefined
}
