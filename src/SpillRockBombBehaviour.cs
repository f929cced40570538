/*
 * Runs a timed blast cycle for a spawned bomb, counting up from activation. After 2 seconds the
 * first child is shown, the blast sound plays once if the Play_Sound preference is 0, and the
 * static isBlastPlayer flag is raised. From 2.1 seconds the collider widens to radius 2, and if
 * the player entered the trigger, the player's backFall animation starts. After 2.5 seconds the
 * bomb shrinks its collider, hides itself and moves under the inactiveBombs object. Its timer and
 * sound flag are reset, so a reactivated bomb runs the cycle again.
 */
using UnityEngine;
using System.Collections;

public class SpillRockBombBehaviour : MonoBehaviour {
	float BombSpawmTimer;
	float bombBlastDistance;
	bool blast;
	public static bool isBlastPlayer = false;
	bool oneTimeAnim = false;
	bool onetimeSound = false;
	public GameObject inactiveBombParent;
	public AudioSource bombBlastSound;


	
	void Start () {
	
		inactiveBombParent = GameObject.Find ("inactiveBombs");
	}
	
	// Update is called once per frame
	void Update () {
		BombSpawmTimer += Time.deltaTime;
		if(BombSpawmTimer>0.5f&& BombSpawmTimer >2f)
		{
			transform.GetChild (0).gameObject.SetActive (true);
			if (!onetimeSound) {
				if (PlayerPrefs.GetInt ("Play_Sound") == 0) {
					bombBlastSound.Play ();
				}
				onetimeSound = true;
			}
			isBlastPlayer = true;
			if(BombSpawmTimer > 2.1f)
			{
				gameObject.GetComponent<SphereCollider> ().radius = 2f;
				if (blast) {
					PlayerController.instance.playerAnim.SetBool ("backFall", true);
					blast = false;
				}
				if (!oneTimeAnim) {
					oneTimeAnim = true;	
				}
				if (BombSpawmTimer > 2.5f) {
					blast = false;
					gameObject.GetComponent<SphereCollider> ().radius = 0.2f;
					transform.GetChild (0).gameObject.SetActive (false);
					gameObject.SetActive (false);
					transform.parent = inactiveBombParent.transform;
					BombSpawmTimer = 0;
					onetimeSound = false;
				}
			}
		}
		// This z distance is refreshed every frame and needs PlayerController.instance to be set.
		bombBlastDistance = gameObject.transform.position.z - PlayerController.instance.player.transform.position.z;
		if (bombBlastDistance < 3f && bombBlastDistance > -3f) {
			
		}

			
	}


	void OnCollisionEnter (Collision collision)
	{
		if (collision.gameObject.tag == "BombSpot" && bombBlastDistance < 3f && bombBlastDistance > -3f) {
			Debug.Log ("Blast now to die");
		}
		if (collision.gameObject.tag == "Bomb") {
			Debug.Log ("allow to blast");
		}

	}

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player") {
			blast = true;
			Debug.Log ("allow to blast");
		}
	}

	IEnumerator BombSound ()
	{
		yield return new WaitForSeconds (0.9f);
		if (PlayerPrefs.GetInt ("Play_Sound") == 0) {
			bombBlastSound.Play ();
		}
	}
}
