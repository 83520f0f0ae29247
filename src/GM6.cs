/*
 * Ends a five-enemy level: once all five are null, it saves 6 under "code", shows LevelComplete,
 * hides fps and shows ads a single time.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;


public class GM6 : MonoBehaviour {
	private PlayerPrefs p;
	private bool hasShownAdOneTime = false;
	public GameObject fps;
	public GameObject Enemy1;
	public GameObject Enemy2;
	public GameObject Enemy3;
	public GameObject Enemy4;
	public GameObject Enemy5;
	public GameObject LevelComplete;
	private bool ad;
	
	// Use this for initialization
	void Start () {
		ad = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Unity's null check is true for destroyed objects, so one surviving enemy keeps the level
		// open.
		if(Enemy1 == null && Enemy2 == null && Enemy3 == null && Enemy4 == null && Enemy5 == null )
		{
			
			PlayerPrefs.SetInt("code",6);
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
