// Stand-in for the game engine's audio (AudioClip, AudioSource, AudioListener): there is no sound
// device, so a play that would be heard prints one line naming the clip.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = Sound(clip);
		}

		public void Stop() => isPlaying = false;

		public void PlayOneShot(AudioClip clip, float volumeScale) => Sound(clip);

		bool Sound(AudioClip played)
		{
			if (!enabled || AudioListener.volume <= 0) return false;
			Debug.Log("[sound] " + played?.name);
			return true;
		}
	}
}
