/*
 * Runs a loading screen that shows one of three random tips and loops a three-dot animation. It
 * also asynchronously loads the scene named by the "Load" PlayerPrefs entry. The dots form a
 * cycle: Loaading hides them and starts animateLoading, which reveals them 0.3 s apart and calls
 * Loaading again. The native activity indicator starts before loading. LoadLevelProgress stops it
 * once progress reaches 0.9, and Update stops it once the operation is done.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Loading : MonoBehaviour
{

		public GameObject Dot1;
		public GameObject Dot2;
		public GameObject Dot3;
		public GameObject AllDots;
		public UILabel tips;
	
		public AsyncOperation async;
		
		public bool once;
	
	void Start ()
		{
		// Random.Range with ints excludes the upper bound, so randomNumber is 1, 2 or 3 and the
		// default case never runs.
		int randomNumber = Random.Range(1,4);
		switch(randomNumber)
			{
			case 1 :
				tips.text = "Tilt to move for left and right.";
				break;
			case 2:
				tips.text = "Try to jump on the center of the rock for safe landing.";
				break;
			case 3:
				tips.text = "Tilt to balance when unsafe landing.";
				break;
			default:
				break;
			}
        
			
		Loaading ();
           
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		// Any value other than the two scene names only logs, leaving async null so Update never
		// touches the indicator.
		string load = PlayerPrefs.GetString ("Load");
		switch (load) {
		case "GameScene":
			Handheld.StartActivityIndicator ();
			async = Application.LoadLevelAsync ("GameScene");
			StartCoroutine (LoadLevelProgress (async));
			break;
		case "MenuPage":
			Handheld.StartActivityIndicator ();
			async = Application.LoadLevelAsync ("MenuPage");
			StartCoroutine (LoadLevelProgress (async));
			break;
		default:
			Debug.Log ("defalt");
			break;
		}
	}
	void Update()
	{
			if (async != null && async.isDone) {
				Handheld.StopActivityIndicator ();

			}
	}
	IEnumerator animateLoading ()
	{
		yield return new WaitForSeconds (0.3f);
		AllDots.SetActive (false);
		Dot1.SetActive (true);
		yield return new WaitForSeconds (0.3f);
		Dot2.SetActive (true);
		yield return new WaitForSeconds (0.3f);
		Dot3.SetActive (true);
		yield return new WaitForSeconds (0.3f);
		Loaading ();
	}

	void Loaading ()
	{
		Dot1.SetActive (false);
		Dot2.SetActive (false);
		Dot3.SetActive (false);
		StartCoroutine (animateLoading ());
	}
		
	IEnumerator LoadLevelProgress(AsyncOperation async)
	{
		
		while(!async.isDone)
		{
			float loadProgress = async.progress;
			if (loadProgress >= 0.9f)
			{
				Handheld.StopActivityIndicator ();
				break;
			}
			yield return null;
		}
		yield return async;
		
	}
}
