/*
 * Swings the object back and forth about its local z axis every frame, and mutes its axe audio
 * source unless the stored Play_Sound setting is 0.
 */
using UnityEngine;

public class AxeMoveInMenu : MonoBehaviour
{
	public static AxeMoveInMenu instace;
	public float speed;
	
	public float angle;
	public AudioSource AxeSound;
	
	void Start() {
		instace = this;
        AxeSoundControl();
	}
	
	void Update(){
		// The angle follows a sine of elapsed time, so it stays between -angle and +angle, and
		// speed sets how fast it swings.
		transform.localEulerAngles=new Vector3(0.0f,0.0f,Mathf.Sin(Time.time*speed)*angle);
    
	}
    public void AxeSoundControl() {
        if (PlayerPrefs.GetInt("Play_Sound") == 0)
        {
            AxeSound.mute = false;
        }
        else {
            AxeSound.mute = true;
        }
    }
}
