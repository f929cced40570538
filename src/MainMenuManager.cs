/*
 * Plays a comic intro: it fades in panels two to five, two seconds apart, and three seconds after
 * the last one loads scene index 1.
 */
using UnityEngine;
using System.Collections;

public class MainMenuManager : MonoBehaviour {


	[SerializeField]
	private TweenAlpha one;
	[SerializeField]
	private TweenAlpha two;
	[SerializeField]
	private TweenAlpha three;
	[SerializeField]
	private TweenAlpha four;
	[SerializeField]
	private TweenAlpha five;
	// Use this for initialization
	void Start () {
		StartCoroutine("StartComicPanel");
	}

	 /// <summary>
	 /// The total wait before loading is 2+2+2+2+3 = 11 seconds. Panel one is never tweened here.
	 /// </summary>
	 IEnumerator StartComicPanel(){

		yield return new WaitForSeconds(2f);
		two.PlayForward ();
		yield return new WaitForSeconds (2f);
		three.PlayForward ();
		yield return new WaitForSeconds (2f);
		four.PlayForward ();
		yield return new WaitForSeconds (2f);
		five.PlayForward ();
		yield return new WaitForSeconds (3f);
		PlayGame ();
	}

	public void PlayGame(){
		// PlayGame is public, so it can also be called directly to load the scene before the intro
		// ends.
		Application.LoadLevel(1);
	}
}
