using UnityEngine;

public class TestJump : MonoBehaviour {

	Rigidbody testBody;
	
	// Use this for initialization
	void Start () {

		testBody = GetComponent<Rigidbody> ();
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetMouseButtonDown (0)) {
		
			// ForceMode.Force is applied across one physics step, so the jump height depends on
			// the body's mass and the fixed timestep.
			testBody.AddForce(Vector3.up * 29400f, ForceMode.Force);
		
		}
	}
}
