/*
 * Drives the level selection page. On start it seeds first-run progress, then shows each of fifty
 * level buttons either as unlocked with its earned stars or as locked. Update copies
 * MenuPageScript's level_selection_pressed flag onto the page's animators every frame so they
 * slide in or out. Back clears that flag and swipes the page away.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {
	public Animator AllGemsInLvlAnim,BackInLvlAnim,NoAdsInLvlAnim, LvlSelPageAnim, TutorialBut;
	
	public UILabel totGems,freeLfLbl;
	public static LevelSelection instance;
	void Start () {
		instance = this;
		// A missing key reads as 0, so this branch runs only on first launch and grants level 1,
		// 500 gems and 3 lives.
		if(PlayerPrefs.GetInt("LevelNumber") == 0 ){
			PlayerPrefs.SetInt("LevelNumber",1);
			PlayerPrefs.SetInt("TotalGems",500);
			PlayerPrefs.SetInt("lifes",3);//initial
			
		}
		// Must run after the seeding above; with LevelNumber still at 0, every level from 1 to 50
		// would be drawn as locked.
		UpdateUnlockedLevels(PlayerPrefs.GetInt("LevelNumber"));
		
		totGems.text = ""+PlayerPrefs.GetInt("TotalGems");
		freeLfLbl.text = ""+PlayerPrefs.GetInt("lifes");
		
	}
	
	void Update () {
		totGems.text = ""+PlayerPrefs.GetInt("TotalGems");
		if(MenuPageScript.instance.level_selection_pressed){

			LvlSelPageAnim.SetBool("LvlSelPageAnim", true);
			
			AllGemsInLvlAnim.SetBool("AllGEmsinLvlSelAnim",true);
			BackInLvlAnim.SetBool("BackInLvlAnim",true);
			NoAdsInLvlAnim.SetBool("NoAdsInLvlAnim",true);

			TutorialBut.SetBool("HelpBut", true);
		}else{
			LvlSelPageAnim.SetBool("LvlSelPageAnim", false);
			
			AllGemsInLvlAnim.SetBool("AllGEmsinLvlSelAnim",false);
			BackInLvlAnim.SetBool("BackInLvlAnim",false);
			NoAdsInLvlAnim.SetBool("NoAdsInLvlAnim",false);

			TutorialBut.SetBool("HelpBut", false);
		}
	}

	public void Back(){
		MenuPageScript.instance.multiTochCheck.GetComponent<BoxCollider>().enabled = true;
		MenuPageScript.instance.ActiveAnimButs();
		MenuPageScript.instance.level_selection_pressed = false;
		MenuPageScript.instance.BackToHome = 0;
		SwipeLvlSelection.MoveValue = 0f;
		SwipeLvlSelection.instace.MoveRight ();
	}


	/// <summary>
	/// Expects scene objects named Level1 to Level50, each with at least eight children, and looks
	/// them up by name on every call. Child 0 is shown only for locked levels, children 1 to 4 only
	/// for unlocked ones, and children 5 to 7 are the stars. A missing object makes GameObject.Find
	/// return null, and the call throws.
	/// </summary>
	public static void UpdateUnlockedLevels(int unlockedLevel)
	{
		for(int i=1;i<=unlockedLevel;i++)
		{
			GameObject.Find("Level"+(i)).transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("Level"+(i)).transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("Level"+(i)).transform.GetChild(2).gameObject.SetActive(true);
			GameObject.Find("Level"+(i)).transform.GetChild(3).gameObject.SetActive(true);
			GameObject.Find("Level"+(i)).transform.GetChild(4).gameObject.SetActive(true);
			// Stars fill in order: a count of 2 turns on children 5 and 6 and hides 7, while a
			// count outside 0 to 3 leaves all three as they were.
			switch (PlayerPrefs.GetInt("GainedStarsInLevel"+i)) {
			case 0:
				GameObject.Find("Level"+(i)).transform.GetChild(5).gameObject.SetActive(false);
				GameObject.Find("Level"+(i)).transform.GetChild(6).gameObject.SetActive(false);
				GameObject.Find("Level"+(i)).transform.GetChild(7).gameObject.SetActive(false);
				break;
			case 1:
				GameObject.Find("Level"+(i)).transform.GetChild(5).gameObject.SetActive(true);
				GameObject.Find("Level"+(i)).transform.GetChild(6).gameObject.SetActive(false);
				GameObject.Find("Level"+(i)).transform.GetChild(7).gameObject.SetActive(false);
				break;
			case 2:
				GameObject.Find("Level"+(i)).transform.GetChild(5).gameObject.SetActive(true);
				GameObject.Find("Level"+(i)).transform.GetChild(6).gameObject.SetActive(true);
				GameObject.Find("Level"+(i)).transform.GetChild(7).gameObject.SetActive(false);
				break;
			case 3:
				GameObject.Find("Level"+(i)).transform.GetChild(5).gameObject.SetActive(true);
				GameObject.Find("Level"+(i)).transform.GetChild(6).gameObject.SetActive(true);
				GameObject.Find("Level"+(i)).transform.GetChild(7).gameObject.SetActive(true);
				break;
			default:
				break;
			}
		}
		// Levels past the unlocked one, up to the fixed 50, hide everything except child 0; an
		// unlockedLevel of 50 or more skips this loop.
		for(int i=unlockedLevel+1;i<=50;i++)
		{
			GameObject.Find("Level"+(i)).transform.GetChild(0).gameObject.SetActive(true);
			GameObject.Find("Level"+(i)).transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("Level"+(i)).transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("Level"+(i)).transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("Level"+(i)).transform.GetChild(4).gameObject.SetActive(false);
			GameObject.Find("Level"+(i)).transform.GetChild(5).gameObject.SetActive(false);
			GameObject.Find("Level"+(i)).transform.GetChild(6).gameObject.SetActive(false);
			GameObject.Find("Level"+(i)).transform.GetChild(7).gameObject.SetActive(false);
		}

	}
}
