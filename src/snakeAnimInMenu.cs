/*
 * Plays the Idle animation every frame, and mutes the snake audio source unless the stored
 * Play_Sound setting is 0.
 */
using UnityEngine;

public class snakeAnimInMenu : MonoBehaviour
{
	public static snakeAnimInMenu instace;
    public AudioSource snakesound;
	
	
	void Start() {
		instace = this;
        SnakeSoundControl();
	}
	
	void Update(){
		
		
		GetComponent<Animation>().Play("Idle");
		
	}
    public void SnakeSoundControl() {
        if (PlayerPrefs.GetInt("Play_Sound") == 0)
        {
            snakesound.mute = false;
        }
        else
        {
            snakesound.mute = true;
        }
    }
}
