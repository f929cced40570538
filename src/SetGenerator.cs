/*
 * Moves two scenery sets forward along z in turns, placing Set_2 and then Set_1 145 units past the
 * last placed position on each GenerateSet call.
 */
using UnityEngine;

public class SetGenerator : MonoBehaviour {

	public GameObject Set_1;
	public GameObject Set_2;
	private float setDistance;
	private int setNum;
	public static SetGenerator instance;

	void Start () {
		instance = this;
		setDistance = Set_1.transform.position.z;
		setNum = 0;
	}
	
	void Update () {

	}

	public void GenerateSet(){
		// Example: if Set_1 starts at z 0, the first call puts Set_2 at 145 and the second puts
		// Set_1 at 290.
		setDistance = 145.0f + setDistance;
		switch(setNum){
		case 0: 
			Set_2.transform.localPosition = new Vector3(0.0f, 0.0f, setDistance);
			setNum = 1;
			break;
		case 1:
			Set_1.transform.localPosition = new Vector3(0.0f, 0.0f, setDistance);
			setNum = 0;
			break;
		}
	}
}
