/*
 * Nine-enemy variant: each frame, once Enemy1 to Enemy9 are all null, it stores 2 under "code",
 * shows LevelComple, hides fps and requests ads a single time.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;



public class GM2 : MonoBehaviour {
	
	private bool hasShownAdOneTime = false;
	
	
	public GameObject Enemy1;
	public GameObject Enemy2;
	public GameObject Enemy3;
	public GameObject Enemy4;
	public GameObject Enemy5;
	public GameObject Enemy6;
	public GameObject Enemy7;
	public GameObject Enemy8;
	public GameObject Enemy9;
	public GameObject LevelComple;
	private PlayerPrefs p;
	public GameObject fps;
	private bool ad;
	
	// Use this for initialization
	void Start () {
		ad = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Destroyed GameObjects compare equal to null in Unity, so this fires after the ninth
		// kill, or sooner if some slots were left unassigned and the rest die.
		if(Enemy1 == null && Enemy2 == null && Enemy3 == null && Enemy4 == null && Enemy5 == null && Enemy6 == null && Enemy7 == null 
		   && Enemy8 == null && Enemy9 == null)
		{
			
			
			
			PlayerPrefs.SetInt("code",2);
			LevelComple.SetActive(true);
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
