// Stand-in for the ad plug-in's AdsManager: there is no ad network here, so each call logs the ad
// it would show and keeps where the banner stands and how many interstitials were asked for.
using UnityEngine;

public class AdsManager {

	public static AdsManager Instance { get; internal set; } = new AdsManager();

	// "top", "bottom" or "hidden".
	public string banner { get; private set; } = "hidden";
	public int interstitials { get; private set; }

	public void ShowInterstitial () {
		interstitials++;
		Debug.Log("Ad: interstitial");
	}

	public void ShowBannerAtTop () {
		banner = "top";
		Debug.Log("Ad: banner at top");
	}

	public void ShowBannerAtBottom () {
		banner = "bottom";
		Debug.Log("Ad: banner at bottom");
	}

	public void HideBanner () {
		banner = "hidden";
		Debug.Log("Ad: banner hidden");
	}
}
