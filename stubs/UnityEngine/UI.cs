// Stand-in for the game engine's UI and scene-management namespaces: Text and Image keep what the
// scripts set, for the host to show; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		float fill;

		public float fillAmount
		{
			get => fill;
			set => fill = System.Math.Clamp(value, 0f, 1f);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public class SceneManager
	{
	}
}
