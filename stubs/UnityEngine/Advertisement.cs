// Stand-in for Unity's ad service: no ad network here, an ad shown is printed.
namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public System.Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;

		// How the viewer leaves the ad: watched to its end, unless a test skips it.
		public static ShowResult result = ShowResult.Finished;

		public static bool isSupported => true;

		/// <summary>
		/// Ignores both arguments, which Unity's real service uses.
		/// </summary>
		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
		}

		public static bool IsReady(string placementId = null)
		{
			return initialized;
		}

		public static void Show(string placementId = null, ShowOptions options = null)
		{
			Debug.Log("Advertisement shown" + (placementId == null ? "" : ": " + placementId));
			options?.resultCallback?.Invoke(result);
		}
	}
}
