/*
 * Drives the player in a level of floating rocks. It reads device tilt, touch, the mouse and
 * keyboard, or on-screen buttons, and turns them into a horizontal movement value that is raised
 * through the static OnMove event. Jumps are started by setting the rigidbody's velocity and
 * animator flags. Collisions set the state: landing on a JumpPoint parents the player to that rock
 * as OnRock, and an UnsafePoint switches to FallOnRock, a balancing phase whose countdown
 * TiltControlRound runs. Hazards go through RequestForSave to the UI's save prompt, and
 * SavedPlayer restores play afterwards. State is shared with UIManager, Globals.controlsOn,
 * LevelGenerator and several PlayerPrefs keys.
 */
using UnityEngine;
using System;
using System.Collections;

public class PlayerController : Player
{
	/// <summary>
	/// Signature for OnMove; the argument is the signed horizontal amount held in hMovement when
	/// the move is applied.
	/// </summary>
	public delegate void Move(float amount);

	/// <summary>
	/// Raised from Update and OnGUI with the current hMovement; being static, subscribers need no
	/// reference to this component.
	/// </summary>
	public static event Move OnMove;

	[SerializeField]
	private Transform baseCheck;
	public bool grounded;

	[SerializeField]
	private LayerMask whatIsGround;
        
	/// <summary>
	/// Start sets this false in the editor, which switches Update from accelerometer and touch
	/// input to mouse clicks and the Horizontal axis.
	/// </summary>
	bool  isMobile = true;
	int playerMoveSpeed = 5;
       [SerializeField]
	float accelerationValue = 15f;
	Vector2 direction;
       [SerializeField]
	private Camera fallCam;
       [SerializeField]
	private UIManager uiScript;
       [SerializeField]
        SoundsManager soundManager;

	public GameObject player;
	public GameObject landedRock;
	GameObject dangerPreCollider;

	private RockBehaviour currentRockScript;

	public Animator playerAnim;

	bool onetimeBackAnim;
	bool isFallByBomb;

	public bool isfallback;

	AnimatorStateInfo currAnimState;

	/// <summary>
	/// cuurTime counts seconds spent in balancing input; once it passes timeToBalance,
	/// TiltControlRound returns the player to OnRock.
	/// </summary>
	float cuurTime, timeToBalance = 4;

	public int collectedGems;
	public UILabel GemsCollectLabel, GameTimerLabel, touchRectTest, testLabel;
	/// <summary>
	/// Accelerometer x is scaled by sensH and clamped to [-1, 1]; smooth sets the lerp fraction
	/// deltaTime/smooth, e.g. 0.02 / 0.2 moves curAc 10% toward the new reading each frame.
	/// </summary>
	float sensH = 10.0f;
	float smooth = 0.2f;
	Vector3 curAc;

	public bool useAccelerometer;
	/// <summary>
	/// Grow while a tilt button is held during FallOnRock; pressing one side zeroes the other, and
	/// TiltControlRound and SavedPlayer clear both.
	/// </summary>
	public float resetRightRotRock, resetLeftRotRock;

	bool startToTap;
	bool buttonDown;

	private float tiltValue;

	bool tapGestureFailed;
	Vector2 movement;
	bool swipeGestureRecognized;
	bool allowTilt;

	public bool isSavePopUpOneTime;

	[HideInInspector]
	public bool isLevelCompleted;

	private int playerJump;

	public bool isJumped;

	public Player.PlayerState currState;

	AnimatorStateInfo stateInfo;

	float hMovement;

	Rigidbody playerRigidBody;

	[HideInInspector]
	public bool isFalling;

	public bool isUnsafePoint;
	bool OneTimeAddRockNum;

	Vector3 centerPoint;

	public bool isHitWall;
       public bool ishitfire;

	[HideInInspector]
	bool oneTimeLvlLoad;

	public GameObject LeftTiltTexture, RightTiltTexture;

	public bool isGameOver,isLvlCleared;

	int selectedLevel;

	/// <summary>
	/// Subtracted from Input.acceleration before smoothing, as the resting tilt offset.
	/// </summary>
	Vector3 zeroAc;

	/// <summary>
	/// The rects are computed once, from the screen size at construction. The two button areas use
	/// GUI coordinates (origin top-left) and the two touch areas use touch coordinates (origin
	/// bottom-left). For example, a y of 0.7h with height 0.2h in GUI space is the same strip as
	/// 0.1h to 0.3h from the bottom, so touches on the buttons are recognised and kept out of
	/// tap-to-jump.
	/// </summary>
	Rect leftButArea = new Rect(Screen.width * 0.1f, Screen.height * 0.7f, Screen.width * 0.12f, Screen.height * 0.2f);
	Rect RightButArea = new Rect(Screen.width * 0.77f, Screen.height * 0.7f, Screen.width * 0.12f, Screen.height * 0.2f);
	Rect leftTouchPos = new Rect(Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.12f, Screen.height * 0.2f);
	Rect rightTouchPos = new Rect(Screen.width * 0.77f, Screen.height * 0.1f, Screen.width * 0.12f, Screen.height * 0.2f);

