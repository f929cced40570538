/*
 * Handles taps on level buttons in the menu. Each button finds its own position in the LoadItems
 * lists to get a one-based level number, saves it, and asks levelInfo to show the info popup over
 * a dimmed background.
 */
using UnityEngine;

public class ItemClick : MonoBehaviour {
	public static ItemClick instance;
	public LoadItems Total_level_parent;
	public GameObject LevelInfo,levelinfosprite;
	public GameObject level_enemy_intro_sprite,stars_parent;
	int level;
	public UILabel level_info_lable_2,star1_lable,star2_lable,star3_lable;
	public static bool level_info;

	void Start () {
		instance = this;
		PlayerPrefs.SetInt ("levelinfo", 0);
	}
	
	void Update () {

	}

	public void Clicked(){
		levelInfo.instace.LockedLvlClicked = false;
		levelInfo.instace.levelInfoStatus ();
		MenuPageScript.instance.multiTochCheck.GetComponent<BoxCollider> ().enabled = true;
		MenuPageScript.instance.DullBgOnPopup.SetActive (true);
		// Index 0 becomes level 1; a button missing from listItms gets -1 from IndexOf and so
		// stores 0.
		int p = (Total_level_parent.listItms.IndexOf(transform.gameObject));
		p +=1;
		PlayerPrefs.SetInt ("SelectedLevel", p);

		levelInfo.instance.isLevelButClicked = true;
		levelInfo.instance.OneTimeLoadStar = true;
		levelInfo.instance.Update_LvlDescipton();
		MenuPageScript.instance.BackToHome = 2;
		print("SelectedLevel : "+ p);
	}

	public void ClickedOnLock(){
		// Uses the same numbering as Clicked, but reads LockedItems and stores under a separate
		// key, so the selected playable level is left as it was.
		int p = (Total_level_parent.LockedItems.IndexOf(transform.gameObject));
		p +=1;
		PlayerPrefs.SetInt ("SelectedLckdLevel", p);
		
		levelInfo.instance.isLevelButClicked = true;
		MenuPageScript.instance.BackToHome = 2;
		levelInfo.instace.LockedLvlClicked = true;
		levelInfo.instace.levelInfoStatus ();
		MenuPageScript.instance.multiTochCheck.GetComponent<BoxCollider> ().enabled = true;
		MenuPageScript.instance.DullBgOnPopup.SetActive (true);
		Debug.Log ("Locked index : "+p);
	}
}
