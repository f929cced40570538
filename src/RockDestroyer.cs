/*
 * Destroys objects that enter its trigger. It skips Catcher and SnakeAttack tags and objects named
 * Quad. For each other object it climbs the hierarchy so that the whole obstacle is removed, not
 * just its collider.
 */
using UnityEngine;

public class RockDestroyer : MonoBehaviour {

    GameObject obj;
    string path;
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnTriggerEnter(Collider other){
        if (other.gameObject.tag != "Catcher"&&other.gameObject.name !="Quad" && other.gameObject.tag!="SnakeAttack") {
            // Which object gets destroyed depends on how deep the collider sits. The listed names
            // and tags own their collider. Gems need three parents, and everything else needs two;
            // if a parent is missing, the parent lookup throws.
            if (other.gameObject.name == "FiringCube1 (1)") {
                Destroy(other.gameObject.transform.parent.parent.gameObject);
            } else if (other.gameObject.name == "Snake_Rock_1(Clone)" || other.gameObject.tag == "Axe" || other.gameObject.tag == "BaseRock" || other.gameObject.name == "SpillRocks_Animation_02(Clone)" || other.gameObject.name == "WallRock1(Clone)" || other.gameObject.tag == "scorpionCollider") {
                Destroy(other.gameObject.transform.gameObject);
            } else if (other.gameObject.tag == "Gem") {
                Destroy(other.gameObject.transform.parent.parent.parent.gameObject);
            } else{
                Destroy(other.gameObject.transform.parent.parent.gameObject);
            } 
        }
    }
    /// <summary>
    /// This only logs, and does the same for the RockDestroyer tag.
    /// </summary>
    void OnCollisionEnter(Collision other){
        Debug.Log("trigger enter");
        if(other.gameObject.tag == "RockDestroyer"){
            Debug.Log("trigger enter");
        }
    }
}
