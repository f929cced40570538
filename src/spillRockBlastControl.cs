using UnityEngine;

public class spillRockBlastControl : MonoBehaviour {
	
	public static bool isBlasting;

	public static spillRockBlastControl instance;
	RaycastHit hit;


	void Start () {
		instance = this;
	}

	void Update () {
		if (Physics.Raycast(transform.position, -transform.forward, out hit, 20)) {
			if(hit.transform.gameObject.tag=="Player"){
				// Player at 3.5 units or nearer raises the flag; hits on other objects leave it
				// unchanged.
				if(hit.distance>3.5f){
					isBlasting = false;
						
				}else{
					isBlasting = true;
				}
				Debug.DrawLine(transform.position,hit.point,Color.red); 
			}
		}
		
	}
}
