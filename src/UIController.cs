/*
 * Shows the level-complete panel and handles its buttons. nextLevel adds one to the stored
 * LevelNumber before loading scene index 1, while Replay loads that scene with the number
 * unchanged.
 */
using UnityEngine;

public class UIController : MonoBehaviour {

	public GameObject LevelCompletPage;
	public Animator lvlComptePageAnim;
	public Animator nextlvelButAnim;
	public Animator replayButAnim;

	public static UIController instance;


	// Use this for initialization
	void Start () {

		instance = this;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void LevelCompletedPageUI(){

		LevelCompletPage.SetActive (true);	
		lvlComptePageAnim.SetBool ("LvlCmpltpage", true);
		// Both buttons are driven by the same animator parameter name.
		nextlvelButAnim.SetBool ("ReplayButDown", true);
		replayButAnim.SetBool ("ReplayButDown", true);


	}

	public void nextLevel(){
		
	
	PlayerPrefs.SetInt ("LevelNumber", PlayerPrefs.GetInt ("LevelNumber") + 1);
		Application.LoadLevel (1);
		
	}

	public void Replay(){
		Application.LoadLevel (1);

	}
}