	[HideInInspector]
	public bool OnetimePos;
	bool allowPrePos;

	public Vector3 PayerCurrentPos;

	bool isDanger;
	bool isResetPlayerPos;
	public bool onetimeBlast;


	/// <summary>
	/// Assigned in Start, so it refers to the most recently started controller.
	/// </summary>
	public static PlayerController instance;


	/// <summary>
	/// Compared with the animator state's nameHash in Update as the second state, besides Idle, in
	/// which movement is applied.
	/// </summary>
	private int blendTreeValue = -409901381;
	float GetAxisH, GetAxisV;

	/// <summary>
	/// GameTimer holds this frame's deltaTime; GameSeconds is the running total, while seconds
	/// wraps into minuts every 60.
	/// </summary>
	float GameTimer;
	public float seconds,minuts, GameSeconds;
	public int inGameSeconds;
	public float PreviousRckPos;

	void Start()
	{
		// Keeps x and y but pins the local z to -6.3.
		transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -6.3f);

		instance = this;
		isLevelCompleted = false;

		// GetInt returns 0 for a missing key, so a first run starts at level 1.
		if (PlayerPrefs.GetInt("LevelNumber") < 1)
		{
			PlayerPrefs.SetInt("LevelNumber", 1);

		}

		// Read once: the life bonus key and the tutorial checks use this value, even after a
		// checkpoint increments SelectedLevel in PlayerPrefs.
		selectedLevel = PlayerPrefs.GetInt("SelectedLevel");
		oneTimeLvlLoad = false;
		curAc = Vector3.zero;

		if (Application.isEditor)
			isMobile = false;

		playerRigidBody = GetComponent<Rigidbody>();
		playerAnim = GetComponent<Animator>();

