/*
 * Each frame checks seven enemy references. Once all of them are null, it stores 1 under "code",
 * shows LevelComplete, hides fps and shows ads once.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;



public class GM1 : MonoBehaviour {
	private bool hasShownAdOneTime = false;
	
	public GameObject Enemy1;
	public GameObject Enemy2;
	public GameObject Enemy3;
	public GameObject Enemy4;
	public GameObject Enemy5;
	public GameObject Enemy6;
	public GameObject Enemy7;
	public GameObject LevelComplete;
	private PlayerPrefs p;
	public GameObject fps;
	private bool ad;
	
	// Use this for initialization
	void Start () {
		ad = false;
	}
	
	// Update is called once per frame
	void Update () {

		
		// Unity's == reports destroyed objects as null, so this turns true once every enemy is
		// destroyed, and an empty slot counts as destroyed.
		if(Enemy1 == null && Enemy2 == null && Enemy3 == null && Enemy4 == null && Enemy5 == null && Enemy6 == null && Enemy7 == null)
		{
			
			
			
			PlayerPrefs.SetInt("code",1);
			LevelComplete.SetActive(true);
			fps.SetActive(false);
			
			// ad limits the ads to one showing, while the lines above repeat on every frame.
			if(ad == false)
			{
				AdsManager.Instance.ShowInterstitial();    
				AdsManager.Instance.ShowBannerAtTop();   
				ad = true;
			}
			
			
		}
		
	}
	
	public void showInterstitialAd(){
		AdsManager.Instance.ShowInterstitial();
	}
	
	void Interstitial_OnAdClosed(object sender,System.EventArgs e) {
		
	}
	
}
