/*
 * Works as a level selector: Start shows a bottom banner, and each LevelN method activates l1 and
 * then loads the scene whose build index is N + 1.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

	public GameObject l1;

	// Use this for initialization
	void Start () {
		AdsManager.Instance.ShowBannerAtBottom();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/////////////LEVEL INITIALISATION///////////////////////////

	public void Level1 ()
	{
		l1.SetActive(true);
		// Build indexes are offset by one from the level number, so Level1 loads index 2 and
		// Level8 loads index 9.
		Application.LoadLevel(2);
	}

	public void Level2 ()
	{
		l1.SetActive(true);
		Application.LoadLevel(3);
	}

	public void Level3 ()
	{
		l1.SetActive(true);
		Application.LoadLevel(4);
	}

	public void Level4 ()
	{
		l1.SetActive(true);
		Application.LoadLevel(5);
	}

	public void Level5 ()
	{
		l1.SetActive(true);
		Application.LoadLevel(6);
	}

	public void Level6 ()
	{
		l1.SetActive(true);
		Application.LoadLevel(7);
	}

	public void Level7 ()
	{
		l1.SetActive(true);
		Application.LoadLevel(8);
	}

	public void Level8 ()
	{
		l1.SetActive(true);
		Application.LoadLevel(9);
	}
}
