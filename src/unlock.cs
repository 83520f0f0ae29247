/*
 * On start, restores unlocked-stage visuals from the saved "code" integer. The objects form pairs:
 * each odd g is shown and the even g after it is hidden. Each case also shows one a object.
 */
using UnityEngine;

public class unlock : MonoBehaviour {

	public int a;
	public GameObject g1;
	public GameObject g2;
	public GameObject g3;
	public GameObject g4;
	public GameObject g5;
	public GameObject g6;
	public GameObject g7;
	public GameObject g8;
	public GameObject g9;
	public GameObject g10;
	public GameObject g11;
	public GameObject g12;
	public GameObject g13;
	public GameObject g14;
	public GameObject a1;
	public GameObject a2;
	public GameObject a3;
	public GameObject a4;
	public GameObject a5;
	public GameObject a6;
	public GameObject a7;

	void Start () {
		Debug.Log ("START");
			// A missing key reads as 0, which matches no case, so every object keeps its scene
			// state.
			a = PlayerPrefs.GetInt("code");
			// Stored codes map to how many pairs are switched, not in numeric order: 3→1 pair
			// (a1), 4→2 (a2), 1→3 (a3), 2→4 (a4), 5→5 (a5), 6→6 (a6), 7→7 (a7).
			if (a == 3) {
				g1.SetActive (true);
				g2.SetActive (false);
				a1.SetActive (true);
			}
			else if (a == 4) {
				g1.SetActive (true);
				g2.SetActive (false);
				g3.SetActive (true);
				g4.SetActive (false);
				a2.SetActive (true);
			}
			else if (a == 1) {
				g1.SetActive (true);
				g2.SetActive (false);
				g3.SetActive (true);
				g4.SetActive (false);
				g5.SetActive (true);
				g6.SetActive (false);
				// Only the a object for the matched case is enabled. Here, for code 1, a1 and a2
				// are left as the scene has them.
				a3.SetActive (true);
			}
			else if (a == 2) {
				g1.SetActive (true);
				g2.SetActive (false);
				g3.SetActive (true);
				g4.SetActive (false);
				g5.SetActive (true);
				g6.SetActive (false);
				g7.SetActive (true);
				g8.SetActive (false);
				a4.SetActive (true);
			}
			else if (a == 5) {
				g1.SetActive (true);
				g2.SetActive (false);
				g3.SetActive (true);
				g4.SetActive (false);
				g5.SetActive (true);
				g6.SetActive (false);
				g7.SetActive (true);
				g8.SetActive (false);
				g9.SetActive (true);
				g10.SetActive (false);

				a5.SetActive (true);
			}
			else if (a == 6) {
				g1.SetActive (true);
				g2.SetActive (false);
				g3.SetActive (true);
				g4.SetActive (false);
				g5.SetActive (true);
				g6.SetActive (false);
				g7.SetActive (true);
				g8.SetActive (false);
				g9.SetActive (true);
				g10.SetActive (false);
				g11.SetActive (true);
				g12.SetActive (false);

				a6.SetActive (true);
			}
			else if (a == 7) {
				// Code 7 switches all seven pairs, g1 through g14.
				g1.SetActive (true);
				g2.SetActive (false);
				g3.SetActive (true);
				g4.SetActive (false);
				g5.SetActive (true);
				g6.SetActive (false);
				g7.SetActive (true);
				g8.SetActive (false);
				g9.SetActive (true);
				g10.SetActive (false);
				g11.SetActive (true);
				g12.SetActive (false);
				g13.SetActive (true);
				g14.SetActive (false);

				a7.SetActive (true);
			}
			
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
