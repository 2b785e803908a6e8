/// <summary>
/// Dialog outcomes: YES and NO are 0 and 1, then RATED through CLOSED are 2 to 5.
/// </summary>
public enum AndroidDialogResult {
	YES = 0,
	NO = 1,

	RATED = 2,
	REMIND = 3,
	DECLINED = 4,
	CLOSED = 5
}
