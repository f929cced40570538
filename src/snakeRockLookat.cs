using UnityEngine;

public class snakeRockLookat : MonoBehaviour {
		public  GameObject target;
	// Use this for initialization
		void Start () {
		// Looked up once. With no active object named exactly "Player", target stays null and
		// LookAt in Update throws.
		target = GameObject.Find ("Player");
		}
	
		// Update is called once per frame
		void Update () {

		  transform.LookAt (target.transform);
		}
}
