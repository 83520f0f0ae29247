// Stand-in for Unity Ads: there is no ad network here, so no video is ever ready unless a test's
// own call makes one ready; a shown video is logged and used up.
namespace UnityEngine.Advertisements
{
	public static class Advertisement {

		internal static bool videoReady;

		public static bool IsReady () {
			return videoReady;
		}

		public static void Show () {
			Debug.Log("Unity Ads: video");
			videoReady = false;
		}
	}
}
