using UnityEngine;

/// <summary>
/// Has no behaviour of its own; attaching it adds nothing beyond the component itself.
/// </summary>
public class checkPointerOnetimeAccept : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {

	
	

		
	}


}
