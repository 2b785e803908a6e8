/// <summary>
/// Gender values where Unknown is 0 and the default, Male is 1 and Female is 2.
/// </summary>
public enum GoogleGender {
	Unknown = 0,
	Male = 1,
	Female = 2
}