		// Overrides the inspector reference with the scene object named SoundsManager.
		soundManager = GameObject.Find("SoundsManager").GetComponent<SoundsManager>();
		GemsCollectLabel.text = string.Empty + collectedGems;


	}

	private void OnEnable()
	{
		// Paired with the removal in OnDisable so the static GameManager event does not call into
		// a disabled component.
		GameManager.SetControls += SetControls;
	}

	private void OnDisable()
	{
		GameManager.SetControls -= SetControls;
	}

	private void SetControls(bool shouldOn)
	{
		Globals.controlsOn = shouldOn;
	}

	void FixedUpdate()
	{
		// Standing and not jumping zeroes velocity so the player does not slide on the rock; a
		// pending backFall is turned into getUp.
		grounded = IsGrounded;
		if (grounded && !isJumped)
		{
			playerRigidBody.velocity = Vector3.zero;
			
			if (playerAnim.GetBool("backFall"))
			{
				playerAnim.SetBool("backFall", false);
				playerAnim.SetBool("getUp", true);
				
			}
		}

			// While layer 0 is in transition: leaving Jump clears the jump flags so a new jump is
			// allowed; leaving FallOnRock clears onRockFall; any other transition clears getUp,
			// which makes getUp a one-shot request.
			if (playerAnim && playerAnim.IsInTransition(0))
			{
				if (playerAnim.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.Jump"))
				{
					playerAnim.SetBool("isJumped", false);
					isJumped = false;
				
				}

				if (playerAnim.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.FallOnRock"))
				{
					playerAnim.SetBool("onRockFall", false);					
					isJumped = true;
				}
				else
				{
					playerAnim.SetBool("getUp", false);
				}
			}

		UpdateStates();

	}

	void Update()
	{
            // Time is added each frame, and % 60 has no effect for normal frame times. Once seconds
            // reaches 60, a minute is added to minuts and the rest stays in seconds.
            GameTimer = Time.deltaTime;
            GameSeconds += GameTimer % 60;
            seconds += GameTimer % 60;
            // Rounded total, e.g. 12.6 s gives 13.
            inGameSeconds = Mathf.RoundToInt(GameSeconds);
            if (seconds >= 60)
            {
                seconds -= 60;
                minuts++;
            }

            // The four branches zero-pad minutes and seconds to two digits each, for example 3
            // minutes and 7 seconds shows as "03:07".
            int wholeSeconds = (int)seconds;
            if (wholeSeconds <= 9 && minuts <= 9)
            {
                GameTimerLabel.text = "0" + minuts + ":" + "0" + wholeSeconds;
            }
            else if (wholeSeconds > 9 && minuts <= 9)
            {
                GameTimerLabel.text = "0" + minuts + ":" + wholeSeconds;
            }
            else if (wholeSeconds <= 9 && minuts > 9)
            {
                GameTimerLabel.text = string.Empty + minuts + ":" + "0" + wholeSeconds;
            }
            else if (wholeSeconds > 9 && minuts > 9)
            {
                GameTimerLabel.text = string.Empty + minuts + ":" + wholeSeconds;
            }		

		if (transform.parent != null)
		{
			// The check reads the quaternion's z component, not degrees: 0.6 is sin(36.87°), so
			// the player detaches once the rock has rolled more than about 74 degrees about z.
			if (currentRockScript.transform.localRotation.z > .6f)
			{
				transform.parent = null;
			}

		}

		// Below local y -0.5, backFall is set once per dip and cleared after 0.2 s by
		// DeactivateBackAnim; returning above rearms it and re-enables controls.
		if (transform.localPosition.y <= -.5f)
		{
			if (!onetimeBackAnim)
			{
				playerAnim.SetBool("backFall", true);
				StartCoroutine(DeactivateBackAnim());
				onetimeBackAnim = true;
			}
		}
		else
		{
			onetimeBackAnim = false;
			Globals.controlsOn= true;
		}

		// While riding a rock and not after a wall hit, the rock's position two levels up is
		// stored; snake and scorpion hits use it to reposition the player.
		if (transform.parent != null && !isHitWall)
		{
			PayerCurrentPos = transform.parent.parent.transform.localPosition;

			Globals.controlsOn= true;
		}
		else if (allowTilt)
		{

			// Once any jump has happened (allowTilt), unparented frames reset horizontal movement
			// to zero.
			hMovement = 0f;
		}

		if (currState == Player.PlayerState.Dead)
		{
			transform.rotation = Quaternion.identity;
		}

		if (Globals.controlsOn && !UIManager.Instance.isLvlCleared)
		{
			if (isMobile)
			{
				
				// Tilt path: inputs inside ±0.2 are a dead zone, so a smoothed x of 0.05 gives 0.5
				// × 10 = 0.5 of movement, while 0.01 gives 0.1 and so no movement.
				if (useAccelerometer && PlayerPrefs.GetInt("NoTilt") == 0)
				{
					if (!isJumped)
					{
						
						curAc = Vector3.Lerp(curAc, Input.acceleration - zeroAc, Time.deltaTime/smooth);
				
						GetAxisH = Mathf.Clamp(curAc.x * sensH, -1, 1);
						if ((GetAxisH < 0.2f && GetAxisH > -0.2f)||currState==Player.PlayerState.Dead)
						{
							hMovement = 0f;
						}
						else{
						hMovement = GetAxisH;
						}
					}
					
					if (currState == Player.PlayerState.FallOnRock)
					{
						// Balancing uses raw acceleration, not the smoothed value, and raises it
						// at once, e.g. 0.3 × 15 × 6 × 0.02 = 0.54; each such frame also advances
						// the balance countdown.
						hMovement = Input.acceleration.x * accelerationValue * 6 * Time.deltaTime;
						OnMove(hMovement);
						TiltControlRound();
					}
				}
				
				if (Input.touchCount > 0)
				{
					// Only the first touch is read.
					Touch touch = Input.touches[0];
					Vector2 currentPos = touch.position;
					testLabel.text = string.Empty + touch.position+": left" + leftButArea.Contains(currentPos)+" "+GUIUtility.hotControl;
					if (!leftTouchPos.Contains(currentPos) && !rightTouchPos.Contains(currentPos))
					{
						switch (touch.phase)
						{
							// Began resets the drag total, and Moved adds frame-normalised deltas;
							// a drag of more than tapMaxMovement (40) marks the touch as not a
							// tap.
							case TouchPhase.Began: 
								movement = Vector2.zero;
								break;
							case TouchPhase.Moved: 
								movement += FixTouchDelta(touch);
								
								if(movement.magnitude > tapMaxMovement)
								{
									tapGestureFailed = true;
								}
								break;
							case TouchPhase.Ended: 
								// A tap jumps only when grounded, not mid-jump and with no pause,
								// clear, fail or save overlay. The touch must also be in the
								// lowest 400 pixels, jumping must be allowed, and no tilt button
								// or IMGUI control may be active. The gesture flags reset on every
								// Ended, whatever happened.
								if(!tapGestureFailed
								   && IsGrounded
								   && !isJumped && !UIManager.Instance.isPaused && !UIManager.Instance.isLvlCleared && !UIManager.Instance.isLvlFailed && !UIManager.Instance.isSaveme)
								{
									if(touch.position.y <= 400 && !UIManager.Instance.isNotAllowToJump && !buttonDown&& GUIUtility.hotControl == 0)
									{
								
										OnJump();
									
									}
								}
								swipeGestureRecognized = false;
								tapGestureFailed = false;
								
								break;
						}
					}
				}
			}
			else
			{
				// Editor path: a click jumps under the same conditions, except that mousePosition
				// y is measured from the bottom, so only the top 50 pixels are excluded.
				if (Input.GetMouseButtonDown(0)
					&& IsGrounded
					&& !isJumped && !UIManager.Instance.isPaused && !UIManager.Instance.isLvlCleared && !UIManager.Instance.isLvlFailed && !UIManager.Instance.isSaveme)
				{
					if (Input.mousePosition.y <= UnityEngine.Screen.height -50 && GUIUtility.hotControl == 0)
					{
						OnJump();
					}
				}
				
				
				if (currState == Player.PlayerState.FallOnRock)
				{
					// Keyboard counterpart of the tilt formulas: ×6 while balancing, and ×2 for
					// walking, only when NoTilt is 0.
					hMovement = Input.GetAxis("Horizontal") * accelerationValue * 6 * Time.deltaTime;
					OnMove(hMovement);
					TiltControlRound();
				}
				else
				{
					if (PlayerPrefs.GetInt("NoTilt") == 0)
					hMovement = Input.GetAxis("Horizontal") * accelerationValue * 2 * Time.deltaTime;
				}
			}


		}
		
		
		// Movement is raised only when not jumping and in Idle or the hashed blend-tree state
		// without onRockFall, so values computed in other states are not sent.
		if (!isJumped)
		{
			currAnimState = playerAnim.GetCurrentAnimatorStateInfo(0);
			
			if (currAnimState.nameHash == Animator.StringToHash("Base Layer.Idle") || (currAnimState.nameHash == blendTreeValue && !playerAnim.GetBool("onRockFall")))
			{
				OnMove(hMovement);
			}
			
		}
		
		if (playerAnim.GetBool("onRockFall") || playerAnim.GetBool("backFall"))
		{
			// Zeroes the locomotion parameter so no walk blend plays during either fall animation.
			playerAnim.SetFloat("move", 0);
		}

	}

	IEnumerator DeactivateBackAnim()
	{
		yield return new WaitForSeconds(0.2f);
		playerAnim.SetBool("backFall", false);
	}

	/// <summary>
	/// Scales the touch delta by frame time over touch-sample time so drags are comparable across
	/// sampling rates, e.g. a 0.02 s frame and a 0.01 s sample double it; a zero sample time gives
	/// NaN or infinity, so the factor falls back to 1.
	/// </summary>
	public static Vector2 FixTouchDelta(Touch aT)
	{
		float v = Time.deltaTime/aT.deltaTime;
		if(float.IsNaN(v) || float.IsInfinity(v))
		{
			v = 1f;
		}
		
		return aT.deltaPosition * v;
	}

	/// <summary>
	/// Advances only on frames whose input path calls it. The remaining time goes to the UI rounded
	/// to two places, e.g. after 1.234 s it shows 2.77. Past 4 s the player is back on the rock:
	/// OnRock state, rock in PlayerMovement mode, rotation, jump flag and counters reset.
	/// </summary>
	void TiltControlRound()
	{
		cuurTime += Time.deltaTime;
		UIManager.Instance.StartTimer(Math.Round(timeToBalance - cuurTime, 2));
		
		if (cuurTime > timeToBalance)
		{
			UIManager.Instance.StopTimer();
			isUnsafePoint = false;
			playerAnim.SetBool("getUp", true);
			currState = Player.PlayerState.OnRock;
			currentRockScript.cuurMovement = RockBase.Movement.PlayerMovement;
			transform.localRotation = Quaternion.identity;
			isJumped = false;
			cuurTime = 0;
			resetRightRotRock = 0;
			resetLeftRotRock = 0;
		}
	}

	/// <summary>
	/// From the second jump on, allowPrePos becomes true; the launch velocity is 5 up and 4 along
	/// world z, and the animator's move value is cleared first.
	/// </summary>
	void OnJump()
	{
		if (OnetimePos)
		{
			allowPrePos = true;
		}

		OnetimePos = true;
		allowTilt = true;
		playerAnim.SetFloat("move", 0);
		isJumped = true;
		SpillRockBombBehaviour.isBlastPlayer = false;
		playerRigidBody.velocity = new Vector3(0, 5, 4);
		
		playerAnim.SetBool("isJumped", true);
		
		OneTimeAddRockNum = false;
	}

	/// <summary>
	/// Forwards the swipe direction to the current rock.
	/// </summary>
	void OnSwipe(bool isLeftSwipe)
	{
		if (isLeftSwipe)
		{
			currentRockScript.SwipeRock(true);
		}
		else
		{
			currentRockScript.SwipeRock(false);
		}
		
		
	}

	/// <summary>
	/// While on a rock and grounded, keeps the rock following the player and feeds hMovement to the
	/// animator. With NoTilt 1 it is multiplied by 100, since button-driven values are small, e.g.
	/// 0.05 × 15 × 2 × 0.02 = 0.03 becomes 3.
	/// </summary>
	void UpdateStates()
	{
		
		if (currState == Player.PlayerState.OnRock && IsGrounded && currentRockScript != null)
		{
			
			currentRockScript.cuurMovement = RockBase.Movement.PlayerMovement;
			
			
				if (!playerAnim.GetBool("isJumped"))
				{
					Debug.Log("nothing");
					if (PlayerPrefs.GetInt("NoTilt") == 1)
					{
						playerAnim.SetFloat("move", hMovement * 100);
					}
					else
					{
						playerAnim.SetFloat("move", hMovement);
					}
				}

			}
			
		
		
	}

	/// <summary>
	/// Evaluated afresh on every read, so FixedUpdate, Update and UpdateStates each run their own
	/// physics query.
	/// </summary>
	bool IsGrounded
	{
		get
		{
			return Physics.CheckSphere(baseCheck.position, 0.2f, whatIsGround);
		}
	}
	/// <summary>
	/// Measured in screen pixels after FixTouchDelta scaling.
	/// </summary>
	float tapMaxMovement = 40f;
	float minSwipeDist = 45f;

	/// <summary>
	/// Nothing is handled once Dead. The checkpoint, snake, scorpion and Axe checks are
	/// independent, while the landing and hazard tags below form one else-if chain.
	/// </summary>
	void OnCollisionEnter(Collision other)
	{
		if (currState != Player.PlayerState.Dead)
		{
			

			// End of level: freezes the rigidbody and disables controls, adds the gems to
			// TotalGems and submits it when Google Play is connected, then advances both level
			// counters. Retagging to Untagged stops a repeated contact from counting twice.
			if (other.gameObject.tag == "checkPointers")
			{
				dangerPreCollider = other.gameObject;
					
				GetComponent<Rigidbody>().isKinematic = true;
				Globals.controlsOn = false;

				Debug.Log("LevelNumber : " + PlayerPrefs.GetInt("LevelNumber"));
			
				isGameOver = true;
				isLvlCleared = true;
				
				PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems") + collectedGems);

				if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
				{
					FloatingRocks_PlayServices.instance.submitScore(PlayerPrefs.GetInt("TotalGems"));
				}


				// Capped, so 39 becomes 40 and 40 stays 40; the same holds for SelectedLevel.
				if (PlayerPrefs.GetInt("LevelNumber") < 40)
				{
					PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber") + 1);
				}


				if (PlayerPrefs.GetInt("SelectedLevel") < 40)
				{
					PlayerPrefs.SetInt("SelectedLevel", PlayerPrefs.GetInt("SelectedLevel") + 1);	
				}

				
				

				// The first clear of a level grants 3 lifes; the per-level flag, keyed by the
				// level just played, prevents repeats.
				if (PlayerPrefs.GetInt("LevelLife" + selectedLevel) == 0)
				{

					PlayerPrefs.SetInt("lifes", PlayerPrefs.GetInt("lifes") + 3);
					PlayerPrefs.SetInt("LevelLife" + selectedLevel, 1);

				}


				
				
				if (!oneTimeLvlLoad)
				{
					oneTimeLvlLoad = true;
				}
          
				other.gameObject.tag = "Untagged";
			}

			

			if (other.gameObject.tag == "SnakeAttack")
			{
				
				// The parent is cleared before the check below, so the player is placed at the
				// stored rock x and y with z reduced by 1.
				dangerPreCollider = other.gameObject;
				transform.parent = null;
				isFallByBomb = true;

				Debug.Log(other.gameObject.transform.root.name);
				
				Vector3 newPos = other.gameObject.GetComponent<snakeCollider>().parent.transform.localPosition;
				if (gameObject.transform.parent != null)
				{
					if (gameObject.transform.parent.parent.parent.transform.localPosition.z < newPos.z)
					{
						transform.localPosition = new Vector3(PayerCurrentPos.x, PayerCurrentPos.y,
							transform.localPosition.z - 1);
					}
					else
					{
						transform.localPosition = new Vector3(PayerCurrentPos.x, PayerCurrentPos.y,
							transform.localPosition.z + 1);
					}
				}
				else
				{
					transform.localPosition = new Vector3(PayerCurrentPos.x, PayerCurrentPos.y,
						transform.localPosition.z - 1);
				}
				
				if(!isSavePopUpOneTime)
				{
				isSavePopUpOneTime = true;
				}
			}
			
			if (other.gameObject.tag == "scorpionCollider")
			{
				
				Debug.Log("scorpionAttack");
				
				// Places the player 1.7 to the left and 1 further along z from the last recorded
				// rock position.
				transform.localPosition = new Vector3(PayerCurrentPos.x-1.7f,PayerCurrentPos.y,PayerCurrentPos.z+1);
				
			}
			
			
			if (other.gameObject.tag == "Axe")
			{
				dangerPreCollider = other.gameObject;
				isFallByBomb = true;
			}

			// Landing on a JumpPoint, except while balancing, records the rock and its 1-based
			// index in SpawnedRockList (IndexOf's -1 gives 0). It shows the tutorial once for
			// level 1 and once for level 11, and parents the player to the collider so the player
			// moves with the rock.
			if (other.collider.tag.Equals("JumpPoint") && currState != Player.PlayerState.FallOnRock)
			{
				landedRock = other.gameObject;
				
				// The rock script sits two parents above the JumpPoint collider, or else on the
				// JumpPoint itself (the fallback below).
				currentRockScript = other.transform.parent.parent.GetComponent<RockBehaviour>();


				startToTap = true;

				UIManager.Instance.currentRockNumber = LevelGenerator.instance.SpawnedRockList.IndexOf(other.gameObject.transform.parent.parent.gameObject)+1;
				UIManager.Instance.RockNumber();

				if (PlayerPrefs.GetInt("Tutorial") == 0 && selectedLevel == 1)
				{
					UIManager.Instance.Tutorial();
					PlayerPrefs.SetInt("Tutorial", 1);
				}
				
				if (PlayerPrefs.GetInt("Tutorial_2") == 0 && selectedLevel == 11)
				{
					UIManager.Instance.Tutorial();
					PlayerPrefs.SetInt("Tutorial_2", 1);
				}

				dangerPreCollider = other.gameObject;
				playerAnim.SetBool("getUp", true);
				
				if (currentRockScript == null)
				{
					currentRockScript = other.transform.GetComponent<RockBehaviour>();
					transform.parent = other.collider.transform;
				}
				else
				{
					transform.parent = other.collider.transform;
				}
				currentRockScript.rockDumpAnim.SetTrigger("RockDumpAnim");

				// Snaps the rock's z onto a 4-unit grid from the previous rock; with a 1-based
				// number, index -2 is the previous entry, e.g. rock 5 at z 17.3 after rock 4 at 16
				// moves to 20.
				if (other.transform.parent.parent.localPosition.z % 4 != 0)
				{

					PreviousRckPos = LevelGenerator.instance.SpawnedRockList[UIManager.Instance.currentRockNumber - 2].gameObject.transform.localPosition.z;
					other.transform.parent.parent.localPosition = new Vector3(other.transform.parent.parent.localPosition.x, other.transform.parent.parent.localPosition.y, PreviousRckPos + 4);
				}
				currentRockScript.cuurMovement = RockBase.Movement.PlayerMovement;
				currState = Player.PlayerState.OnRock;

				playerRigidBody.velocity = Vector3.zero;

			}

			else if (other.collider.tag.Equals("UnsafePoint") && currState != Player.PlayerState.FallOnRock && !isDanger)
			{
                            
				landedRock = other.gameObject;
				UIManager.Instance.currentRockNumber = LevelGenerator.instance.SpawnedRockList.IndexOf(other.gameObject.transform.parent.parent.gameObject)+1;
				UIManager.Instance.RockNumber();
				isUnsafePoint = true;
				dangerPreCollider = other.gameObject;
				currState = Player.PlayerState.FallOnRock;
                                
				currentRockScript = other.transform.parent.parent.GetComponent<RockBehaviour>();
				
				if (currentRockScript == null)
				{
					currentRockScript = other.transform.GetComponent<RockBehaviour>();
					transform.parent = other.collider.transform;
				}
				else
				{
					transform.parent = other.collider.transform;
				}
				
				
				if (other.transform.parent.parent.localPosition.z % 4 != 0)
				{
                                
					PreviousRckPos = LevelGenerator.instance.SpawnedRockList[UIManager.Instance.currentRockNumber-2].gameObject.transform.localPosition.z;
					other.transform.parent.parent.localPosition = new Vector3(other.transform.parent.parent.localPosition.x, other.transform.parent.parent.localPosition.y, PreviousRckPos + 4);
				}
				
				
				if(allowPrePos)
				{
					allowPrePos = false;
				}
				
                                
				currentRockScript.cuurMovement = RockBase.Movement.RotateZ;

                                
				centerPoint = currentRockScript.transform.GetChild(0).FindChild("Safe").GetComponent<MeshCollider>().transform.localPosition;
                                
				centerPoint.y += 0.1f;
                                
				useAccelerometer = true;
                                
				isFalling = true;
                                
				playerAnim.SetBool("onRockFall", true);
                                
				transform.localPosition = centerPoint;
			}
			else if (other.collider.tag.Equals("BackDeadZone") && currState != Player.PlayerState.FallOnRock && !isDanger)
			{
				landedRock = other.gameObject;
				UIManager.Instance.currentRockNumber = LevelGenerator.instance.SpawnedRockList.IndexOf(other.gameObject.transform.parent.parent.gameObject)+1;
				UIManager.Instance.RockNumber();
				isDanger = true;
				other.transform.parent.parent.GetComponent<Rigidbody>().isKinematic = false;
				transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z - 1);

				dangerPreCollider = other.gameObject;

				dangerPreCollider.GetComponent<MeshCollider>().enabled = false;
				isfallback = true;
			}
            
			else if (other.collider.tag == "Danger")
			{
              
				dangerPreCollider = other.gameObject;
				if (!isSavePopUpOneTime)
				{
					isSavePopUpOneTime = true;
				}
				RequestForSave();
               
			}else if (other.collider.tag == "ObastacleHit")
			{
				isfallback = true;
				
				if(other.gameObject.name=="WallRock1(Clone)"){
				
				}else if(other.gameObject.name=="SpillRocks_Animation_02(Clone)"){
				other.gameObject.GetComponent<BoxCollider>().size = new Vector3(5f,4.5f,3.17f);

				}
				StartCoroutine(resetWallRockCollider(other.gameObject));
				playerAnim.SetBool("backFall", true);
				IngameSoundManager.instance.WallRockHitSound();
				isHitWall = true;

			}else if (other.collider.tag == "FireBurned")
			{
				
				dangerPreCollider = other.gameObject;
				isfallback = true;
				playerAnim.SetBool("backFall", true);
				Debug.Log("Fire Burned");
				isHitWall = true;
				Globals.controlsOn = true;

			}
	                   
		}
	}

	


	/// <summary>
	/// Restores the default collider sizes for the two wall objects, chosen by clone name.
	/// </summary>
	IEnumerator resetWallRockCollider(GameObject wallcollider)
	{
		yield return new WaitForSeconds(.5f);
		if(wallcollider.gameObject.name=="WallRock1(Clone)"){
			wallcollider.gameObject.GetComponent<BoxCollider>().size = new Vector3(2f,1.7f,2f);
		}else if(wallcollider.gameObject.name=="SpillRocks_Animation_02(Clone)"){
			wallcollider.gameObject.GetComponent<BoxCollider>().size = new Vector3(2.5f,4.5f,3.17f);
		}
	}

	
	IEnumerator resetsnakeCollider(GameObject coll)
	{
		yield return new WaitForSeconds(.1f);
		coll.GetComponent<SphereCollider>().radius = 0.5f;
	}

	IEnumerator DelayFallAnimation()
	{
		yield return new WaitForSeconds(0.7f);
		playerAnim.SetBool("backFall", true);
	}

	/// <summary>
	/// Disables controls and the collider, then FallDown switches to the fall camera and marks the
	/// player Dead.
	/// </summary>
	public void Dead()
	{
		SetControls(false);
		hMovement = 0f;
		playerAnim.SetBool("backFall", true);
		GetComponent<Collider>().enabled = false;
		StartCoroutine(FallDown());
	}


	public void resetControlls(){
                                transform.parent = null;
	}

	IEnumerator ResetPayerPos()
	{
		yield return new WaitForSeconds(0.166f);
		playerAnim.SetBool("getUp", true);
		isfallback = false;
         
	}

	/// <summary>
	/// Turns a fall into getUp, clears isfallback after 0.166 s if it was set, plays the falling
	/// sound when Play_Sound is 0, stops movement and opens the UI save prompt.
	/// </summary>
	public void RequestForSave()
	{

		if (dangerPreCollider.name == "SnakeColSphere" || dangerPreCollider.name == "WallRock1(Clone)")
		{
			
		}
		
		playerAnim.SetBool("backFall", false);
		playerAnim.SetBool("getUp", true);
		
		if (isfallback)
		{
			StartCoroutine(ResetPayerPos());
		}
		
		if (PlayerPrefs.GetInt("Play_Sound") == 0)
		{
			IngameSoundManager.instance.PlayerFallingSound();
		}

		
		hMovement = 0f;
		UIManager.Instance.saveMe();
		isHitWall = false;
	}



	/// <summary>
	/// Undoes balancing and falling. If unparented, the player goes 0.7 above and 6 before the
	/// landed rock (two parents up); if parented, to (0, 0.8, 0) on the collider. The danger flags
	/// are cleared last so hazards register again.
	/// </summary>
	public void SavedPlayer()
	{
		resetRightRotRock = 0;
		resetLeftRotRock =0;
		GemsCollectLabel.text = string.Empty+collectedGems;
		isUnsafePoint = false;
		GetComponent<Collider>().enabled = true;
		UIManager.Instance.StopTimer();
		playerAnim.SetBool("onRockFall", false);
		playerAnim.SetBool("getUp", true);
		currState = Player.PlayerState.OnRock;
		currentRockScript.cuurMovement = RockBase.Movement.PlayerMovement;
		transform.localRotation = Quaternion.identity;
		isJumped = false;
		cuurTime = 0;
		onetimeBlast = false;

		SetControls(true);
		transform.GetComponent<Collider>().enabled = true;

		if (transform.parent != null)
		{

			// Three parents up from the player, the rock is taken out of RotateZ mode.
			if (transform.parent.parent.parent.gameObject.GetComponent<RockBehaviour>().cuurMovement == RockBase.Movement.RotateZ)
			{
				transform.parent.parent.parent.gameObject.GetComponent<RockBehaviour>().cuurMovement = RockBase.Movement.PlayerMovement; 
			}

		}

		playerAnim.SetFloat("move", hMovement);

		if (transform.parent == null)
		{
			transform.localPosition = new Vector3(landedRock.transform.parent.parent.localPosition.x, landedRock.transform.parent.parent.localPosition.y + .7f, landedRock.transform.parent.parent.localPosition.z - 6);
		}
		else
		{
			transform.localPosition = new Vector3(0, .8f, 0);
		}

		isSavePopUpOneTime = false;
		isDanger = false;
	}

	/// <summary>
	/// A Catcher trigger opens the save prompt. A Gem adds 10, starts its animation, shows the
	/// parent's first child and destroys it after 0.5 s, and destroys the gem after 1 s.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.GetComponent<Collider>().tag.Equals("Catcher")	&& currState != Player.PlayerState.Dead)
		{

			RequestForSave();

			if (!isSavePopUpOneTime)
			{
				isSavePopUpOneTime = true;
			}
		}


		if (other.gameObject.tag == "Gem")
		{
			IngameSoundManager.instance.GemCollectionSound();
			
			collectedGems += 10;
			GemsCollectLabel.text = string.Empty + collectedGems;
			
			other.gameObject.GetComponent<Animator>().SetBool("MoveGem", true);
			other.gameObject.transform.parent.GetChild(0).gameObject.SetActive(true);
			
			Destroy(other.gameObject.transform.parent.GetChild(0).gameObject, 0.5f);
			Destroy(other.gameObject, 1f);
		}

		if (other.gameObject.tag == "ObastacleHit")
		{
			Debug.Log("wall rocking");
		}
	}


	void OnCollisionExit(Collision other)
	{
		if (currState == Player.PlayerState.FallOnRock && currState == Player.PlayerState.Dead)
		{
			
		}
	}
	IEnumerator FallDown()
	{

		if (PlayerPrefs.GetInt("Play_Sound") == 0)
		{
			soundManager.PlayFallDown();
		}

		SetControls(false);
		// Moves the fall camera to the player's world z and raises its depth to 2 so it draws over
		// lower-depth cameras.
		fallCam.enabled = true;
		fallCam.transform.position = new Vector3(fallCam.transform.position.x, fallCam.transform.position.y, transform.position.z);
		fallCam.depth = 2;
		// Dead makes Update keep the rotation upright and OnCollisionEnter ignore contacts.
		currState = Player.PlayerState.Dead;
		
		yield return new WaitForSeconds(0.15f);
	
		yield return new WaitForSeconds(1);
		
	}

	private void OnGUI()
	{

		// The buttons appear only with NoTilt 1, during active play, and after the first JumpPoint
		// landing has set startToTap.
		if (PlayerPrefs.GetInt("NoTilt") == 1 && Globals.controlsOn && !UIManager.Instance.isLvlCleared && startToTap && !UIManager.Instance.isLvlFailed && !UIManager.Instance.isSaveme && !UIManager.Instance.isPaused)
		{

				
				LeftTiltTexture.SetActive(true);
				RightTiltTexture.SetActive(true);
				
				
				if (GUI.RepeatButton(leftButArea, string.Empty, string.Empty))
				{
					// Left steps are -0.03, and -0.02 while balancing; right steps are +0.05 and
					// +0.01, so the two directions build up at different rates.
					tiltValue -= .03f;
					resetRightRotRock = 0;
					if (currState == Player.PlayerState.FallOnRock)
					{
						resetLeftRotRock -= .02f;
						hMovement = resetLeftRotRock * accelerationValue * 6 * Time.deltaTime;
						OnMove(hMovement);
						TiltControlRound();
					}
					else
					{
						hMovement = tiltValue * accelerationValue * 2 * Time.deltaTime;
					}
					buttonDown = true;
					
				}
				else if (buttonDown && GUIUtility.hotControl == 0)
				{
					tiltValue = 0;
					hMovement = 0;
					buttonDown = false;
				}
				
				
				
				if (GUI.RepeatButton(RightButArea, string.Empty, string.Empty))
				{
					tiltValue += .05f;
					resetLeftRotRock = 0;
					if (currState == Player.PlayerState.FallOnRock)
					{
						resetRightRotRock += .01f;
						
						hMovement = resetRightRotRock * accelerationValue * 6 * Time.deltaTime;
						OnMove(hMovement);
						TiltControlRound();
						
					}
					else
					{
						hMovement = tiltValue * accelerationValue * 2 * Time.deltaTime;
					}
					buttonDown = true;
				}
				
		}
		else
		{
			// Outside button mode, both tilt textures are hidden every GUI call.
			LeftTiltTexture.SetActive(false);
			RightTiltTexture.SetActive(false);
		}

	}


}
