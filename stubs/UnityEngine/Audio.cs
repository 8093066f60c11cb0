// Stand-in for Unity: art, sound and animation. No device here: each keeps what it is given.
namespace UnityEngine
{
	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public static class AudioListener
	{
		public static bool pause { get; set; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			if (!AudioListener.pause) Debug.Log("♪ " + clip?.name);
		}
	}

	public class Animator : Behaviour
	{
	}
}

namespace UnityEngine.Audio
{
	// mainScript imports this namespace and calls nothing in it.
	internal class AudioMixer
	{
	}
}
