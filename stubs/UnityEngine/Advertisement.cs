// Stand-in for Unity's ad service: no ad network here, an ad shown is printed.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static bool isSupported => true;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
		}

		public static bool IsReady(string placementId = null)
		{
			return initialized;
		}

		public static void Show(string placementId = null)
		{
			Debug.Log("Advertisement shown" + (placementId == null ? "" : ": " + placementId));
		}
	}
}
