/// <summary>
/// Log levels with implicit values 0 to 3, VERBOSE lowest and ERROR highest.
/// </summary>
public enum GPLogLevel  {
	VERBOSE,
	INFO,
	WARNING,
	ERROR
}
