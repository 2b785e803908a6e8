/// <summary>
/// Time spans listed in reverse: ALL_TIME is 2, WEEK is 1, and TODAY is 0 and the default.
/// </summary>
public enum GPBoardTimeSpan  {
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0
}
