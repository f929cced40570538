/*
 * Moves the object left and right along world x between minX and maxX, at speed units per second.
 * Levels 6, 7 and 8 set the speed to 2, 3 and 4.
 */
using UnityEngine;

public class wallRockMove : MonoBehaviour {


	[SerializeField]
	public float minX;
	[SerializeField]
	public float maxX;
	[SerializeField]
	public bool moveRight;
	public float speed;
    int selectedlevel;
	// Use this for initialization
	void Start () {

        selectedlevel =  PlayerPrefs.GetInt("SelectedLevel");
        // For any other level, the speed set in the Inspector stays as it is.
        if (selectedlevel == 6)
        {
            speed = 2;
        }
        else if (selectedlevel == 7)
        {
            speed = 3;
        }
        else if (selectedlevel == 8)
        {
            speed = 4;
        }
        
	}
	
	// Update is called once per frame
	void Update () {
		// The direction flips only once x has already passed a bound, so the object can overshoot
		// by up to one frame's step before turning back.
		if(transform.position.x >maxX){
			moveRight = false;
		}else if(transform.position.x<minX){
			moveRight = true;
		}
		if(moveRight){
			transform.Translate(Vector3.right * Time.deltaTime *speed);
		}else {
			transform.Translate(Vector3.left * Time.deltaTime *speed);
		}

	}

}
