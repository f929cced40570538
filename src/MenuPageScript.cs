/*
 * Runs the main menu, which is driven by the integer BackToHome that records which popup or page
 * is open. Each button handler sets BackToHome, and Update sends the device back key to the
 * matching close or back method. Update also slides the children of setting_options open or shut
 * each frame, following setting_pressed. It turns off multiTochCheck's BoxCollider about half a
 * second after a handler turns it on. Saved choices are read from PlayerPrefs: "NoTilt" for the
 * tilt or tap radio pair, and "OneTimeArrow" for the first-run arrows and dimming, which end once
 * tiltSetting is opened.
 */
using UnityEngine;

public class MenuPageScript : MonoBehaviour {

  public bool setting_pressed;
  public bool level_selection_pressed;
  public Vector3[] posMatrix;
  public GameObject setting_options;
  public GameObject gameTitle;
  public GameObject marketIconObj, groupIcon, startIcon;
  public GameObject DullBgOnPopup;
  public GameObject MultiTouchCollider;
  public GameObject TiltRadioBut, tapRadioBut, tilButtMove, tapButMove;
  public GameObject multiTochCheck;
  public GameObject settings_but;
  public GameObject oneTimeArrow_1;
  public GameObject oneTimeArrow_2;
  public GameObject oneTimeDullEffect;
  public static MenuPageScript instance;
  public Animator NoAdsInLvlAnim, TestAnimation, levelselectionANim, settingButAnim,
                    startButAnim, marketButAnim, titleAnim, ExitPopupAnim, creditsAnim,
                    TutorialAnim, TiltSetting;

  public AudioSource deviceBackButtSound;
  public bool StopBackKeyPress;

  /// <summary>
  /// Screen codes: 0 home, -1 exit popup, -2 tilt settings, 1 level selection, 2 level info, 3
  /// market, 4 tutorial, 5 credits.
  /// </summary>
  public int BackToHome;
  

  /// <summary>
  /// MultiTouchDelay_1 counts how long the multiTochCheck collider has been on.
  /// </summary>
  private float MultiTouchDelay, MultiTouchDelay_1;

  void Awake()
  {
    // Tracking is started here in Awake, so it is running before Start sends the home screen view.
    AndroidGoogleAnalytics.instance.StartTracking();
  }

  void Start()
  {
    AndroidGoogleAnalytics.instance.SendView("Home Screen");

    instance = this;
    // -1 is Unity's SleepTimeout.NeverSleep, so the screen does not dim while the menu is open.
    Screen.sleepTimeout = -1;

    // Holds one target position for each of the first six children of setting_options, so that
    // object needs at least six children.
    posMatrix = new Vector3[6];

    level_selection_pressed = false;
    ActiveAnimButs();

    // "OneTimeArrow" stays 0 until tiltSetting saves 1, so the dimming shows on every launch until
    // then.
    if (PlayerPrefs.GetInt("OneTimeArrow") == 0)
    {
      oneTimeDullEffect.SetActive(true);
    }

    // "NoTilt" 0 means tilt control. Each mode shows its own radio object and the other mode's
    // move object, the same pairing OnTiltMove and OnButtonMove use.
    if (PlayerPrefs.GetInt("NoTilt") == 0)
    {
      tilButtMove.SetActive(false);
      TiltRadioBut.SetActive(true);

      tapRadioBut.SetActive(false);
      tapButMove.SetActive(true);
    }
    else
    {
      tilButtMove.SetActive(true);
      TiltRadioBut.SetActive(false);

      tapRadioBut.SetActive(true);
      tapButMove.SetActive(false);
    }
  }

