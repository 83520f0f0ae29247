/*
 * Pause overlay. Pausing shows paus1, hides paus2 and gio, sets timeScale to 0 and shows ads.
 * Resume reverses these and hides the banner.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class pausemanager : MonoBehaviour {

	public GameObject paus1;
	public GameObject paus2;
	public GameObject gio;
	void Start () {
		AdsManager.Instance.HideBanner();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void pause()
	{
		
		paus1.SetActive (true);
		paus2.SetActive (false);
		gio.SetActive (false);
		// Zero timeScale also stops deltaTime-driven countdowns such as Timer's.
		Time.timeScale = 0;
		AdsManager.Instance.ShowBannerAtTop();
		// Shows a Unity Ads ad when one is ready, otherwise falls back to AdsManager's
		// interstitial.
		if(Advertisement.IsReady())
		{
			Advertisement.Show();
			
		}else
		{
			AdsManager.Instance.ShowInterstitial();
		}
	}
	public void Resume()
	{
		
		paus1.SetActive (false);
		paus2.SetActive (true);
		gio.SetActive (true);
		Time.timeScale = 1;
		AdsManager.Instance.HideBanner();  
		
		
	}
}
