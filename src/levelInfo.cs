/*
 * Fills a level description popup from the level number stored under "SelectedLevel" in
 * PlayerPrefs: a jump count, three star time thresholds, and which of the eleven DullBg objects
 * are shown. Update plays the popup animation while isLevelButClicked is set. When OneTimeLoadStar
 * is set, Update also shows up to three star children to match the saved star count for that
 * level, then clears the flag. levelInfoStatus switches between the locked and unlocked panels,
 * and for a locked level picks the message and the share object to show. Play and Cancel both
 * re-enable a BoxCollider on MenuPageScript's multiTochCheck; Play starts a scene fade, and Cancel
 * closes the popup and clears its flags.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Nothing in this class calls Update_LvlDescipton or levelInfoStatus, so the code that opens the
/// popup must set the PlayerPrefs keys and the LockedLvlClicked flag first and then call them.
/// </summary>
public class levelInfo : MonoBehaviour
{
	//Static instance so that we can call the functions from other script very easily without finding the object
	public static levelInfo instace;
	//for animation component;
	public Animator LevelDescAnim;
	/// <summary>
	/// star3_Lbl always gets the shortest time and star1_Lbl the longest. In levels 1 to 40 the
	/// three times are ten seconds apart, for example level 1 gives 0:40, 0:50 and 1:00. In levels
	/// 41 to 50 they are twenty seconds apart, for example level 41 gives 3:00, 3:20 and 3:40.
	/// </summary>
	public UILabel star1_Lbl, star2_Lbl, star3_Lbl;
	//Total number of jumps----->
	public UILabel TotalJumps; 
	/// <summary>
	/// Start sets both instace and instance to the same object. They stay null until Start has run,
	/// and if several levelInfo objects exist, whichever runs Start last overwrites them.
	/// </summary>
	public static levelInfo instance;
	//when level is clicked
	public bool isLevelButClicked;
	/// <summary>
	/// Update applies the stars once while this is true and then sets it back to false, so setting
	/// it to true again makes the saved star count be read and applied once more.
	/// </summary>
	public bool OneTimeLoadStar;//to load the stars acquired ealier
	/// <summary>
	/// levelInfoStatus reads this flag to choose between the locked panel with its message and the
	/// unlocked panel.
	/// </summary>
	public bool LockedLvlClicked;
	//here we have all the games objects which we havwe to disable.
	public GameObject starsParent, loadingPage, LockedParentObj, UnLockedParentObj, sharable_Fb, notSharable_Fb;
	//unlock locked level
	public UILabel lockedlvlStatus;
	//integers
	int level, selectedLvl, NoOfRocks;
	//array of List - here we have maintained a list that is being used to display total number of rocks on screen. It only display those cells which are present in the level and are green---
	public List<GameObject>  DullBg;
	
	// Use this for initialization
	void Start ()
	{
		// Start replaces any Animator assigned in the inspector with the one on this GameObject;
		// if there is none, LevelDescAnim becomes null and the SetBool call in Cancel throws.
		instace = this;//as static instance----
		//get animation component
		LevelDescAnim = gameObject.GetComponent<Animator>();
		//get the instance of the script-----
		instance = this;
	}
	/// <summary>
	/// Sets the jump label, the three star labels and the DullBg states for the selected level. Any
	/// level outside 1 to 50, including 0, still shows 25 jumps, but no switch case matches, so the
	/// star labels and DullBg keep whatever an earlier call left in them.
	/// </summary>
	public void Update_LvlDescipton()
	{
		// PlayerPrefs.GetInt returns 0 when the key has never been saved, and 0 falls through to
		// the 25-rock branch and to no switch case.
		selectedLvl = PlayerPrefs.GetInt("SelectedLevel");//get the last clicked level----------
		//condition to find total number of rocks available on the screen.For those levels who have 25 cells will have 25.For those levels who have 20 will have 20.
		if(selectedLvl ==1)
		{
			// Only level 1 gets 15; levels 2 and 3 get 20, and every other value, whether above 3
			// or below 1, gets 25.
			NoOfRocks = 15;
		}
		else if(selectedLvl ==2 || selectedLvl ==3)
		{
			NoOfRocks =20;
		}
		else
		{
			NoOfRocks = 25;
		}
		// Concatenating with an empty string turns the integer into its text, so level 2 shows
		// "20".
		TotalJumps.text = "" +NoOfRocks;//Set the text
		//levels 1 to 50 are the existing lvls------------>
		switch(selectedLvl)
		{
		// Every case from 1 to 50 sets all eleven DullBg entries to true or false. Because of
		// this, no state is carried over from a level shown earlier, and the order in which a case
		// sets the entries does not change the result.
		case 1:
			//when you get 3 stars
			star3_Lbl.text = "0:40";
			//when you get 2 stars
			star2_Lbl.text = "0:50";
			//when you get 1 stars
			star1_Lbl.text = "1:00";
			//We atre not disablibg the cells and are wanting to highlight
			DullBg[0].SetActive(true);
			// Every case uses indices 0 to 10, so DullBg must hold at least eleven entries or an
			// index exception stops the method partway.
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(true);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			// Level 1 leaves entries 0 to 9 active and index 10 inactive, so ten of the eleven
			// objects are shown.
			DullBg[10].SetActive(false);
			break;
		case 2:
			star3_Lbl.text = "0:50";
			star2_Lbl.text = "1:00";
			star1_Lbl.text = "1:10";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(true);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 3:
			star3_Lbl.text = "1:00";
			star2_Lbl.text = "1:10";
			star1_Lbl.text = "1:20";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			// Levels 3, 4 and 5 share one DullBg pattern, with indices 5 and 10 off and the other
			// nine on, and differ only in their star times.
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 4:
			star3_Lbl.text = "1:10";
			star2_Lbl.text = "1:20";
			star1_Lbl.text = "1:30";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 5:
			star3_Lbl.text = "1:30";
			star2_Lbl.text = "1:40";
			star1_Lbl.text = "1:50";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 6:
			star3_Lbl.text = "1:20";
			star2_Lbl.text = "1:30";
			star1_Lbl.text = "1:40";
			DullBg[0].SetActive(true);
			// Level 6 turns off indices 1 and 5 but turns index 10 on, so nine objects are shown
			// even though a different pair is hidden than in levels 3 to 5.
			DullBg[1].SetActive(false);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(true);
			break;
			
		case 7:
			star3_Lbl.text = "1:30";
			star2_Lbl.text = "1:40";
			star1_Lbl.text = "1:50";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(false);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 8:
			star3_Lbl.text = "1:40";
			star2_Lbl.text = "1:50";
			star1_Lbl.text = "2:00";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(false);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 9:
			star3_Lbl.text = "2:10";
			star2_Lbl.text = "2:20";
			star1_Lbl.text = "2:30";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(true);
			break;
		case 10:
			star3_Lbl.text = "2:10";
			star2_Lbl.text = "2:20";
			star1_Lbl.text = "2:30";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(false);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(true);
			break;
		case 11:
			star3_Lbl.text = "0:50";
			star2_Lbl.text = "1:00";
			star1_Lbl.text = "1:10";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			// Level 11 is the first case that hides index 4 while keeping index 5 on. It shows
			// nine objects, with indices 4 and 10 off.
			DullBg[4].SetActive(false);
			DullBg[5].SetActive(true);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 12:
			star3_Lbl.text = "1:30";
			star2_Lbl.text = "1:40";
			star1_Lbl.text = "1:50";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(false);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 13:
			star3_Lbl.text = "2:30";
			star2_Lbl.text = "2:40";
			star1_Lbl.text = "2:50";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(false);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 14:
			star3_Lbl.text = "0:50";
			star2_Lbl.text = "1:00";
			star1_Lbl.text = "1:10";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(false);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(true);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 15:
			star3_Lbl.text = "1:10";
			star2_Lbl.text = "1:20";
			star1_Lbl.text = "1:30";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(false);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 16:
			star3_Lbl.text = "2:00";
			star2_Lbl.text = "2:10";
			star1_Lbl.text = "2:20";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(false);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 17:
			star3_Lbl.text = "1:00";
			star2_Lbl.text = "1:10";
			star1_Lbl.text = "1:20";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(true);
			DullBg[6].SetActive(false);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 18:
			star3_Lbl.text = "1:20";
			star2_Lbl.text = "1:30";
			star1_Lbl.text = "1:40";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(false);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 19:
			// Level 19 is the only case whose times are not on a whole ten-second mark, but the
			// ten-second step still holds: 1:45, 1:55 and 2:05.
			star3_Lbl.text = "1:45";
			star2_Lbl.text = "1:55";
			star1_Lbl.text = "2:05";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(false);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 20:
			star3_Lbl.text = "1:30";
			star2_Lbl.text = "1:40";
			star1_Lbl.text = "1:50";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(false);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 21:
			star3_Lbl.text = "2:00";
			star2_Lbl.text = "2:10";
			star1_Lbl.text = "2:20";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(false);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 22:
			star3_Lbl.text = "2:10";
			star2_Lbl.text = "2:20";
			star1_Lbl.text = "2:30";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(false);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(false);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 23:
			star3_Lbl.text = "1:00";
			star2_Lbl.text = "1:10";
			star1_Lbl.text = "1:20";
			// Levels 23 to 25 hide index 0, which every earlier case turns on.
			DullBg[0].SetActive(false);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(true);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 24:
			star3_Lbl.text = "2:30";
			star2_Lbl.text = "2:40";
			star1_Lbl.text = "2:50";
			DullBg[0].SetActive(false);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 25:
			star3_Lbl.text = "1:30";
			star2_Lbl.text = "1:40";
			star1_Lbl.text = "1:50";
			DullBg[0].SetActive(false);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(false);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 26:
			star3_Lbl.text = "1:40";
			star2_Lbl.text = "1:50";
			star1_Lbl.text = "2:00";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(false);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 27:
			star3_Lbl.text = "2:30";
			star2_Lbl.text = "2:40";
			star1_Lbl.text = "2:50";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(false);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(false);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(false);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 28:
			star3_Lbl.text = "2:20";
			star2_Lbl.text = "2:30";
			star1_Lbl.text = "2:40";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(false);
			DullBg[3].SetActive(false);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(false);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			// Level 28 hides indices 2, 3, 5 and 6 but turns on index 10, so seven of the eleven
			// objects are shown.
			DullBg[10].SetActive(true);
			break;
		case 29:
			star3_Lbl.text = "2:40";
			star2_Lbl.text = "2:50";
			star1_Lbl.text = "3:00";
			DullBg[0].SetActive(false);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(false);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(false);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 30:
			star3_Lbl.text = "2:40";
			star2_Lbl.text = "2:50";
			star1_Lbl.text = "3:00";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(false);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(false);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(false);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(true);
			break;
		case 31:
			star3_Lbl.text = "2:30";
			star2_Lbl.text = "2:40";
			star1_Lbl.text = "2:50";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(false);
			DullBg[3].SetActive(false);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(false);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 32:
			star3_Lbl.text = "2:20";
			star2_Lbl.text = "2:30";
			star1_Lbl.text = "2:40";
			DullBg[0].SetActive(false);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(false);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(false);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 33:
			star3_Lbl.text = "2:20";
			star2_Lbl.text = "2:30";
			star1_Lbl.text = "2:40";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(false);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(false);
			DullBg[7].SetActive(false);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 34:
			star3_Lbl.text = "2:30";
			star2_Lbl.text = "2:40";
			star1_Lbl.text = "2:50";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(false);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(false);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(false);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(false);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 35:
			star3_Lbl.text = "2:20";
			star2_Lbl.text = "2:30";
			star1_Lbl.text = "2:40";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(false);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(false);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(false);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 36:
			star3_Lbl.text = "2:30";
			star2_Lbl.text = "2:40";
			star1_Lbl.text = "2:50";
			DullBg[0].SetActive(false);
			DullBg[1].SetActive(false);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(false);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 37:
			star3_Lbl.text = "2:30";
			star2_Lbl.text = "2:40";
			star1_Lbl.text = "2:50";
			DullBg[0].SetActive(false);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(false);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(false);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[10].SetActive(false);
			break;
		case 38:
			star3_Lbl.text = "2:30";
			star2_Lbl.text = "2:40";
			star1_Lbl.text = "2:50";
			DullBg[0].SetActive(true);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(false);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(false);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(false);
			DullBg[10].SetActive(false);
			break;
		case 39:
			star3_Lbl.text = "2:40";
			star2_Lbl.text = "2:50";
			star1_Lbl.text = "3:00";
			DullBg[0].SetActive(false);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(false);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(false);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(false);
			DullBg[10].SetActive(true);
			break;
		case 40:
			star3_Lbl.text = "3:00";
			star2_Lbl.text = "3:10";
			star1_Lbl.text = "3:20";
			// Level 40 shows only indices 1, 3, 4 and 7, which makes four active objects, and has
			// the longest thresholds of levels 1 to 40 at 3:00, 3:10 and 3:20.
			DullBg[0].SetActive(false);
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(false);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(false);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(false);
			DullBg[9].SetActive(false);
			DullBg[10].SetActive(false);
			break;
		case 41:
			star3_Lbl.text = "3:00";
			star2_Lbl.text = "3:20";
			star1_Lbl.text = "3:40";
			// From level 41 on, each case sets the active entries first and the inactive ones
			// after. All eleven indices are still written exactly once, so the final state is the
			// same as writing them in index order.
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[6].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[0].SetActive(false);
			DullBg[5].SetActive(false);
			DullBg[7].SetActive(false);
			DullBg[9].SetActive(false);
			DullBg[10].SetActive(false);
			break;
			
		case 42:
			star3_Lbl.text = "2:30";
			star2_Lbl.text = "2:50";
			star1_Lbl.text = "3:10";
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[6].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[0].SetActive(false);
			DullBg[5].SetActive(false);
			DullBg[7].SetActive(false);
			DullBg[9].SetActive(false);
			DullBg[10].SetActive(false);
			break;
		case 43:
			star3_Lbl.text = "2:30";
			star2_Lbl.text = "2:50";
			star1_Lbl.text = "3:10";
			DullBg[1].SetActive(true);
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(true);
			DullBg[6].SetActive(true);
			DullBg[0].SetActive(false);
			DullBg[7].SetActive(false);
			DullBg[8].SetActive(false);
			DullBg[9].SetActive(false);
			DullBg[10].SetActive(false);
			break;
		case 44:
			star3_Lbl.text = "1:40";
			star2_Lbl.text = "2:00";
			star1_Lbl.text = "2:20";
			// Levels 44 and 45 share one pattern, with indices 2, 3, 4, 7, 8 and 9 on, six in all,
			// and differ only in their twenty-second star steps.
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[0].SetActive(false);
			DullBg[1].SetActive(false);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(false);
			DullBg[10].SetActive(false);
			break;
		case 45:
			star3_Lbl.text = "2:00";
			star2_Lbl.text = "2:20";
			star1_Lbl.text = "2:40";
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[0].SetActive(false);
			DullBg[1].SetActive(false);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(false);
			DullBg[10].SetActive(false);
			break;
		case 46:
			star3_Lbl.text = "2:30";
			star2_Lbl.text = "2:50";
			star1_Lbl.text = "3:10";
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(true);
			DullBg[6].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[0].SetActive(false);
			DullBg[1].SetActive(false);
			DullBg[7].SetActive(false);
			DullBg[8].SetActive(false);
			DullBg[10].SetActive(false);
			break;
		case 47:
			star3_Lbl.text = "3:20";
			star2_Lbl.text = "3:40";
			star1_Lbl.text = "4:00";
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(true);
			DullBg[6].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[0].SetActive(false);
			DullBg[1].SetActive(false);
			DullBg[7].SetActive(false);
			DullBg[8].SetActive(false);
			DullBg[10].SetActive(false);
			break;
		case 48:
			star3_Lbl.text = "3:00";
			star2_Lbl.text = "3:20";
			star1_Lbl.text = "3:40";
			// Level 48 shows only indices 2, 3, 4 and 9, which makes four active objects, the
			// fewest of any case together with level 40.
			DullBg[2].SetActive(true);
			DullBg[3].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[0].SetActive(false);
			DullBg[1].SetActive(false);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(false);
			DullBg[7].SetActive(false);
			DullBg[8].SetActive(false);
			DullBg[10].SetActive(false);
			break;
		case 49:
			star3_Lbl.text = "3:00";
			star2_Lbl.text = "3:20";
			star1_Lbl.text = "3:40";
			// Levels 49 and 50 turn index 0 back on after levels 43 to 48 kept it off.
			DullBg[1].SetActive(true);
			DullBg[0].SetActive(true);
			DullBg[4].SetActive(true);
			DullBg[7].SetActive(true);
			DullBg[8].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[2].SetActive(false);
			DullBg[3].SetActive(false);
			DullBg[5].SetActive(false);
			DullBg[6].SetActive(false);
			DullBg[10].SetActive(false);
			break;
		case 50:
			star3_Lbl.text = "3:10";
			star2_Lbl.text = "3:30";
			star1_Lbl.text = "3:50";
			DullBg[1].SetActive(true);
			DullBg[0].SetActive(true); 
			DullBg[4].SetActive(true);
			DullBg[5].SetActive(true);
			DullBg[6].SetActive(true);
			DullBg[9].SetActive(true);
			DullBg[2].SetActive(false);
			DullBg[3].SetActive(false);
			DullBg[7].SetActive(false);
			DullBg[8].SetActive(false);
			DullBg[10].SetActive(false);
			break;
		}
	}
	// Update is called once per frame
	void Update ()
	{
		// This runs every frame while the flag stays true and looks up the Animator again each
		// time instead of using LevelDescAnim. Cancel clears the flag before it sets the parameter
		// to false; otherwise the next frame would set the parameter straight back to true.
		if(isLevelButClicked == true)
		{
			//play animaiton
			gameObject.GetComponent<Animator>().SetBool("LevelDescAnim",true);
		}
		// The save key joins "GainedStarsInLevel" to the selected level number, so level 7 reads
		// "GainedStarsInLevel7", which is 0 when the key was never saved. The star objects are
		// starsParent's children 3, 4 and 5, so starsParent needs at least six children. A saved
		// value outside 0 to 3 matches no case and leaves the stars as they were, but the flag is
		// still cleared.
		if(OneTimeLoadStar == true)//if true apply green stars of primitive color
		{
			//get the stars which are saved for this level.
			switch(PlayerPrefs.GetInt("GainedStarsInLevel" + PlayerPrefs.GetInt("SelectedLevel")))
			{
			// With no saved stars, all three star children are hidden, so a star shown for an
			// earlier level does not stay visible.
			case 0:
				starsParent.transform.GetChild(3).gameObject.SetActive(false);
				starsParent.transform.GetChild(4).gameObject.SetActive(false);
				starsParent.transform.GetChild(5).gameObject.SetActive(false);
				break;
			// Each higher case turns on one more child in order 3, 4, 5; for example, two saved
			// stars show children 3 and 4 and hide child 5.
			case 1:
				starsParent.transform.GetChild(3).gameObject.SetActive(true);
				starsParent.transform.GetChild(4).gameObject.SetActive(false);
				starsParent.transform.GetChild(5).gameObject.SetActive(false);
				break;
			case 2:
				starsParent.transform.GetChild(3).gameObject.SetActive(true);
				starsParent.transform.GetChild(4).gameObject.SetActive(true);
				starsParent.transform.GetChild(5).gameObject.SetActive(false);
				break;
			case 3:
				starsParent.transform.GetChild(3).gameObject.SetActive(true);
				starsParent.transform.GetChild(4).gameObject.SetActive(true);
				starsParent.transform.GetChild(5).gameObject.SetActive(true);
				break;
			}
			
			
			// Clearing the flag after the switch means the PlayerPrefs lookups happen only once
			// per request instead of every frame.
			OneTimeLoadStar = false;//no need as we have already update the stars
		}
	}
	//Locked statues
	public void levelInfoStatus()
	{
		// Only the locked branch changes the message and the two share objects; the unlocked
		// branch only swaps the two panels.
		if(LockedLvlClicked == true)
		{
			UnLockedParentObj.SetActive(false);
			LockedParentObj.SetActive(true);
			// The share option is offered only for the level right after the stored "LevelNumber".
			// For example, with LevelNumber 6, SelectedLckdLevel 7 shows the share message, while
			// SelectedLckdLevel 9 shows the plain locked message. If neither key was saved, 0 + 1
			// does not equal 0, so the plain message is shown.
			if((PlayerPrefs.GetInt("LevelNumber") + 1) == PlayerPrefs.GetInt("SelectedLckdLevel"))
			{
				lockedlvlStatus.text = "Want to unlock this level? Complete the primitive level.\nIf you are not able to reach the primitive level !!\nNo problem you can still unlock this level by sharing it on facebook";
				// Exactly one of sharable_Fb and notSharable_Fb is active after either branch, so
				// the two never show together.
				sharable_Fb.SetActive(true);
				notSharable_Fb.SetActive(false);
			}
			else
			{
				lockedlvlStatus.text = "you have to unlock the primitive locked level.";
				sharable_Fb.SetActive(false);
				notSharable_Fb.SetActive(true);
			}
		}
		else
		{
			// Showing the unlocked panel also hides the locked one, so only one of the two panels
			// is active after the call.
			UnLockedParentObj.SetActive(true);
			LockedParentObj.SetActive(false);
		}
	}
	
	//play button
	public void Play()
	{
		// This needs MenuPageScript.instance and its multiTochCheck to exist and to carry a
		// BoxCollider; otherwise the call throws before the transition starts. "GameScene" is
		// saved under "Load" before the fade is started, so it is already stored when the fade
		// runs. The fade is given the current scene name from Application.loadedLevelName, black,
		// 1f and "Loading".
		MenuPageScript.instance.multiTochCheck.GetComponent<BoxCollider>().enabled = true;
		//Start the transition
		PlayerPrefs.SetString("Load","GameScene");
		//Now Transition
		InitiateShader.Fade(Application.loadedLevelName, Color.black, 1f, "Loading");
	}
	//call our cancel button to move back to main screen
	public void Cancel()
	{
		// Cancel re-enables the same collider as Play, so both ways of leaving the popup leave
		// multiTochCheck's collider enabled.
		MenuPageScript.instance.multiTochCheck.GetComponent<BoxCollider>().enabled = true;
		// Clearing this stops Update from setting the animation parameter back to true on the next
		// frame.
		isLevelButClicked = false;//so that we can click another level
		LevelDescAnim.SetBool("LevelDescAnim",false);//stop the animation
		// BackToHome is set to 1 on MenuPageScript; what that value triggers is decided there, not
		// here.
		MenuPageScript.instance.BackToHome = 1;
		MenuPageScript.instance.DullBgOnPopup.SetActive(false);//disable DullBg
	}
}
