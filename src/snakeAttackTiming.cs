/*
 * Each frame, casts a 20-unit ray along negative right and sets the static isAttacking flag when a
 * Player-tagged hit lies within 1 unit.
 */
using UnityEngine;

public class snakeAttackTiming : MonoBehaviour {

	public static bool isAttacking;
	public static snakeAttackTiming instance;
	RaycastHit hit;
	float attackTimer;
	float snakeColliderX;
	public GameObject snakecollider;
	
	void Start () {
		instance = this;
				
	}

	void Update () {
		if (Physics.Raycast(transform.position, -transform.right, out hit, 20)) {
			if(hit.transform.gameObject.tag=="Player"){
				// Hits beyond 1 unit clear the flag and the timer, while a miss or a non-Player
				// hit leaves the flag as it was.
				if(hit.distance>1){
					isAttacking = false;
					attackTimer = 0;
						
				}else{
					Debug.Log("attackTimer" + attackTimer);
					isAttacking = true;
					//攻撃
					if(attackTimer > 0.3f){
						attackTimer = 0;
					}else{

					}
				}
				Debug.DrawLine(transform.position,hit.point,Color.red); 
			}
		}

	}
}
