using UnityEngine;

public class ManageSecenShifting : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// NextLevel and Retry both load build index 1; Home and back load index 0.
	/// </summary>
	public void NextLevel()
	{
		Application.LoadLevel(1);
		
	}
	public void Retry()
	{
		Application.LoadLevel(1);
	}
	public void Home()
	{
		Application.LoadLevel(0);
	}
	
	
	
	public void back()
	{
		Debug.Log("Back");
		Application.LoadLevel(0);
	}
}
