/*
 * Main menu screen. Start shows a top banner ad. PlayGame loads scene index 1. Quit and No swap
 * between the menu (the five a objects plus the logo) and a quit confirmation panel, and Yes
 * closes the application. The remaining methods open store pages or share a store link.
 */
using UnityEngine;

public class MainM : MonoBehaviour {

	public GameObject a1 ;
	public GameObject a2 ;
	public GameObject a3 ;
	public GameObject a4 ;
	public GameObject a5;

	public GameObject quitpanel ;
	public GameObject logoo ;
	void Start () {
		AdsManager.Instance.ShowBannerAtTop();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void PlayGame()
	{
		// Loads by build index, so this depends on the order of scenes in the build settings.
		Application.LoadLevel(1);
	}
	public void Quit()
	{
		// Quit and No must toggle the same six objects so that cancelling restores exactly what
		// Quit hid.
		a1.SetActive (false);
		a2.SetActive (false);
		a3.SetActive (false);
		a4.SetActive (false);
		a5.SetActive (false);

		logoo.SetActive (false);
		quitpanel.SetActive (true);
		// The banner is requested again after the interstitial so a banner is still requested
		// while the confirmation panel is up.
		AdsManager.Instance.ShowInterstitial();
		AdsManager.Instance.ShowBannerAtTop();
	}
	public void Yes()
	{
		Application.Quit();
	}
	public void No()
	{
		// Mirrors Quit: this shows the menu again and hides the confirmation panel, but shows no
		// ads.
		a1.SetActive (true);
		a2.SetActive (true);
		a3.SetActive (true);
		a4.SetActive (true);
		a5.SetActive (true);

		logoo.SetActive (true);
		quitpanel.SetActive (false);
	}
	public void RateUS(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.zenrorix.commando.mission.game");
	}
	public void More()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=Zenrorix+Games+Studio");
	}
	public void Share()
	{
		SocialNetworks.ShareURL("Commando Mission Game","https://play.google.com/store/apps/details?id=com.zenrorix.commando.mission.game");
	
	}

	public void IMTrack()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.zenrorixGamesStudio.Bus.Driving");
	}
	public void gaalaxyattack(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.itechgamesstudio.galaxy.attack.alien.shooter");
	}
	public void IMcarstunt(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.zenrorixGamesStudio.impossible.car.tracks");
	}
	public void woodocargo(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.zenrorixGamesStudio.wood.cargo.transporters");
	}
}
