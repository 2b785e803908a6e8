/// <summary>
/// Permission state where granted is 0 and denied is -1 rather than a positive value.
/// </summary>
public enum AN_PermissionState {
	PERMISSION_GRANTED = 0,
	PERMISSION_DENIED = -1
}
