using UnityEngine;

using StartApp;

public class StartAppBackPlugin : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// load the splash ad in advance so it will be ready when onBackPressed() is called
		StartAppWrapper.loadAd ();
	}
	
	/// <summary>
	/// GetKeyUp fires once per release, so a single back press reaches onBackPressed once.
	/// </summary>
	void Update () {
		// android's back button is equivalent to escape key
		if (Input.GetKeyUp (KeyCode.Escape))
		{
			// quit only when the ad plugin did not handle the back press
			if(!StartAppWrapper.onBackPressed(gameObject.name))
				exit();
		}
	}
	
	void exit()
	{
		Application.Quit();
	}
}
