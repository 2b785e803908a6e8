/// <summary>
/// Three HTTP verbs with implicit values 0 to 2, GET being the default.
/// </summary>
public enum FB_HttpMethod {
	GET,
	POST,
	DELETE
}
