/// <summary>
/// Two-valued answer where Yes is 0 and No is 1, the reverse of the usual boolean order.
/// </summary>
public enum AN_Bool {
	Yes = 0,
	No = 1
}
