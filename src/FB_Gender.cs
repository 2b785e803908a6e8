/// <summary>
/// Gender values start at 1, so zero matches neither Male nor Female.
/// </summary>
public enum FB_Gender {		
	Male = 1,
	Female = 2
}
