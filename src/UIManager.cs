/*
 * Drives the in-game interface of a level. Start reads the selected level, life count and control
 * mode from PlayerPrefs, fills labels and sets the rock total. Update re-arms the MultitouchCheck
 * collider window, turns Escape into Pause, runs the save-me countdown and shows the clear screen
 * once PlayerController reports a clear. Pause, save-me and the tutorial hold play through
 * Time.timeScale and the isPaused and isNotAllowToJump flags, which the resume paths set back.
 * GameManager events arrive through handlers hooked in OnEnable, and Instance only becomes
 * non-null once Start has run.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using System.Collections;
using System;
using System.Collections.Generic;

public class UIManager : MonoBehaviour
{

    #region private


    [SerializeField]
    private TweenPosition gameOver;
    [SerializeField]
    private TweenPosition pauseGame;
    [SerializeField]
    private TweenPosition startButton;
    [SerializeField]
    private GameObject pauseButton;

    
	public GameObject PlayerTilt;
	public GameObject RockTilt;
	public GameObject loadingPage;
	public GameObject tilButtMove;
	public GameObject TiltRadioBut;
	public GameObject tapRadioBut;
	public GameObject tapButMove;

    [SerializeField]
    private GameObject playButton;
    [SerializeField]
    private GameObject diamondHud;
	

    /// <summary>
    /// Static so the static UpdateDiamonds can reach it; Start points diamondCountHud at scoreGame.
    /// </summary>
    private static UILabel diamondsCount;
    private static UILabel diamondCountHud;

    [SerializeField]
    private GameObject leftHelp;
    [SerializeField]
    private GameObject rightHelp;
    [SerializeField]
    private GameObject spaceHelp;

    [SerializeField]
    private GameObject helpPanel;

    [SerializeField]
    private GameObject mainMenuPanel;
    [SerializeField]
    private GameObject inGamePanel;
    [SerializeField]
    private GameObject pausePanel;
    [SerializeField]
    private GameObject gameOverPanel;
    [SerializeField]
    private UILabel scoreGame;
    [SerializeField]
    private UILabel scoreFinal;
    [SerializeField]
    private UILabel timeLeftToBalance;

		public UISprite timeLeftToBal;
		
		public UISprite CountDownTimer;
		
		public GameObject PausePage ;
		
		public GameObject MultitouchCheck;
	
		/// <summary>
		/// Backing field of Instance. Start fills it only when it is empty, so the first UIManager
		/// to start stays the instance.
		/// </summary>
		private static UIManager _instance;
		
		public UILabel LevelNumber;
		public UILabel star1Time;
		public UILabel Star2Time;
		public UILabel Star3Time;
		public UILabel LvlClearCoinsLbl ;	
		public UILabel lvlNumPause;
		public UILabel SavemeGemsColLbl;
		public UILabel LvlnmbrInLvlClr;
		public UILabel InGameLvlNumbr;
		public UILabel FreelifesLbl;
		public UILabel freelifeingmelbl;	 
		public UILabel  CurrentRockNum;
		
		public AudioSource lvlClearSound;
		
		public bool isSaveme;
		public bool isPaused;
		public bool isLvlCleared;
		public bool isLvlFailed;
		public bool isNotAllowToJump;
		bool isSavemeCountDown;
		bool saveMeCoundDown;
		/// <summary>
		/// While set, Update skips the save-me countdown. PayGems sets it when the player cannot
		/// pay, and CancelDirectBuy clears it.
		/// </summary>
		bool isDirectBuy;
		/// <summary>
		/// These two flags stop the ad and the clear sound from repeating. Update re-enters the
		/// clear branch on every frame after a clear.
		/// </summary>
		bool oneTimeShowAds;
		bool oneTimeClearSound;
		int lifePrice ;
		/// <summary>
		/// This is the elapsed part of the save-me countdown, counted in Update's fixed per-frame
		/// steps rather than seconds. saveLefe, CancelSaveMe and CancelDirectBuy reset it to 0.
		/// </summary>
		float curTime;
		float SaveMeTimer;
		float saveMeTimeLimit=4f;
		/// <summary>
		/// Adds up unscaled seconds while the MultitouchCheck collider is on, so the window still
		/// ends when Time.timeScale is 0.
		/// </summary>
		float MultiTouchDelay_1;
		int selectedLvl;
		public int currentRockNumber;
		public int TotalRocks;
		
		public Animator gameoverPage;
		public Animator PausePageAnim;
		public Animator LvlClearAnim;
		public Animator LvlFailedAnim;		 
		public Animator saveMeAnim;
		public Animator DIrectBuyAnim;
		public Animator tutorialAnim;
		public Animator TiltSetting;
		
		int newScore;


    #endregion
    #region Properities

    public static UIManager Instance
    {
        get { return _instance; }
    }
		
		void Start()
		{
			// -1 is SleepTimeout.NeverSleep, so the screen stays on during play.
			Screen.sleepTimeout =-1;
			// GetInt returns 0 for a missing key, so a first run shows zero lifes.
			FreelifesLbl.text= "FREE LIFES : "+PlayerPrefs.GetInt("lifes");
			freelifeingmelbl.text=""+PlayerPrefs.GetInt("lifes");
			lvlNumPause.text="LEVEL - "+PlayerPrefs.GetInt("SelectedLevel");
			InGameLvlNumbr.text = "LEVEL : "+PlayerPrefs.GetInt("SelectedLevel");
			
			selectedLvl = PlayerPrefs.GetInt("SelectedLevel");
			
				 lifePrice = 50;
				if(_instance==null)
				{
					_instance=GetComponent<UIManager>();
				}
				diamondCountHud = scoreGame;
				HideInGamePanel();
				HideGameOverPanel();		
				
				Update_LvlDescipton();
				// Level 1 has 15 rocks and levels 2 and 3 have 20. Any other value has 25,
				// including 0 when SelectedLevel is missing.
				if (selectedLvl == 1)
				{
					TotalRocks = 15;
				}
				else if (selectedLvl == 2 || selectedLvl == 3)
				{ 
					TotalRocks = 20;
				}
				else
				{
					TotalRocks = 25;
				}
				CurrentRockNum.text = "" + currentRockNumber + "/" + TotalRocks;
				
				AndroidGoogleAnalytics.instance.SendView("Game play level :" + selectedLvl);
			
			// NoTilt 0, which is also the value when the key is missing, shows tilt as the chosen
			// mode. OnTiltMove and OnButtonMove switch the same four objects.
			if(PlayerPrefs.GetInt("NoTilt") == 0)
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
		
		/// <summary>
		/// Callers set currentRockNumber first, because the label only changes when this method or
		/// Start redraws it.
		/// </summary>
		public void RockNumber()
		{
			CurrentRockNum.text = "" + currentRockNumber + "/" + TotalRocks;
		}
		
	
	 
	 
		
		/// <summary>
		/// Fills the three star-time labels for the selected level. Any level above 50 has no case,
		/// so those labels keep whatever text they already had.
		/// </summary>
		public void Update_LvlDescipton()
		{
			// The level is read again from PlayerPrefs rather than taken from the field. A later
			// call therefore shows the times for whatever level is stored now.
			selectedLvl =   PlayerPrefs.GetInt("SelectedLevel") ; 
			switch (selectedLvl)
				{
					case 1:
						Star3Time.text= "0:40";
						Star2Time.text= "0:50";
						star1Time.text= "1:00";
						break;
					case 2:
						Star3Time.text= "0:50";
						Star2Time.text="1:00";
						star1Time.text="1:10";
						break;
					case 3:
						Star3Time.text= "1:00";
						Star2Time.text="1:10";
						star1Time.text="1:20";
						break;
						
					case 4:
						Star3Time.text="1:10";
						Star2Time.text="1:20";
						star1Time.text="1:30";
						break;
						
					case 5:
						Star3Time.text="1:30";
						Star2Time.text="1:40";
						star1Time.text="1:50";
						break;
					case 6:
						Star3Time.text="1:20";
						Star2Time.text="1:30";
						star1Time.text="1:40";
						break;
					case 7:
						Star3Time.text="1:30";
						Star2Time.text="1:40";
						star1Time.text="1:50";
						break;
					case 8:
						Star3Time.text="1:40";
						Star2Time.text="1:50";
						star1Time.text="2:00";
						break;
					case 9:
						Star3Time.text="2:10";
						Star2Time.text="2:20";
						star1Time.text="2:30";
						break;
					case 10:
						Star3Time.text="2:10";
						Star2Time.text="2:20";
						star1Time.text="2:30";
						break;
					case 11:
						Star3Time.text="0:50";
						Star2Time.text="1:00";
						star1Time.text="1:10";
						break;
					case 12:
						Star3Time.text="1:30";
						Star2Time.text="1:40";
						star1Time.text="1:50";
						break;
					case 13:
						Star3Time.text="2:30";
						Star2Time.text="2:40";
						star1Time.text="2:50";
						break;
					case 14:
						Star3Time.text="0:50";
						Star2Time.text="1:00";
						star1Time.text="1:10";
						break;
					case 15:
						Star3Time.text="1:10";
						Star2Time.text="1:20";
						star1Time.text="1:30";
						break;
					case 16:
						Star3Time.text="2:00";
						Star2Time.text="2:10";
						star1Time.text="2:20";
						break;
					case 17:
						Star3Time.text="1:00";
						Star2Time.text="1:10";
						star1Time.text="1:20";
						break;
					case 18:
						Star3Time.text="1:20";
						Star2Time.text="1:30";
						star1Time.text="1:40";
						break;
					case 19:
						Star3Time.text="1:45";
						Star2Time.text="1:55";
						star1Time.text="2:05";
						break;
					case 20:
						Star3Time.text="1:30";
						Star2Time.text="1:40";
						star1Time.text="1:50";
						break;
						
					case 21:
						Star3Time.text="2:00";
						Star2Time.text="2:10";
						star1Time.text="2:20";
						break;
					case 22:
						Star3Time.text="2:10";
						Star2Time.text="2:20";
						star1Time.text="2:30";
						break;
					case 23:
						Star3Time.text="1:00";
						Star2Time.text="1:10";
						star1Time.text="1:20";	
						break;	
					case 24:
						Star3Time.text="2:30";
						Star2Time.text="2:40";
						star1Time.text="2:50";
						break;
					case 25:
						Star3Time.text="1:30";
						Star2Time.text="1:40";
						star1Time.text="1:50";
						break;
					case 26:
						Star3Time.text="1:40";
						Star2Time.text="1:50";
						star1Time.text="2:00";
						break;
						
						
						
					case 27:
						Star3Time.text="2:30";
						Star2Time.text="2:40";
						star1Time.text="2:50";
						break;
					
					case 28:
						Star3Time.text="2:20";
						Star2Time.text="2:30";
						star1Time.text="2:40";
						break;
						
					case 29:
						Star3Time.text="2:40";
						Star2Time.text="2:50";
						star1Time.text="3:00";
						break;
					case 30:
						Star3Time.text="2:40";
						Star2Time.text="2:50";
						star1Time.text="3:00";
						break;
					case 31:
						Star3Time.text="2:30";
						Star2Time.text="2:40";
						star1Time.text="2:50";
						break;
					case 32:
						Star3Time.text="2:20";
						Star2Time.text="2:30";
						star1Time.text="2:40";
						break;
						
					
					case 33:
						Star3Time.text="2:20";
						Star2Time.text="2:30";
						star1Time.text="2:40";
						break;
					
					case 34:
						Star3Time.text="2:30";
						Star2Time.text="2:40";
						star1Time.text="2:50";
						break;
					case 35:
						Star3Time.text="2:20";
						Star2Time.text="2:30";
						star1Time.text="2:40";
						break;
					case 36:
						Star3Time.text="2:30";
						Star2Time.text="2:40";
						star1Time.text="2:50";
						break;
					
					case 37:
						Star3Time.text="2:30";
						Star2Time.text="2:40";
						star1Time.text="2:50";
						break;
					
					case 38:
						Star3Time.text="2:30";
						Star2Time.text="2:40";
						star1Time.text="2:50";
						break;
					
					
					case 39:
						Star3Time.text="2:40";
						Star2Time.text="2:50";
						star1Time.text="3:00";
						break;
						
					case 40:
						Star3Time.text="3:00";
						Star2Time.text="3:10";
						star1Time.text="3:20";
						break;
					case 41:
						Star3Time.text="3:00";
						Star2Time.text="3:20";
						star1Time.text="3:40";
						break;
						
					case 42:
						Star3Time.text="2:30";
						Star2Time.text="2:50";
						star1Time.text="3:10";
						break;
						
						case 43:
						Star3Time.text="2:30";
						Star2Time.text="2:50";
						star1Time.text="3:10";
						break;
						
						case 44:
						Star3Time.text="1:40";
						Star2Time.text="2:00";
						star1Time.text="2:20";
						break;
						
						case 45:
						Star3Time.text="2:00";
						Star2Time.text="2:20";
						star1Time.text="2:40";
						break;
						case 46:
						Star3Time.text="2:30";
						Star2Time.text="2:50";
						star1Time.text="3:10";
						break;
						
						case 47:
						Star3Time.text="3:20";
						Star2Time.text="3:40";
						star1Time.text="4:00";
						break;
						
						case 48:
						Star3Time.text="3:00";
						Star2Time.text="3:20";
						star1Time.text="3:40";
						break;
						
						case 49:
						Star3Time.text="3:00";
						Star2Time.text="3:20";
						star1Time.text="3:40";
						break;
						
						case 50:
						Star3Time.text="3:10";
						Star2Time.text="3:30";
						star1Time.text="3:50";
						break;
				}	
		}

		public void Update()
		{

			// Button handlers switch the collider on. This turns it off after 0.5 s of unscaled
			// time and restarts the counter for the next window.
			if(MultitouchCheck.GetComponent<BoxCollider>().enabled)
			{
			    MultiTouchDelay_1 += Time.unscaledDeltaTime;
			    if (MultiTouchDelay_1 >= 0.5)
				{
				    MultitouchCheck.GetComponent<BoxCollider>().enabled = false;
				    MultiTouchDelay_1 = 0f;
				}
			}
			
			
			// GetKey is true on every frame the key is held. Pause therefore runs on each of those
			// frames unless a clear, a failure, save-me or the main menu blocks it.
			if(Input.GetKey(KeyCode.Escape))
			{
				MultitouchCheck.GetComponent<BoxCollider>().enabled = true;
				if(!PlayerController.instance.isLvlCleared && !isLvlFailed && !isSaveme && !mainMenuPanel.activeInHierarchy)
				{	
					Pause();
				}
			}
			
			// The countdown grows by 0.008 per frame, not per second, so it still moves while
			// DelaySaveMe holds Time.timeScale at 0. With a limit of 4 it ends after about 500
			// frames. The dial starts near 4/4.4 ≈ 0.91 and falls toward 0, and then
			// StopSaveMeTimer runs.
			if (isSavemeCountDown) {
				if (!isDirectBuy) {
					curTime += 0.024f / 3;
					startSaveMeTimer (saveMeTimeLimit - curTime);
					if (curTime > saveMeTimeLimit) {
										StopSaveMeTimer ();
					}
				}
			}
			
			// This runs on every frame after a clear. oneTimeClearSound and oneTimeShowAds stop the
			// sound and the ad from repeating, while the labels and the animator bool are set again each
			// frame.
			if(PlayerController.instance.isLvlCleared)
			{		
				if(PlayerPrefs.GetInt("Play_Sound")==0 && !oneTimeClearSound)
				{
				IngameSoundManager.instance.LevelClearedSound();
				oneTimeClearSound = true;
				}
			LvlClearCoinsLbl.text = ""+PlayerPrefs.GetInt("TotalGems");
		   LvlClearAnim.SetBool("LvlClearedAnim",true);
			// This shows SelectedLevel minus one. Replay also subtracts one from SelectedLevel
			// when isLvlCleared is set, so both read the stored value as one past the level just
			// cleared.
			LvlnmbrInLvlClr.text =  "LEVEL : "+(PlayerPrefs.GetInt("SelectedLevel")-1);
			
					if(!oneTimeShowAds)
					{
						StartCoroutine(DelayAds());
						oneTimeShowAds=true;
					}
		   		
				// This sets UIManager's own copy of PlayerController's clear flag, which Replay
				// and DelaySaveMe read.
				isLvlCleared = true;
				HideInGamePanel();
			
			}
			
		

		}
		
		/// <summary>
		/// The delay uses scaled time, so it stalls if Time.timeScale is 0. The clear branch of
		/// Update and OnGameOver share oneTimeShowAds, so this instance starts the coroutine at
		/// most once.
		/// </summary>
		IEnumerator DelayAds() {
			yield return new WaitForSeconds(1f);
			AndroidAds.instance.ShowAds ();
		}
		
		/// <summary>
		/// Turns the time left into a dial fill by dividing by 4.4. For example, 4 left gives about
		/// 0.91 and 2.2 left gives 0.5.
		/// </summary>
		public void startSaveMeTimer(double saveTimeLeft)
		{
			        		CountDownTimer.fillAmount = (float)saveTimeLeft / 4.4f;
		}
		/// <summary>
		/// When the countdown runs out, it ends the same way a cancel press does, and that includes
		/// the analytics event CancelSaveMe sends.
		/// </summary>
		public void StopSaveMeTimer()
		{
			CancelSaveMe();
				      
		}
		
		/// <summary>
		/// isNotAllowToJump stays set after resuming until DelayToAllowGamePlay clears it one
		/// second after Play.
		/// </summary>
		public void Pause()
		{
				MultitouchCheck.GetComponent<BoxCollider>().enabled = true;
				HideInGamePanel();
				PausePageAnim.SetBool("PausePanelAnim",true);
				isPaused =true;
				isNotAllowToJump = true;
				// Pausing stops scaled time. Play, Home, Replay, saveLefe and CancelSaveMe are the
				// places that set it back to 1.
				Time.timeScale = 0;
		}
		
		/// <summary>
		/// WaitForSeconds counts scaled time, so the second only passes once Time.timeScale is
		/// above 0. Play sets it to 1 right after starting this coroutine.
		/// </summary>
		IEnumerator DelayToAllowGamePlay()
		{
			yield return  new WaitForSeconds(1f);
			isNotAllowToJump =false;
		}
		
		public void Play()
		{
			MultitouchCheck.GetComponent<BoxCollider>().enabled = true;
		    	
			UnHideInGamePanel();
			PausePageAnim.SetBool("PausePanelAnim",false);
			isPaused = false;
			StartCoroutine(DelayToAllowGamePlay());
			Time.timeScale = 1;
			
		}
		
		/// <summary>
		/// Time.timeScale is global and stays the same across scene loads, so it is restored before
		/// the load. Home and NextLevel set the same "Load" key with their own target names.
		/// </summary>
		public void Replay()
		{
			AndroidGoogleAnalytics.instance.SendEvent("Game Play","Replay Button","Pressed");
			
			MultitouchCheck.GetComponent<BoxCollider>().enabled = true;
			if(isLvlCleared){
				PlayerPrefs.SetInt("SelectedLevel",PlayerPrefs.GetInt("SelectedLevel")-1);	
			}
    
			PlayerController.instance.resetControlls();
			Time.timeScale = 1;
			PlayerPrefs.SetString("Load","GameScene");
			Application.LoadLevel("Loading");
		}
		public void Home()
		{
			AndroidGoogleAnalytics.instance.SendEvent("Game Play","Home Button","Pressed");
			MultitouchCheck.GetComponent<BoxCollider>().enabled = true;
			isPaused =false;
			Time.timeScale =1;
			PlayerPrefs.SetString("Load","MenuPage");
			InitiateShader.Fade(Application.loadedLevelName,Color.black,1,"Loading");		 
		}
		
		/// <summary>
		/// Unlike Replay after a clear, this leaves SelectedLevel as it is stored.
		/// </summary>
		public void NextLevel()
		{
			AndroidGoogleAnalytics.instance.SendEvent("Game Play","Next Button","Pressed");
			MultitouchCheck.GetComponent<BoxCollider>().enabled = true;
			PlayerPrefs.SetString("Load","GameScene");
			InitiateShader.Fade(Application.loadedLevelName,Color.black,1,"Loading");	
		}
		
	 /// <summary>
	 /// The in-game panel hides at once, and DelaySaveMe opens the save-me screen 0.7 s later.
	 /// </summary>
	 public void saveMe()
	{
		AndroidAds.instance.CacheAtLocation();
			HideInGamePanel();
			StartCoroutine(DelaySaveMe());
	}
		
		/// <summary>
		/// The label shows saved gems plus the gems from this run, which is the pool PayGems can
		/// draw on. isSaveme is set and time stops even when a clear or a failure keeps the screen
		/// from opening.
		/// </summary>
		IEnumerator DelaySaveMe()
		{
			yield return new WaitForSeconds(0.7F);
			SavemeGemsColLbl.text = ""+(PlayerPrefs.GetInt("TotalGems")+PlayerController.instance.collectedGems);
			isSaveme =true;
						if(!isLvlCleared && !isLvlFailed)
						{
			saveMeAnim.SetBool("SaveMeAnim",true);		
			saveMeCoundDown = true;	
							isSavemeCountDown =true;
						}
				Time.timeScale = 0;
		}
		
		/// <summary>
		/// With no lifes left nothing happens, and the countdown keeps running.
		/// </summary>
		public void freeLife()
		{
			AndroidGoogleAnalytics.instance.SendEvent("Game Play","Free life Button","Pressed");
			if(PlayerPrefs.GetInt("lifes") > 0)
			{
				PlayerPrefs.SetInt("lifes",(PlayerPrefs.GetInt("lifes")-1));
				saveLefe();
			}
		}
		
		public void PayGems()
		{
			AndroidGoogleAnalytics.instance.SendEvent("Game Play","Pay Gems life Button","Pressed");
			MultitouchCheck.GetComponent<BoxCollider>().enabled = true;
			// The saved gems are spent first and the gems from this run second. If neither pool
			// alone reaches lifePrice, both together pay it, saved gems first; if their sum falls
			// short, the direct-buy screen opens and the countdown stops while it is shown.
			if(PlayerPrefs.GetInt("TotalGems") >= lifePrice)
				{
					PlayerPrefs.SetInt("TotalGems",(PlayerPrefs.GetInt("TotalGems")-lifePrice));
					saveLefe();
				}	
				else if(PlayerController.instance.collectedGems >=lifePrice)
				{
					PlayerController.instance.collectedGems -= lifePrice;
					saveLefe();
				}
				else if(PlayerPrefs.GetInt("TotalGems") + PlayerController.instance.collectedGems >= lifePrice)
				{
					PlayerController.instance.collectedGems -= lifePrice - PlayerPrefs.GetInt("TotalGems");
					PlayerPrefs.SetInt("TotalGems",0);
					saveLefe();
				}
				else 
				{
					isDirectBuy = true;
					saveMeAnim.SetBool("saveMeEscape",true);
					DIrectBuyAnim.SetBool("DirectBuy",true);
				}
		}
		
		/// <summary>
		/// This grants the life at once and makes no check of its own before saveLefe.
		/// </summary>
		public void PlayVideo()
		{
			AndroidGoogleAnalytics.instance.SendEvent("Game Play","Video life Button","Pressed");
			MultitouchCheck.GetComponent<BoxCollider>().enabled = true;
				saveLefe();
		}
		
		public void ShareOnFB()
		{
			MultitouchCheck.GetComponent<BoxCollider>().enabled = true;
			FbShare_Life();
		}
		
		/// <summary>
		/// This is the shared end of freeLife, PayGems and PlayVideo. It refreshes the life labels,
		/// restarts time, closes save-me, refills the dial, zeroes curTime and revives the player
		/// through SavedPlayer.
		/// </summary>
		public void saveLefe()
		{
			FreelifesLbl.text= "FREE LIFES : "+PlayerPrefs.GetInt("lifes");
			freelifeingmelbl.text=""+PlayerPrefs.GetInt("lifes");
			
			Time.timeScale = 1;
			isSaveme =false;
			saveMeAnim.SetBool("SaveMeAnim",false);		
			isSavemeCountDown =false;
				CountDownTimer.fillAmount =  1f;
						curTime =0;
						PlayerController.instance.SavedPlayer();
						UnHideInGamePanel();
		}
		
		/// <summary>
		/// GameManager.isGameOver is set before PlayerController's Dead is called, so the flag is
		/// already true during that call.
		/// </summary>
		public void CancelSaveMe()
		{
			AndroidGoogleAnalytics.instance.SendEvent("Game Play","Cacel Saveme Button","Pressed");
			MultitouchCheck.GetComponent<BoxCollider>().enabled = true;
			isPaused = false;
			isSaveme = false;
			Time.timeScale = 1;
			saveMeAnim.SetBool("SaveMeAnim",false);		
			isSavemeCountDown =false;
			CountDownTimer.fillAmount =  1f;
			curTime =0;
			GameManager.isGameOver =true;
			PlayerController.instance.Dead();
		}
		
		/// <summary>
		/// The countdown restarts from full rather than resuming, because curTime goes back to 0
		/// and clearing isDirectBuy lets Update count again.
		/// </summary>
		public void CancelDirectBuy()
		{
			MultitouchCheck.GetComponent<BoxCollider>().enabled = true;
			DIrectBuyAnim.SetBool("DirectBuy",false);
			saveMeAnim.SetBool("saveMeEscape",false);
			isDirectBuy=false;
			CountDownTimer.fillAmount =  1f;
			curTime =0;	
			
		}
		
		/// <summary>
		/// Adds 1 to newScore ten times at 0.1 s scaled intervals and then sets it to score. The
		/// passed value therefore wins after about one second.
		/// </summary>
		public IEnumerator UpdateScore(int score)
		{
			for (int i = 0; i < 10; i++)	
			{
				newScore += 1;
				yield return new WaitForSeconds(0.1f);
			}
			newScore = score;
		}
		
	 
		
		void HideInGamePanel()
		{
		   		 inGamePanel.SetActive(false);
		}
		void UnHideInGamePanel()
		{
		    	
				inGamePanel.SetActive(true);
		}
		void HideGameOverPanel()
		{
		}
	 
	
		/// <summary>
		/// The start button tween plays 2 s of scaled time after the coroutine starts.
		/// </summary>
		IEnumerator StartControls(){

		yield return new WaitForSeconds(2);
		
		startButton.PlayForward ();

		}

    #endregion
    #region Delegate handlers =================================================

		/// <summary>
		/// These subscriptions are paired with OnDisable so GameManager's events stop calling a
		/// UIManager that is disabled or destroyed.
		/// </summary>
		void OnEnable()
		{
		    GameManager.Pause += IsPause;
		    GameManager.GameOver += OnGameOver;
		    GameManager.SetControls += SetControls;
		}
		
		void OnDisable()
		{
		    GameManager.Pause -= IsPause;
		    GameManager.GameOver -= OnGameOver;
		    GameManager.SetControls -= SetControls;
		}
		
		/// <summary>
		/// This writes the shared Globals.controlsOn flag rather than any state of this component.
		/// </summary>
		void SetControls(bool shouldOn)
		{
		    Globals.controlsOn = shouldOn;
		}
		
		public void IsPause(bool onPaused)
		{
			
		    if (onPaused)
		    {
		        OnPauseGame();
		    }
		    else
		    {
		        OnResumeGame();
		    }
		}
		
		/// <summary>
		/// These handlers use pauseButton and pauseGame, which the scene assigns.
		/// </summary>
		public void OnPauseGame()
		{
		    pauseGame.PlayForward();
			Time.timeScale= 0;
		    
			GameManager.isPaused = true;
		    pauseButton.SetActive(false);
		}
		
		/// <summary>
		/// This mirrors OnPauseGame. It reverses the tween, sets time back to 1, clears
		/// GameManager.isPaused and shows the pause button again.
		/// </summary>
		public void OnResumeGame()
		{
		    pauseGame.PlayReverse();
			Time.timeScale= 1;
		    GameManager.isPaused = false;
		    pauseButton.SetActive(true);
		}
		
		/// <summary>
		/// Time keeps running here. The isLvlFailed flag set here blocks the Escape and focus
		/// pauses and keeps DelaySaveMe from opening the save-me screen.
		/// </summary>
		public void OnGameOver()
		{
		    
			HideInGamePanel();
			isLvlFailed = true;
			LvlFailedAnim.SetBool("LevelFailedAnim",true);
			
			if(!oneTimeShowAds)
			{
				StartCoroutine(DelayAds());
				oneTimeShowAds=true;
			}
		}
				
		
		/// <summary>
		/// Loads the scene at build index 0 and leaves Time.timeScale as it is.
		/// </summary>
		public void RestartGame()
		{
			MultitouchCheck.GetComponent<BoxCollider>().enabled = true;
		    Application.LoadLevel(0);
		}
		
		public void HidePauseButton()
		{
		    pauseButton.SetActive(false);
		    diamondHud.SetActive(false);
		}
		
		public void ShowPauseButton()
		{
		    pauseButton.SetActive(true);
		    diamondHud.SetActive(true);
		}
		
		/// <summary>
		/// Controls come on at once here, while TapToPlay waits a second before turning them on.
		/// </summary>
		public void StartGame()
		{
		    playButton.SetActive(false);
		    ShowPauseButton();
		    SetControls(true);
		}
		
		/// <summary>
		/// Hides the space help 5 s of scaled time after the coroutine starts.
		/// </summary>
		IEnumerator TurnOffHelp()
		{
			yield return new WaitForSeconds(5f);
		    TurnOffSpaceHelp();
		}
		
		/// <summary>
		/// This is static and reads the static label that Start points at the scene's scoreGame.
		/// </summary>
		public static void UpdateDiamonds()
		{
		    diamondCountHud.text = "" + Globals.diamondCount.ToString();
		}
		
		public void LeftHelp()
		{
		    leftHelp.SetActive(true);
		}
		
		public void RightHelp()
		{
		    rightHelp.SetActive(true);
		}
		
		public void SpaceBarHelp()
		{
		   spaceHelp.SetActive(true);
		}
		
		public void TurnOffSpaceHelp()
		{
		    spaceHelp.SetActive(false);
		}
		
		public void TurnOffArrowHelp()
		{
		    rightHelp.SetActive(false);
		    leftHelp.SetActive(false);
		}
		
		
		public void QuitGame()
		{
		    Application.Quit();
		}
		
		public void ShowHelp()
		{
		    helpPanel.SetActive(true);
		}
		
		public void HideHelp()
		{
		    helpPanel.SetActive(false);
		}


    #endregion
		
		
		/// <summary>
		/// The controls come on one second later through Invoke, which counts scaled time.
		/// </summary>
		public void TapToPlay()
	    {
			MultitouchCheck.GetComponent<BoxCollider>().enabled = true;
			
		    mainMenuPanel.SetActive(false);
		    inGamePanel.SetActive(true);
		    Invoke("TurnControls", 1f);
	   }
		
				void TurnControls()
				{
				    SetControls(true);
				}
			
			  
			/// <summary>
			/// Uses the same 4.4 divisor as startSaveMeTimer. For example, 4.4 s left fills the bar
			/// and 1.1 s left gives 0.25.
			/// </summary>
			public void StartTimer(double timeLeft)
			    {
			        timeLeftToBal.gameObject.SetActive(true);
			        timeLeftToBal.fillAmount = (float)timeLeft / 4.4f;
			    }
			    
			    public void StopTimer()
			    {
			        timeLeftToBal.gameObject.SetActive(false);
			    }
			    
			    /// <summary>
			    /// Level 1 shows PlayerTilt alone. Level 11 also shows RockTilt and moves
			    /// PlayerTilt to y -155. Time keeps running, and only the two flags hold play.
			    /// </summary>
			    public void Tutorial()
			    {
					if(selectedLvl == 1)
					{
						PlayerTilt.SetActive(true);
					}
					if(selectedLvl == 11)
					{
						RockTilt.SetActive(true);
						PlayerTilt.transform.localPosition=new Vector3(0,-155,0);
						PlayerTilt.SetActive(true);
					}
					tutorialAnim.SetBool("TutorialAnim",true);
					isPaused = true;	
					isNotAllowToJump = true;
				}
				
				/// <summary>
				/// Jumping stays blocked for one more second of scaled time after the tutorial
				/// closes.
				/// </summary>
				public void CancelTutorial()
				{
					tutorialAnim.SetBool("TutorialAnim",false);
					isPaused = false;
					
					StartCoroutine(DelayToAllowGamePlay());
				}
				
		/// <summary>
		/// Runs when the application's focus changes and pauses under the same conditions as the
		/// Escape key.
		/// </summary>
		void OnApplicationFocus() 
		{ 
			if(!PlayerController.instance.isLvlCleared && !isLvlFailed && !isSaveme && !mainMenuPanel.activeInHierarchy){
				Pause();
			}
		}
		
		
		
		public void FbShare_Life()
		{
			
	    }
	 
		
		
		 
		
		/// <summary>
		/// Swaps the pause panel for the control settings, and CancelTiltSetting swaps them back.
		/// </summary>
		public void ControlSetting()
		{
			PausePageAnim.SetBool("PausePanelAnim",false);
			TiltSetting.SetBool("TiltSettings",true);
		}
		
		
		 public void CancelTiltSetting()
		{
			TiltSetting.SetBool("TiltSettings",false);
			PausePageAnim.SetBool("PausePanelAnim",true);
		}
		 
		 /// <summary>
		 /// Stores the same NoTilt value and sets the same objects that Start uses for tilt, so the
		 /// choice shows again after a reload.
		 /// </summary>
		 public void OnTiltMove()
		 {
			PlayerPrefs.SetInt("NoTilt",0);
			tilButtMove.SetActive(false);
			TiltRadioBut.SetActive(true);
				
			tapRadioBut.SetActive(false);
			tapButMove.SetActive(true);	
		 }
		 
		 public void OnButtonMove()
		 {
			PlayerPrefs.SetInt("NoTilt",1);
			tilButtMove.SetActive(true);
			TiltRadioBut.SetActive(false);
				
			tapRadioBut.SetActive(true);
			tapButMove.SetActive(false);
		 }
		 
    
    
}
