/// <summary>
/// Image format choice: JPG is 0 and the default, and PNG is 1.
/// </summary>
public enum AndroidCameraImageFormat {
	JPG = 0,
	PNG = 1

}
