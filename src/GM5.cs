/*
 * Ends a ten-enemy level: when Enemy1 through Enemy10 are all null, whether destroyed or never
 * assigned, it records 5 under "code", shows LevelComplete and hides fps.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;


public class GM5 : MonoBehaviour {
	private PlayerPrefs p;
	private bool hasShownAdOneTime = false;
	public GameObject fps;
	public GameObject Enemy1;
	public GameObject Enemy2;
	public GameObject Enemy3;
	public GameObject Enemy4;
	public GameObject Enemy5;
	public GameObject Enemy6;
	public GameObject Enemy7;
	public GameObject Enemy8;
	public GameObject Enemy9;
	public GameObject Enemy10;
	public GameObject LevelComplete;
	private bool ad;



	// Use this for initialization
	void Start () {
		ad = false;
	}
	
	// Update is called once per frame
	void Update () {

		
		if(Enemy1 == null && Enemy2 == null && Enemy3 == null && Enemy4 == null && Enemy5 == null && Enemy6 == null && Enemy7 == null 
		   && Enemy8 == null && Enemy9 == null && Enemy10 == null)
		{

			PlayerPrefs.SetInt("code",5);
			LevelComplete.SetActive(true);
			fps.SetActive(false);
			
			// ad is cleared in Start, so the interstitial and top banner fire only on the first
			// completed frame, not on each later Update.
			if(ad == false)
			{
				AdsManager.Instance.ShowInterstitial();    
				AdsManager.Instance.ShowBannerAtTop();   
				ad = true;
			}
			
			
		}
	}
	
	void Interstitial_OnAdClosed(object sender,System.EventArgs e) {
		
	}
}
