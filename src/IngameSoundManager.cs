/*
 * Keeps the in-game audio sources in step with two saved switches, "Play_Music" and "Play_Sound",
 * where 0 means on. PlayerPrefs.GetInt also returns 0 for a missing key, so both switches start
 * enabled. Awake sets the background track's mute from the music switch. Update then mutes the
 * hazard loops while any pause, fail, save-me or cleared state holds, and refreshes the two toggle
 * icons. Gameplay code triggers one-shot effects through the public play methods, each of which
 * checks the sound switch at the moment it is called.
 */
using UnityEngine;

public class IngameSoundManager : MonoBehaviour {

	/// <summary>
	/// Assigned in Start, so it stays null for anything that reads it during Awake.
	/// </summary>
	public static IngameSoundManager instance;	
	public UISprite sound, music;

	public AudioSource playerFallSound, GameBgSound, fireSound, levelClearSound, SnakeSound, bombBlastSound, wallRockSound, Axesound, gemsCollectionSound, starSound;

	void Awake () {
		ControlSounds ();
	}

	void Start(){
		instance = this;
	}
	
	void Update () {
		if (UIManager.Instance.isSaveme || UIManager.Instance.isLvlFailed || PlayerController.instance.isLvlCleared || UIManager.Instance.isPaused) {
			fireSound.mute = true;
			SnakeSound.mute = true;
			bombBlastSound.mute = true;
			wallRockSound.mute = true;
			Axesound.mute = true;

			// Music is only touched when it is enabled; with music off, ControlSounds has already
			// muted it and it must stay muted when play resumes.
			if(PlayerPrefs.GetInt ("Play_Music") == 0){
				GameBgSound.mute = true;
			}
				

		}else{
			fireSound.mute = false;
			SnakeSound.mute = false;
			bombBlastSound.mute = false;
			wallRockSound.mute = false;
			Axesound.mute = false;

			if(PlayerPrefs.GetInt ("Play_Music") == 0){
				GameBgSound.mute = false;
			}
		}

		if (PlayerPrefs.GetInt ("Play_Music") == 0) {
			music.spriteName = "Music_off";
		} else {
			music.spriteName = "Music_on";
		}
		if (PlayerPrefs.GetInt ("Play_Sound") == 0) {
			sound.spriteName = "sound_off";
		} else {
			sound.spriteName = "sound_on";
		}
	}

	public void Music(){
		Music_toggle ();
	}

	void Music_toggle(){
		if(PlayerPrefs.GetInt ("Play_Music") == 0){
			PlayerPrefs.SetInt ("Play_Music", 1);

		}else{
			PlayerPrefs.SetInt ("Play_Music", 0);
		}
		ControlSounds ();
	}

	public void Sound(){
		Sound_Toggle ();
	}

	/// <summary>
	/// Unlike Music_toggle, this mutes no source here, because each play method reads the flag on
	/// every call.
	/// </summary>
	void Sound_Toggle(){
		if(PlayerPrefs.GetInt ("Play_Sound") == 0){
			PlayerPrefs.SetInt ("Play_Sound", 1);
			
		}else{
			PlayerPrefs.SetInt ("Play_Sound", 0);
			
		}
	}

	void ControlSounds(){
		if (PlayerPrefs.GetInt ("Play_Music") == 0){
			GameBgSound.mute = false;
		}else{
			GameBgSound.mute = true;
		}
	}

	public void PlayerFallingSound(){
		if (PlayerPrefs.GetInt ("Play_Sound") == 0) {
			playerFallSound.Play ();
		}
	}

	public void GemCollectionSound(){
		if (PlayerPrefs.GetInt ("Play_Sound") == 0) {
			gemsCollectionSound.Play ();
		}
	}

	public void starCollectionSound(){
		if (PlayerPrefs.GetInt ("Play_Sound") == 0) {
			starSound.Play ();
		}
	}

	public void FireSound(){
		if (PlayerPrefs.GetInt ("Play_Sound") == 0) {
			fireSound.Play ();
		}
	}

	public void LevelClearedSound(){
		if (PlayerPrefs.GetInt ("Play_Sound") == 0) {
			levelClearSound.Play ();
		}
	}

	public void SnakeNormalSound(){
		if (PlayerPrefs.GetInt ("Play_Sound") == 0) {
			SnakeSound.Play ();
		}
	}

	public void BombBlastSound(){
		if (PlayerPrefs.GetInt ("Play_Sound") == 0) {
			bombBlastSound.Play ();
		}
	}

	public void WallRockHitSound(){
		if (PlayerPrefs.GetInt ("Play_Sound") == 0) {
			wallRockSound.Play ();
		}
	}

	public void AxeMoveSOund(){
		if (PlayerPrefs.GetInt ("Play_Sound") == 0) {
			// Skips when the clip is already playing, so repeated calls do not restart it from the
			// beginning.
			if(!Axesound.isPlaying)
			Axesound.Play ();
		}
	}

}