  void Update()
  {
    if (multiTochCheck.GetComponent<BoxCollider>().enabled == true)
    {
      MultiTouchDelay_1 += Time.deltaTime;
      // At 60 fps this is about 30 frames after a handler enables the collider.
      if (MultiTouchDelay_1 >= 0.5f)
      {
        multiTochCheck.GetComponent<BoxCollider>().enabled = false;
        MultiTouchDelay_1 = 0.0f;
      }
    }

    // device back key
    if (Input.GetKeyUp(KeyCode.Escape))
    {
      // The back key does nothing until the first-run guide has finished.
      if (!StopBackKeyPress && PlayerPrefs.GetInt("OneTimeArrow") == 1)
      {
        instance.multiTochCheck.GetComponent<BoxCollider>().enabled = true;
        if (PlayerPrefs.GetInt("Play_Sound") == 0)
        {
          deviceBackButtSound.Play();
        }

        if (BackToHome == 0)
        {
          // The return is needed: without it the -1 check below would run in the same frame and
          // call ExitNo, closing the popup that was just opened.
          Exitpopup();
          BackToHome = -1;
          return;
        }
        // exit popup
        if (BackToHome == -1)
          ExitNo();

        if (BackToHome == -2)
          CancelTiltSetting();

        // level selection
        if (BackToHome == 1)
          LevelSelection.instance.Back();
        // level info
        if (BackToHome == 2)
          levelInfo.instance.Cancel();

        // in app
        if (BackToHome == 3)
          MarketPageScript.instace.Back();
        // tutorial
        if (BackToHome == 4)
          CancelTutorial();
        // These are separate ifs, so the value each handler sets must not match a later check.
        // They set 0 or 1, which keeps more than one handler from running on one key press.
        if (BackToHome == 5)
          HideCredits();
      }
    }

    if (setting_pressed)
    {
      // Open layout for the settings options. Index n of posMatrix belongs to child n.
      posMatrix[0] = new Vector3(100f, 180f, 0f);
      posMatrix[4] = new Vector3(-15f, 180f, 0);
      posMatrix[3] = new Vector3(215f, 70f, 0f);
      posMatrix[1] = new Vector3(215f, -150f, 0f);
      posMatrix[2] = new Vector3(215f, -40f, 0f);

      posMatrix[5] = new Vector3(-130f, 180f, 0f);

      for (int i = 0; i < this.posMatrix.Length; i++)
      {
        // A Lerp factor of 5 × deltaTime eases each child toward its target. At 60 fps that factor
        // is about 0.083, so each frame covers about 8% of the remaining distance.
        setting_options.transform.GetChild(i).transform.localPosition = Vector3.Lerp(setting_options.transform.GetChild(i).transform.localPosition, posMatrix[i], 5f * Time.deltaTime);
      }

      if (PlayerPrefs.GetInt("OneTimeArrow") == 0)
      {
        // During the first-run guide, child 5 (depth 22) sits above the dimming (20) and the
        // settings button (18) sits below it, and the second arrow replaces the first.
        oneTimeDullEffect.GetComponent<UIPanel>().depth = 20;
        setting_options.transform.GetChild(5).GetComponent<UIPanel>().depth = 22;
        settings_but.GetComponent<UIPanel>().depth = 18;
        oneTimeArrow_1.SetActive(false);
        oneTimeArrow_2.SetActive(true);
      }

    }

    else
    {
      for (int i = 0; i < this.posMatrix.Length; i++)
      {
        // Closed layout: every child is pulled back to one point.
        setting_options.transform.GetChild(i).transform.localPosition = Vector3.Lerp(setting_options.transform.GetChild(i).transform.localPosition, new Vector3(215f, 180f, 0f), 5f * Time.deltaTime);
      }

    }
  }

  // Start Menu buttons functionality
  public void Tutorial()
  {
    TutorialAnim.SetBool("TutorialAnim", true);
    DullBgOnPopup.SetActive(true);
    instance.BackToHome = 4;
  }

  public void CancelTutorial()
  {
    TutorialAnim.SetBool("TutorialAnim", false);
    DullBgOnPopup.SetActive(false);
    // Returns to 1, so the next back key goes to LevelSelection.instance.Back.
    instance.BackToHome = 1;
  }

  // exit popup page

  void Exitpopup()
  {
    InActiveAnimButs();
    setting_pressed = false;
    ExitPopupAnim.SetBool("ExitPopupAnim", true);
  }

  public void ExitYes()
  {
    multiTochCheck.GetComponent<BoxCollider>().enabled = true;
    Application.Quit();
  }

