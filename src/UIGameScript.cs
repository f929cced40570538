using UnityEngine;

public class UIGameScript : MonoBehaviour {

	public UILabel LevelNumber;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
		// Refreshed every frame, so changes from the level buttons show at once.
		LevelNumber.text = "Level : " + PlayerPrefs.GetInt("LevelNumber");

	}

	public void LevelForwordButt(){

	}

	public void LevelBackwordButt(){

		// Keeps the stored level number from going below 1.
		if (PlayerPrefs.GetInt ("LevelNumber") > 1) {
			PlayerPrefs.SetInt ("LevelNumber", PlayerPrefs.GetInt ("LevelNumber") - 1);
				}
	}
}
