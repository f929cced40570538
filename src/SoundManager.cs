/*
 * Keeps the menu music mute and the sound and music icons in line with the PlayerPrefs flags
 * "Play_Music" and "Play_Sound", where 0 means on. The buttons flip a flag. Update sets the icon
 * sprite names again every frame, so they follow any change.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {


  public UISprite sound, music;
  public AudioSource menuBgSoung;

  void Awake()
  {
    ControlSounds();
  }

  void ControlSounds()
  {
    // Awake applies the saved mute before any Start runs.
    if (PlayerPrefs.GetInt("Play_Music") == 0)
      menuBgSoung.mute = false;
    else
      menuBgSoung.mute = true;
  }

  void Start () 
  {
  }

  void Update() 
  {

    if (PlayerPrefs.GetInt("Play_Music") == 0)
    {
      // Flag 0 shows the "Music_off" sprite and 1 shows "Music_on".
      music.spriteName = "Music_off";
    }
    else
    {
      music.spriteName = "Music_on";
    }

    if (PlayerPrefs.GetInt("Play_Sound") == 0)
    {
      sound.spriteName = "sound_off";
    }
    else
    {
      sound.spriteName = "sound_on";
    }

    
  }

  public void Music()
  {
    MenuPageScript.instance.multiTochCheck.GetComponent<BoxCollider>().enabled = true;
    Music_toggle();
  }

  void Music_toggle()
  {
    if(PlayerPrefs.GetInt("Play_Music") == 0)
    {
      PlayerPrefs.SetInt("Play_Music", 1);
    }
    else
    {
      PlayerPrefs.SetInt("Play_Music", 0);
    }

    // The music is muted or unmuted at once, without waiting for a scene reload.
    ControlSounds();
  }

  public void Sound()
  {
    MenuPageScript.instance.multiTochCheck.GetComponent<BoxCollider>().enabled = true;
    // The flag is flipped first, so the snake and axe scripts read the new value.
    Sound_Toggle();
    snakeAnimInMenu.instace.SnakeSoundControl();
    AxeMoveInMenu.instace.AxeSoundControl();
  }

  void Sound_Toggle()
  {
    if(PlayerPrefs.GetInt("Play_Sound") == 0)
    {
      PlayerPrefs.SetInt("Play_Sound", 1);
    }
    else
    {
      PlayerPrefs.SetInt("Play_Sound", 0);
    }
  }

}
