using UnityEngine;

public class spillRockBlastControl : MonoBehaviour {
	
	public static bool isBlasting;

	public static spillRockBlastControl instance;
	RaycastHit hit;
	bool sawPlayer;


	void Start () {
		instance = this;
	}

	void Update () {
		// The rock that raised the flag clears it once the player is no longer near on its ray.
		if (sawPlayer) { isBlasting = false; sawPlayer = false; }
		if (Physics.Raycast(transform.position, -transform.forward, out hit, 20)) {
			if(hit.transform.gameObject.tag=="Player"){
				// Player at 3.5 units or nearer raises the flag.
				if(hit.distance>3.5f){
					isBlasting = false;
						
				}else{
					isBlasting = true;
					sawPlayer = true;
				}
				Debug.DrawLine(transform.position,hit.point,Color.red); 
			}
		}
		
	}
}
