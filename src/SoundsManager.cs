/*
 * Plays the assigned die sound whenever PlayFallDown is called.
 */
using UnityEngine;

public class SoundsManager : MonoBehaviour {
	public AudioSource dieSound;
	

	public void PlayFallDown()
	{
		dieSound.Play ();
	}
}
