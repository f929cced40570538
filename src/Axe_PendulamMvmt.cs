/*
 * Swings an axe about its local z axis with a sine of time and sets a faster swing for selected
 * levels 11, 12 and 13. A coroutine loop tries the swing sound every 0.3 seconds. The audio is
 * muted while the UI manager's isSaveme flag is set.
 */
using UnityEngine;
using System.Collections;

public class Axe_PendulamMvmt : MonoBehaviour
{
	
	public float speed;
	
	public float angle;
    public AudioSource axeMoveSound;
    int selectedLvl;
	
	void Start() {
        PlayAxeSound();
        selectedLvl = PlayerPrefs.GetInt("SelectedLevel");
        switch(selectedLvl){
            case 11:
                speed = 2;
                break;
            case 12:
                speed = 3;
                break;
            case 13:
                speed = 4;
                break;
            // For other levels, the speed set in the Inspector stays as it is.
            default:
            break;
        }
        
    }

	void Update(){
		transform.localEulerAngles=new Vector3(0.0f,0.0f,Mathf.Sin(Time.time*speed)*angle);

        if (UIManager.Instance.isSaveme)
        {
            axeMoveSound.mute = true;
        }
        else
        {
            axeMoveSound.mute = false;
        }
	}

    /// <summary>
    /// Each run waits 0.3 s and plays the clip only if Play_Sound is 0 and the clip is not already
    /// playing. It then starts the next run through PlayAxeSound, so the check keeps repeating.
    /// </summary>
    IEnumerator soundDelay()
    {
        yield return new WaitForSeconds(.3f);
        if (PlayerPrefs.GetInt("Play_Sound") == 0)
        {
            if (!axeMoveSound.isPlaying)
            {
                axeMoveSound.Play();
            }
        }
        PlayAxeSound();
        

    }

    void PlayAxeSound() {
        StartCoroutine(soundDelay());
    }
}
