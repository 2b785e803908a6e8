/// <summary>
/// Achievement states 0 to 2: unlocked, revealed and hidden; unlocked is the default.
/// </summary>
public enum GPAchievementState  {
	STATE_UNLOCKED = 0,
	STATE_REVEALED = 1,
	STATE_HIDDEN = 2
}
