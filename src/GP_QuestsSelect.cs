/// <summary>
/// Quest filters whose values 1 to 6 match the quest state numbers, plus extra filters at 101 and
/// 102.
/// </summary>
public enum GP_QuestsSelect  {
	SELECT_UPCOMING = 1,
	SELECT_OPEN = 2,
	SELECT_ACCEPTED = 3,
	SELECT_COMPLETED = 4,
	SELECT_EXPIRED = 5,
	SELECT_FAILED = 6,
	SELECT_COMPLETED_UNCLAIMED = 101,
	SELECT_ENDING_SOON = 102
}
