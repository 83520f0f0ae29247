// Stand-in for the StartApp ad SDK: there is no ad network here, so loadAd loads nothing and no ad
// takes the back press unless a test's own call makes one ready.
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper {

		internal static bool adReady;

		public static void loadAd () {
		}

		// True when an ad took the back press; false leaves the press to the game.
		public static bool onBackPressed (string gameObjectName) {
			if (!adReady)
				return false;
			Debug.Log("StartApp: ad on back press from " + gameObjectName);
			return true;
		}
	}
}
