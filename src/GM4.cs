/*
 * Ends a six-enemy level: when every enemy is null, it writes 4 under "code", shows LevelComplete,
 * hides fps and shows ads once.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class GM4 : MonoBehaviour {

	public GameObject Enemy1;
	public GameObject Enemy2;
	public GameObject Enemy3;
	public GameObject Enemy4;
	public GameObject Enemy5;
	public GameObject Enemy6;
	public GameObject LevelComplete;
	private PlayerPrefs p;
	private bool hasShownAdOneTime;
	public GameObject fps;
	private bool ad;





	// Use this for initialization
	void Start () {
		ad = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	
		if(Enemy1 == null && Enemy2 == null && Enemy3 == null && Enemy4 == null && Enemy5 == null && Enemy6 == null )
		{
			
			
			
			PlayerPrefs.SetInt("code",4);
			LevelComplete.SetActive(true);
			fps.SetActive(false);
			// Only the ad calls are guarded by ad; the PlayerPrefs write and the SetActive calls
			// repeat every frame after completion.
			if(ad == false)
			{
				AdsManager.Instance.ShowInterstitial();    
				AdsManager.Instance.ShowBannerAtTop();   
				ad = true;
			}
			
		}
	}
	
	/// <summary>
	/// Shows an interstitial directly, bypassing the ad flag.
	/// </summary>
	public void showInterstitialAd(){
		AdsManager.Instance.ShowInterstitial();
	}

	void Interstitial_OnAdClosed(object sender,System.EventArgs e) {

	}
}
