/*
 * Level countdown. Every frame it lowers timeLeft by the frame time and shows the rounded value.
 * Below zero it swaps the fps object for the level-fail screen, and shows ads only once, guarded
 * by the ad flag.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
#pragma warning disable 618,649
using UnityEngine.Advertisements;

public class Timer : MonoBehaviour {
	public float timeLeft=10.0f;

	public GameObject levelfail;
	public GameObject fps;

	public Text text;
	private bool hasShownAdOneTime;
	bool ad;

	void Start(){
		ad = false;
	}

	// Update is called once per frame
	void Update () {

		timeLeft -= Time.deltaTime;
		text.text = "" + Mathf.Round(timeLeft);
		if(timeLeft < 0)
		{
			levelfail.SetActive (true);
			fps.SetActive (false);
			if(!ad)
			{
				AdsManager.Instance.ShowInterstitial();
				AdsManager.Instance.ShowBannerAtTop();
				ad = true;
			}
		}
		// Later checks override earlier ones. For example, 25 turns green, then yellow. At 9.6 the
		// label reads "10" but is red.
		if(timeLeft < 100)
		{
			text.color = Color.green;
		}
		if(timeLeft < 30)
		{
			text.color = Color.yellow;
		}
		if(timeLeft < 10)
		{
			text.color = Color.red;
		}
	}
	void Interstitial_OnAdClosed(object sender, EventArgs e)
	{
	}
}