  public void ExitNo()
  {
    multiTochCheck.GetComponent<BoxCollider>().enabled = true;
    ActiveAnimButs();
    ExitPopupAnim.SetBool("ExitPopupAnim", false);
    // Back to 0, so the next back key opens the exit popup again.
    BackToHome = 0;
  }

  // Active all Menu Buttons
  public void ActiveAnimButs()
  {
    settingButAnim.SetBool("SettingsButtAnim", true);
    marketButAnim.SetBool("InappButtaNIM", true);
    startButAnim.SetBool("StartButtAnim", true);
    titleAnim.SetBool("titleAnim", true);

  }

  // InActive all Menu Buttons

  public void InActiveAnimButs()
  {
    settingButAnim.SetBool("SettingsButtAnim", false);
    marketButAnim.SetBool("InappButtaNIM", false);
    startButAnim.SetBool("StartButtAnim", false);
    titleAnim.SetBool("titleAnim", false);
  }

  public void Settings()
  {
    multiTochCheck.GetComponent<BoxCollider>().enabled = true;
    settings_Toggle();
  }

  void settings_Toggle()
  {
    if (setting_pressed == false)
    {
      setting_pressed = true;
    }
    else
    {
      setting_pressed = false;
    }
  }

  // Credits popup

  public void Credits()
  {
    AndroidGoogleAnalytics.instance.SendEvent("Credits", "Credits Button", "Pressed");
    creditsAnim.SetBool("CreditsMove", true);
    InActiveAnimButs();
    setting_pressed = false;
    BackToHome = 5;
  }

  public void HideCredits()
  {
    ActiveAnimButs();
    creditsAnim.SetBool("CreditsMove", false);
    BackToHome = 0;
  }

  // start game

  public void StartGame()
  {
    multiTochCheck.GetComponent<BoxCollider>().enabled = true;
    level_selection_pressed = true;
    setting_pressed = false;

    // disables all other menu buttons to select
    InActiveAnimButs();
    // The level selection page is expected to read level_selection_pressed.
    BackToHome = 1;
  }

  // Inner market

  public void Market()
  {
    AndroidGoogleAnalytics.instance.SendEvent("Market", "purchase page", "All items");
    multiTochCheck.GetComponent<BoxCollider>().enabled = true;
    BackToHome = 3;
    setting_pressed = false;
    MarketPageScript.instace.marketPageMove = true;
    InActiveAnimButs();
  }

  // Tilt Settings

  public void tiltSetting()
  {
    BackToHome = -2;
    // turn on tilt settings;
    TiltSetting.SetBool("TiltSettings", true);

    setting_pressed = false;
    InActiveAnimButs();

    // First run: swaps the depths so the settings button is above child 5 again, hides the guide,
    // and saves the flag so the guide and the back key lock end.
    if (PlayerPrefs.GetInt("OneTimeArrow") == 0)
    {
      settings_but.GetComponent<UIPanel>().depth = 22;
      setting_options.transform.GetChild(5).GetComponent<UIPanel>().depth = 20;

      oneTimeArrow_1.SetActive(false);
      oneTimeArrow_2.SetActive(false);
      oneTimeDullEffect.SetActive(false);

      PlayerPrefs.SetInt("OneTimeArrow", 1);
    }
  }


  public void CancelTiltSetting()
  {
    TiltSetting.SetBool("TiltSettings", false);
    ActiveAnimButs();
    BackToHome = 0;
  }

  // Tilt Radio Buttons

  public void OnTiltMove()
  {
    // Saving the choice here means Start shows the same radio state on the next launch.
    PlayerPrefs.SetInt("NoTilt", 0);
    tilButtMove.SetActive(false);
    TiltRadioBut.SetActive(true);

    tapRadioBut.SetActive(false);
    tapButMove.SetActive(true);
  }

  public void OnButtonMove()
  {
    PlayerPrefs.SetInt("NoTilt", 1);
    tilButtMove.SetActive(true);
    TiltRadioBut.SetActive(false);

    tapRadioBut.SetActive(true);
    tapButMove.SetActive(false);
  }
}
