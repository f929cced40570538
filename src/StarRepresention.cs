/*
 * Awards one to three stars after a level is cleared, based on how many seconds it took. Start
 * reads the selected level from PlayerPrefs and picks three time limits for it. Update polls the
 * player controller each frame until the level is cleared, then starts a coroutine once. That
 * coroutine compares the elapsed seconds with the limits and reveals the star objects 0.6 seconds
 * apart, with a sound for each. It then raises the stored star count for that level but never
 * lowers it.
 */
using UnityEngine;
using System.Collections;

public class StarRepresention : MonoBehaviour {
	public GameObject star1, star2, star3;
	/// <summary>
	/// Latch set after the star coroutine starts, so Update launches it only once per scene.
	/// </summary>
	bool ontimeActveStars;
	/// <summary>
	/// Time limits in seconds, filled in Start. Every case keeps star3Time &lt; star2Time &lt;
	/// star1Time, so the checks in StarsDelay cascade from three stars down to one.
	/// </summary>
	public int star1Time, star2Time, star3Time;
	int levelNumber;
	int selected_Lvl;

	/// <summary>
	/// Assigned in Start so other scripts can reach this component without a reference.
	/// </summary>
	public static StarRepresention instance;

	// Use this for initialization
	void Start () {

		instance = this;

		levelNumber = PlayerPrefs.GetInt ("LevelNumber");
		// PlayerPrefs.GetInt returns 0 when the key is absent, and 0 falls through to the default
		// limits below.
		selected_Lvl = PlayerPrefs.GetInt ("SelectedLevel");

		// The selected level picks its three limits; for example, level 1 gives 40, 50 and 60
		// seconds.
		switch (selected_Lvl) {

		case 1:
			star3Time = 40;
			star2Time = 50;
			star1Time = 60;
			break;
			
		case 2:
			star3Time = 50;
			star2Time = 60;
			star1Time = 70;
			break;

		case 3:
			star3Time = 60;
			star2Time = 70;
			star1Time = 80;
			break;
		
		case 4:
			star3Time = 70;
			star2Time = 80;
			star1Time = 90;
			break;

		case 5:
			star3Time = 90;
			star2Time = 100;
			star1Time = 110;
			break;
		
		case 6:
			star3Time = 80;
			star2Time = 90;
			star1Time = 100;
			break;

		case 7:
			star3Time = 90;
			star2Time = 100;
			star1Time = 110;
			break;

		case 8:
			star3Time = 100;
			star2Time = 110;
			star1Time = 120;
			break;
			
		case 9:
			star3Time = 130;
			star2Time = 140;
			star1Time = 150;
			break;

		case 10:
			star3Time = 130;
			star2Time = 140;
			star1Time = 150;
			break;

		case 11:
			star3Time = 50;
			star2Time = 60;
			star1Time = 70;
			break;


		
		case 12:
			star3Time = 90;
			star2Time = 100;
			star1Time = 110;
			break;

		case 13:
			star3Time = 150;
			star2Time = 160;
			star1Time = 170;
			break;

		case 14:
			star3Time = 50;
			star2Time = 60;
			star1Time = 70;
			break;

		case 15:
			star3Time = 70;
			star2Time = 80;
			star1Time = 90;
			break;

		case 16:
			star3Time = 120;
			star2Time = 130;
			star1Time = 140;
			break;

		case 17:
			star3Time = 60;
			star2Time = 70;
			star1Time = 80;
			break;

		case 18:
			star3Time = 80;
			star2Time = 90;
			star1Time = 100;
			break;

		case 19:
			star3Time = 105;
			star2Time = 115;
			star1Time = 125;
			break;

		case 20:
			star3Time = 90;
			star2Time = 100;
			star1Time = 110;
			break;

		case 21:
			star3Time = 120;
			star2Time = 130;
			star1Time = 140;
			break;

		case 22:
			star3Time = 130;
			star2Time = 140;
			star1Time = 150;
			break;

		case 23:
			star3Time = 60;
			star2Time = 70;
			star1Time = 80;
			break;

		case 24:
			star3Time = 150;
			star2Time = 160;
			star1Time = 170;
			break;
		
		case 25:
			star3Time = 90;
			star2Time = 100;
			star1Time = 110;
			break;

		case 26:
			star3Time = 100;
			star2Time = 110;
			star1Time = 120;
			break;

		case 27:
			star3Time = 150;
			star2Time = 160;
			star1Time = 170;
			break;

		case 28:
			star3Time = 140;
			star2Time = 150;
			star1Time = 160;
			break;
		
		case 29:
			star3Time = 160;
			star2Time = 170;
			star1Time = 180;
			break;

		case 30:
			star3Time = 160;
			star2Time = 170;
			star1Time = 180;
			break;

		case 31:
			star3Time = 150;
			star2Time = 160;
			star1Time = 170;
			break;

		case 32:
			star3Time = 140;
			star2Time = 150;
			star1Time = 160;
			break;

		case 33:
			star3Time = 140;
			star2Time = 150;
			star1Time = 160;
			break;

		case 34:
			star3Time = 150;
			star2Time = 160;
			star1Time = 170;
			break;
		
		case 35:
			star3Time = 140;
			star2Time = 150;
			star1Time = 160;
			break;

		case 36:
			star3Time = 150;
			star2Time = 160;
			star1Time = 170;
			break;

		case 37:
			star3Time = 150;
			star2Time = 160;
			star1Time = 170;
			break;

		case 38:
			star3Time = 150;
			star2Time = 160;
			star1Time = 170;
			break;

		case 39:
			star3Time = 160;
			star2Time = 170;
			star1Time = 180;
			break;

		case 40:
			star3Time = 180;
			star2Time = 190;
			star1Time = 200;
			break;

		case 41:
			star3Time = 180;
			star2Time = 200;
			star1Time = 220;
			break;

		case 42:
			star3Time = 150;
			star2Time = 170;
			star1Time = 190;
			break;

		case 43:
			star3Time = 150;
			star2Time = 170;
			star1Time = 190;
			break;

		case 44:
			star3Time = 100;
			star2Time = 120;
			star1Time = 140;
			break;

		case 45:
			star3Time = 120;
			star2Time = 140;
			star1Time = 160;
			break;

		case 46:
			star3Time = 150;
			star2Time = 170;
			star1Time = 190;
			break;

		case 47:
			star3Time = 200;
			star2Time = 220;
			star1Time = 240;
			break;

		case 48:
			star3Time = 180;
			star2Time = 200;
			star1Time = 220;
			break;
		
		case 49:
			star3Time = 180;
			star2Time = 200;
			star1Time = 220;
			break;

		case 50:
			star3Time = 190;
			star2Time = 210;
			star1Time = 230;
			break;

		// Any level without a case, such as 0 or anything above 50, uses 100, 200 and 300 seconds.
		default:
			star3Time = 100;
			star2Time = 200;
			star1Time = 300;
			break;

		}
	
	}
	
