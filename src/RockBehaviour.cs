/*
 * Moves a rock each frame according to its cuurMovement mode: bouncing between bounds, moving
 * along diagonals, looping a rectangle, circling, tilting, easing to a swipe target, or following
 * the player's horizontal input. The move events from PlayerController and PlayerMovement are
 * subscribed while the rock is enabled. MoveRock then shifts or tilts the rock, but only in the
 * PlayerMovement and RotateZ modes. A collision with the Player tag parents the player to the rock
 * so it rides along, and leaving the rock sets the mode to None.
 */
using UnityEngine;

public class RockBehaviour : RockBase {
	//region which rock should travel
	[SerializeField] public float minX, maxX, minZ, maxZ;

	private Vector3 initialPos; 

	// bools to set whether we change or continue above directions
	[SerializeField]public bool moveRight, moveBack, stopLeftRight, stopBackForward;
	float timer;
	[SerializeField]private GameObject player;
	[HideInInspector] public Animator rockAnim;
	public bool isRockSet;
	private int levelNumber;
	private int fireTimer1;
	private int fireTimer2;
	private int selectedlevel;
	public GameObject fireParticle1;
	public GameObject fireParticle2;
	public Animator rockDumpAnim;
	public Animator safeRockAnim;
	// these values are for rotation
	[SerializeField] private float m_radius = 1f;
	[SerializeField] public float m_period = 10f;
	private Vector3 m_centerPosition;
	private float m_degrees;
	public int randSpeedType;
	bool OneTimeSetPosX,OneTimeSetPosY;
	private Direction rotateDirection;
	float xValue;
	private Vector3 swipeLocation;
	/// <summary>
	/// Both static events feed MoveRock, so every enabled rock receives each move amount; removing
	/// the handler in OnDisable means a disabled or destroyed rock is no longer called.
	/// </summary>
	void OnEnable() { PlayerController.OnMove += MoveRock; PlayerMovement.OnMove += MoveRock; }
	void OnDisable() { PlayerController.OnMove -= MoveRock; PlayerMovement.OnMove -= MoveRock; }

	// Use this for initialization
	void Start () 
	{
		// The circle center is captured once in world space, so Circle orbits around where the
		// rock stood at start.
		m_centerPosition = transform.position;
		initialPos = transform.localPosition;
		// The inspector bounds are offsets from the starting local position: a minX of -2 with a
		// starting x of 5 becomes an absolute bound of 3.
		minX = initialPos.x + minX;
		minZ = initialPos.z + minZ;
		maxX = initialPos.x + maxX;
		maxZ = initialPos.z + maxZ;

		levelNumber = PlayerPrefs.GetInt ("LevelNumber");
		selectedlevel = PlayerPrefs.GetInt ("SelectedLevel");
		// At this point speed is always the Easy value of 2, whatever levels were read from
		// PlayerPrefs just above.
		SetSpeed (Globals.Level.Easy);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (cuurMovement == RockBase.Movement.RotateZ) {
			// For the listed selected-level numbers, a tilting rock resets the seconds counter on
			// the shared SnakeBahaviour instance every frame.
			if (selectedlevel >= 14 && selectedlevel <= 16 || selectedlevel == 28 || selectedlevel == 31 || selectedlevel == 33 || selectedlevel == 35 || selectedlevel == 38 || selectedlevel == 40) {
				SnakeBahaviour.instance.seconds = 0;
			}
		}
		// A rock tagged FireBurned is forced into LoopingSquare every frame, overriding any mode
		// set elsewhere.
		if (gameObject.tag=="FireBurned") {
			cuurMovement = RockBase.Movement.LoopingSquare;
		}
		UpdateMovement();
	}

