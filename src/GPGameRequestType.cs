/// <summary>
/// Request types numbered 1 and 2, so zero matches no member.
/// </summary>
public enum GPGameRequestType  {
	TYPE_GIFT = 1,
	TYPE_WISH = 2
}
