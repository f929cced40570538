/*
 * Finds the LevelGenerator object at start and generates the first group. Releasing the G key
 * schedules five more GenerateGroup calls, one second apart.
 */
using UnityEngine;

public class LevelManager: MonoBehaviour {
	
	LevelGenerator generator;
	public static LevelManager instance;
	private int numberOfCheckPoints = 100;
	/// <summary>
	/// Nothing here changes this value, so every GenerateGroup call from this class passes 1.
	/// </summary>
	private int currentCheckPoint = 1;

	void Start (){
		instance = this;
		generator = GameObject.Find("LevelGenerator").GetComponent<LevelGenerator>();
		generator.GenerateGroup(currentCheckPoint);
	}
	
	void GenerateNextChunk(){
			generator.GenerateGroup(currentCheckPoint);
	}

	void Update ()
	{
		if (Input.GetKeyUp(KeyCode.G)) {
						setGanerator();
				} 
	}
	/// <summary>
	/// Queues GenerateNextChunk at 1, 2, 3, 4 and 5 seconds. Calling this again before those run
	/// queues five more.
	/// </summary>
	public void setGanerator()
	{
		Invoke("GenerateNextChunk", 1f);
		Invoke("GenerateNextChunk", 2f);	
		Invoke("GenerateNextChunk", 3f);
		Invoke("GenerateNextChunk", 4f);
		Invoke("GenerateNextChunk", 5f);	
	}

}
