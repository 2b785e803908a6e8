/// <summary>
/// Collection scope: GLOBAL is 0 and the default, and FRIENDS is 1.
/// </summary>
public enum GPCollectionType {
	GLOBAL = 0,
	FRIENDS = 1
}
