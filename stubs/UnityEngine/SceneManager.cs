// Stand-in for Unity's scene manager: the switch takes effect at the end of the frame.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			Engine.pending = sceneName;
		}
	}
}
