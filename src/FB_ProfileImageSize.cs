/// <summary>
/// Four image sizes with implicit values 0 to 3 in listed order.
/// </summary>
public enum FB_ProfileImageSize {
	large,
	normal,
	small,
	square
}
