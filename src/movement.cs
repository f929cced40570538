using UnityEngine;

public class movement : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		rightMove ();
	}
	void leftmove(){
		transform.Translate (Vector3.left * 2 * Time.deltaTime);
	}
	void rightMove(){
		// Translate works in local space, so the direction follows the object's rotation;
		// deltaTime makes the speed 2 units per second.
		transform.Translate(Vector3.right * 2 * Time.deltaTime);
	}
}
