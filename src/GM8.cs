/*
 * Ends a seven-enemy level: once all enemies are null, it shows LevelComplete and a8, hides fps
 * and shows ads once. Unlike the other level scripts here, it writes nothing to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class GM8 : MonoBehaviour {
	
	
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
	public GameObject LevelComplete;
	public GameObject a8;
	private bool ad;
	

	
	// Use this for initialization
	void Start () {
		ad = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if(Enemy1 == null && Enemy2 == null && Enemy3 == null && Enemy4 == null && Enemy5 == null && Enemy6 == null && Enemy7 == null )
		{           
			
			LevelComplete.SetActive(true);
			// a8 is activated alongside LevelComplete, so it must be assigned, or SetActive throws
			// once the level ends.
			a8.SetActive(true);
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