	// Update is called once per frame
	void Update () {

		// While the cleared flag stays set, the latch keeps later frames from starting a second
		// coroutine.
		if (PlayerController.instance.isLvlCleared && !ontimeActveStars) {



			ActiveStars ();

			ontimeActveStars = true;
				}
	}



	void ActiveStars(){

		// A coroutine lets the stars appear with pauses between them instead of all in one frame.
		StartCoroutine (StarsDelay ());
	
	}

	IEnumerator StarsDelay(){


		// Limits are tested from the tightest outward with strict less-than, and only the first
		// one that passes runs. With level 1 limits, 45 seconds fails the 40 check and passes the
		// 50 check, giving two stars. At 60 seconds or more no branch runs, so no star is shown
		// and nothing is saved.
		if (PlayerController.instance.inGameSeconds < star3Time) {
			yield return new WaitForSeconds (0.6f);
			star1.SetActive (true);
			IngameSoundManager.instance.starCollectionSound();

			yield return new WaitForSeconds (0.6f);
			star2.SetActive (true);
			IngameSoundManager.instance.starCollectionSound();

			yield return new WaitForSeconds (0.6f);
			star3.SetActive (true);
			IngameSoundManager.instance.starCollectionSound();

			// The key is per level, for example GainedStarsInLevel1, and is only ever raised, so a
			// slower replay keeps the better earlier result.
			if (PlayerPrefs.GetInt ("GainedStarsInLevel" + selected_Lvl) < 3) {

							PlayerPrefs.SetInt ("GainedStarsInLevel" + selected_Lvl, 3);
			}
		}

		else if (PlayerController.instance.inGameSeconds < star2Time) {
			yield return new WaitForSeconds (0.6f);
			star1.SetActive (true);
			IngameSoundManager.instance.starCollectionSound();

			yield return new WaitForSeconds (0.6f);
			star2.SetActive (true);
			IngameSoundManager.instance.starCollectionSound();

			yield return new WaitForSeconds (0.6f);
			// The same pause still passes, then the third star is explicitly switched off.
			star3.SetActive (false);

			if (PlayerPrefs.GetInt ("GainedStarsInLevel" + selected_Lvl) < 2) {
				
				PlayerPrefs.SetInt ("GainedStarsInLevel" + selected_Lvl, 2);
			}
		}

		else if (PlayerController.instance.inGameSeconds < star1Time) {

			yield return new WaitForSeconds (0.6f);
			star1.SetActive (true);
			IngameSoundManager.instance.starCollectionSound();

			yield return new WaitForSeconds (0.6f);
			// Stars not earned are set inactive on the same 0.6 second rhythm.
			star2.SetActive (false);

			yield return new WaitForSeconds (0.6f);
			star3.SetActive (false);

			if (PlayerPrefs.GetInt ("GainedStarsInLevel" + selected_Lvl) < 1) {
				
				PlayerPrefs.SetInt ("GainedStarsInLevel" + selected_Lvl, 1);
			}
		}


	}
}