	public override void UpdateMovement ()
	{
		switch (cuurMovement) {
		case RockBase.Movement.MoveX:
			
			// Direction flips only beyond a bound and is kept in between, so a rock inside the
			// range with moveRight false keeps moving left until x drops below minX.
			if (transform.position.x > maxX) {
				moveRight = false;
			} else if (transform.position.x < minX) {
				moveRight = true;
			}

			if (moveRight) {
				transform.Translate (Vector3.right * Time.deltaTime * Speed);
			} else {
				transform.Translate (Vector3.left * Time.deltaTime * Speed);
			}
			break;
		case RockBase.Movement.MoveZ:
			
			// Here moveBack true means moving along the rock's forward axis, which is the opposite
			// of its meaning in LoopingSquare.
			if (transform.localPosition.z > maxZ) {
				moveBack = false;
			} else if (transform.localPosition.z < minZ) {
				moveBack = true;
			}

			if (moveBack) {
				transform.Translate (Vector3.forward * Time.deltaTime * Speed);
			} else {
				transform.Translate (Vector3.back * Time.deltaTime * Speed);
			}
			break;
		case RockBase.Movement.RandomXZ:
			
			// RandomXZ ignores the inspector bounds and uses fixed world limits, x from -4 to 3
			// and z from 0 to 6, inverting a direction on each frame the rock is past a limit.
			if (transform.position.x > 3f) {
				moveRight = !moveRight;
			} else if (transform.position.x < -4f) {
				moveRight = !moveRight;
			}

			if (moveRight) {
				transform.Translate (Vector3.right * Time.deltaTime * Speed);
			} else {
				transform.Translate (Vector3.left * Time.deltaTime * Speed);
			}

			if (transform.position.z > 6f) {
				moveBack = !moveBack;
			} else if (transform.position.z < 0f) {
				moveBack = !moveBack;
			}

			if (moveBack) {
				transform.Translate (Vector3.forward * Time.deltaTime * Speed);
			} else {
				transform.Translate (Vector3.back * Time.deltaTime * Speed);
			}
			break;
		case RockBase.Movement.PlayerMovement:
			// While the player steers, the rock is held upright and its position changes through
			// MoveRock.
			transform.rotation = Quaternion.identity;

			break;
		case RockBase.Movement.DiagonalLeft:

			// The rock reverses only when both coordinates are past opposite corners at once; with
			// moveBack true at speed 2 and a 0.02 s frame, x grows by 0.04 and z shrinks by 0.04.
			if ((transform.localPosition.x > maxX) && (transform.localPosition.z < minZ)) {
				moveBack = false;
			}
			else if ((transform.localPosition.x < minX) && (transform.localPosition.z > maxZ)) {
				moveBack = true;
			}

			if (moveBack) {
                transform.localPosition = new Vector3(transform.localPosition.x + Speed * Time.deltaTime, transform.localPosition.y, transform.localPosition.z - Speed * Time.deltaTime);
			} else {
                transform.localPosition = new Vector3(transform.localPosition.x - Speed * Time.deltaTime, transform.localPosition.y, transform.localPosition.z + Speed * Time.deltaTime);
			}

			break;
		case RockBase.Movement.DiagonalRight:
			// Both coordinates move together, and the rock reverses only when both are below their
			// minimums or both above their maximums.
			if ((transform.localPosition.x < minX) && (transform.localPosition.z < minZ)) {
				moveBack = false;
			}
			else if ((transform.localPosition.x > maxX) && (transform.localPosition.z > maxZ)) {
				moveBack = true;
			}

			if (moveBack) {				
                transform.localPosition = new Vector3(transform.localPosition.x - Speed * Time.deltaTime, transform.localPosition.y,transform.localPosition.z - Speed * Time.deltaTime);
			} else {
                transform.localPosition = new Vector3(transform.localPosition.x + Speed * Time.deltaTime, transform.localPosition.y,transform.localPosition.z + Speed *Time.deltaTime);
			}

			break;
		case RockBase.Movement.LoopingSquare:

			// Each corner check picks the next leg: stopBackForward means moving along x and
			// stopLeftRight means moving along z. Starting from the back edge, the rock goes left,
			// then forward, then right, then back.
			if ((transform.localPosition.z < minZ) && moveBack) {
				stopBackForward = true;
				moveRight = false;
				stopLeftRight = false;
			}

			if ((transform.localPosition.x < minX) && !moveRight) {
				stopLeftRight = true;
				moveBack = false;
				stopBackForward = false;
			}
			if ((transform.localPosition.z > maxZ) && !moveBack) {
				stopBackForward = true;
				moveRight = true;
				stopLeftRight = false;
			}

			if ((transform.localPosition.x > maxX) && moveRight) {
				stopLeftRight = true;
				moveBack = true;
				stopBackForward = false;
			}

			if (stopLeftRight == true) {
				if (moveBack) {
					transform.Translate (Vector3.back * Time.deltaTime * Speed);
				} else if (!moveBack) {
					transform.Translate (Vector3.forward * Time.deltaTime * Speed);
				}
			} else if (stopBackForward == true) {
				if (moveRight) {
					transform.Translate (Vector3.right * Time.deltaTime * Speed);
				} else if (!moveRight) {
					transform.Translate (Vector3.left * Time.deltaTime * Speed);
				}
			}

			break;

		case RockBase.Movement.RotateZ:
			
			// The rock tilts 30 degrees per second about z, SetRotateDirection picks the sign, and
			// MoveRock adds the player's input on top.
			SetRotateDirection ();
			if (rotateDirection == Direction.left) {
				transform.Rotate (Vector3.forward * 30f * Time.deltaTime);
			} else {
				transform.Rotate (Vector3.forward * -30f * Time.deltaTime);
			}

					
			break;
		case RockBase.Movement.None:
			
			break;
		case RockBase.Movement.CosineWaveLeft:
			
			// The world position is set directly from time: x ping-pongs between 0 and 4, z
			// between 0 and 1.5, and y stays at 0.
			transform.position = new Vector3 (Mathf.PingPong (Time.time, 4f), 0, Mathf.PingPong (Time.time, 1.5f));
		
			break;
		case RockBase.Movement.CosineWaveRight:
		
			break;
		case RockBase.Movement.Swipe:
			
			// Each frame covers 0.3 × deltaTime of the remaining distance, so the rock slows as it
			// nears the target, and this case leaves the mode unchanged on arrival.
			transform.localPosition = Vector3.Lerp (transform.localPosition, swipeLocation, 0.3f * Time.deltaTime);
			break;
		case RockBase.Movement.Circle:
			

			// Degrees per second
			float degreesPerSecond = 360.0f / m_period;
			// Repeat keeps the angle in [0, 360); with m_period 10 the rock gains 36 degrees per
			// second and completes one circle of radius m_radius every 10 seconds.
			m_degrees = Mathf.Repeat(m_degrees + Time.deltaTime * degreesPerSecond, 360.0f);

			// Calculate a position on the circle
			float radians = m_degrees * Mathf.Deg2Rad;
			Vector3 position = new Vector3(m_radius * Mathf.Cos(radians), 0f, m_radius * Mathf.Sin(radians));
			transform.position = m_centerPosition + position;

			break;
		default:
			
			break;
		}
	}

