/*
 * Registers itself as the static instance and then loops a coroutine: every 5 seconds it plays the
 * Explore animation and spawns a bomb prefab at the spawn point. Between explosions, Update keeps
 * the Idlle animation playing.
 */
using UnityEngine;
using System.Collections;

public class SpillRockBahaviour : MonoBehaviour {
	public static SpillRockBahaviour instance;
	public GameObject BomsSpawnPos;
	public GameObject BombSpawnPrefab;
	float bombsSpawnTimer;

	// Use this for initialization
	void Start () {
		instance = this;
		int spawnTime = Random.Range (4,7);

		SpillAnim();

	}
	
	// Update is called once per frame
	void Update () {
		if(!GetComponent<Animation>().IsPlaying("Explore"))
		{
			GetComponent<Animation>().Play ("Idlle");
		}
	}

	IEnumerator AnimDelay ()
	{

		yield return new WaitForSeconds (5);
		GetComponent<Animation>().Play ("Explore");
		Instantiate (BombSpawnPrefab, BomsSpawnPos.transform.position, Quaternion.identity);
		SpillAnim ();
	}

	void SpillAnim ()
	{
		StartCoroutine (AnimDelay ());
	}

}
