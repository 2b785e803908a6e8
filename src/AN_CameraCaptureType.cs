/// <summary>
/// Picks between a Thumbnail capture (0) and a FullSizePhoto capture (1).
/// </summary>
public enum AN_CameraCaptureType {
	Thumbnail = 0,
	FullSizePhoto = 1
}