	void SetRotateDirection ()
	{
		// rotateDirection starts as left. A z angle in (0, 1] selects left and any angle above 180
		// selects right; any other angle keeps the previous direction.
		if (transform.eulerAngles.z > 0) {
			if (transform.eulerAngles.z < 180) {
				if (transform.eulerAngles.z <= 1) {
					rotateDirection = Direction.left;
				}
			}
		}
		if (transform.eulerAngles.z > 180) {
			if (transform.eulerAngles.z >= 179.5) {
				rotateDirection = Direction.right;
			}
		}
	}

	void MoveRock (float amount)
	{
		// Input moves the rock 3 units per second per unit of input before x is clamped to -7..7,
		// so an input of 1 over a 0.02 s frame shifts it 0.06.
		if (cuurMovement == RockBase.Movement.PlayerMovement) {
			transform.Translate (Vector3.right * amount * Time.deltaTime * 3);
			xValue = Mathf.Clamp (transform.position.x, -7f, 7f);
			transform.position = new Vector3 (xValue, transform.position.y, transform.position.z);
		} else if (cuurMovement == RockBase.Movement.RotateZ) {
			// In tilt mode, input rotates the rock about -z at 5 degrees per second per unit of
			// input.
			transform.Rotate (Vector3.back * amount * 5 * Time.deltaTime);
		}
	}

	public void SwipeRock (bool isLeft)
	{
		// A swipe targets 2 units left or right of the current local position. The check reads the
		// previous target's x, so further swipes that way are refused once it passes -6 or 6.
		if (isLeft && swipeLocation.x > -6) {
			swipeLocation = new Vector3 (transform.localPosition.x - 2, transform.localPosition.y, transform.localPosition.z);
			cuurMovement = RockBase.Movement.Swipe;
		} else if (!isLeft && swipeLocation.x < 6) {
			swipeLocation = new Vector3 (transform.localPosition.x + 2, transform.localPosition.y, transform.localPosition.z);
			cuurMovement = RockBase.Movement.Swipe;
		}

	}

	void OnCollisionEnter (Collision other)
	{
		
		// Parenting makes the player ride every translation and rotation the rock applies until
		// OnCollisionExit clears it.
		if (other.transform.tag.Equals ("Player")) {
			other.transform.parent = this.transform;
			Debug.Log ("player rock1");
			player = other.transform.gameObject;
		}


		if (other.gameObject.tag == "RockDestroyer") {
		}
		
	}

	void OnTriggerEnter (Collider other)
	{
		// Destroying the rock also runs OnDisable, which detaches MoveRock from both events.
		if (other.gameObject.tag == "RockDestroyer") {
			Debug.Log ("trigger enter");
			Destroy (this.gameObject);
		}

		if (other.transform.tag.Equals ("Player")) {
			
		}
	}

	void OnCollisionExit (Collision other)
	{
		if (other.transform.tag.Equals ("Player")) {
			// The rock stays still in None until something sets a new mode.
			other.transform.parent = null;
			cuurMovement = RockBase.Movement.None;
			player = null;
		}



	}

	public void LerpRockToPosition ()
	{
		// Each call covers 0.5 × deltaTime of the way back to the starting local position, so it
		// has to be called repeatedly; only x within 0.1 of the start counts as arrived.
		transform.localPosition = Vector3.Lerp (transform.localPosition, initialPos, 0.5f * Time.deltaTime);
		if (transform.localPosition.x >= initialPos.x - 0.1f && transform.localPosition.x <= initialPos.x + 0.1f) {
			isRockSet = true;
		}
	}

	private enum Direction
	{
		left,
		right
	}
}
