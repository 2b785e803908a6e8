// Stand-in for the analytics plug-in: reaches no network; LogScreen prints the screen's name.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;

	void Awake()
	{
		instance = this;
	}

	public void LogScreen(string title) => Debug.Log("[analytics] " + title);
}
