/*
 * Ends a four-enemy level: when all four references are null, it saves 3 under "code", shows
 * LevelComplete, hides fps and shows ads once.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;


public class GM3 : MonoBehaviour {
	private PlayerPrefs p;
	private bool hasShownAdOneTime = false;
	
	
	public GameObject Enemy1;
	public GameObject Enemy2;
	public GameObject Enemy3;
	public GameObject Enemy4;
	public GameObject LevelComplete;
	public GameObject fps;
	private bool ad;
	
	// Use this for initialization
	void Start () {
		ad = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if(Enemy1 == null && Enemy2 == null 
		   && Enemy3 == null && Enemy4 == null) 
		{
			
			PlayerPrefs.SetInt("code",3);
			LevelComplete.SetActive(true);
			fps.SetActive(false);
			
			// Start resets ad, so the interstitial and top banner appear once per load even though
			// this block runs every frame afterwards.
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
