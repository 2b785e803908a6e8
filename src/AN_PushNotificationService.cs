/// <summary>
/// Three push services numbered 0 to 2, with Google as the default value.
/// </summary>
public enum AN_PushNotificationService {
	Google = 0,
	OneSignal = 1,
	Parse = 2
}
