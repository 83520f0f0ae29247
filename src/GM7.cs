/*
 * Ends an eight-enemy level: when every enemy reference is null, it records 7 under "code", shows
 * LevelComplete and hides fps, then requests an interstitial and a top banner once.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;


public class GM7 : MonoBehaviour {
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
	public GameObject LevelComplete;
	private bool ad;



	// Use this for initialization
	void Start () {
		ad = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// This is checked every frame, so after the last enemy is destroyed this block runs on
		// each later frame too.
		if(Enemy1 == null && Enemy2 == null && Enemy3 == null && Enemy4 == null && Enemy5 == null && Enemy6 == null && 
		   Enemy7 == null && Enemy8 == null)
		{
			
			PlayerPrefs.SetInt("code",7);
			LevelComplete.SetActive(true);
			fps.SetActive(false);
			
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
