/*
 * Only holds a parent GameObject reference, and its Start and Update are empty.
 */
using UnityEngine;

public class snakeCollider : MonoBehaviour {



	public GameObject parent;
	
	void Start () {

	}

	void Update () {
	

	}
}
