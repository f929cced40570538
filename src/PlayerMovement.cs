using UnityEngine;
using System.Collections;

/// <summary>
/// Drives the player each frame: raycasts ahead for jump points, pulls him toward the landing spot
/// while airborne, runs the balance timer on unsafe landings and starts the fall sequence in dead
/// zones.
/// </summary>
public class PlayerMovement : Player
{

	/* A refrence to a delegate that should call a method. Any class subscribing to our event will have thier attached method called
	whenever our players emits the event */
	public delegate void Move(float amount);
	/// <summary>
	/// Raised every grounded frame that has a rock under the player, with the horizontal input; it
	/// is invoked without a null check, so at least one subscriber must exist by then.
	/// </summary>
	public static event Move OnMove;
	public float turnSmoothing = 15f;     
	public float speedDampTime = 0.1f;    
	public float moveSpeed;
	public float maxZDist;
	[SerializeField] private Transform baseCheck;
	public bool grounded;
	[SerializeField]private LayerMask whatIsGround;
	Animator anim;                          // Reference to the animator component.
	private RaycastHit hit;
	private float rayDistance=8f;
	private bool isJumped;
	private Vector3 rayPos;
	private Animator playerAnim;
	private Player.PlayerState currState;
	public RockBehaviour currentRockScript;
	private float h, v;

	/* get distance is the distance from the player and the jumping point,
	target pos is the point the player moves towards while jumping*/
	private float getDistance;
	private Vector3 targetPos;

	public float jumpPower;

	/*distance from spotpoint ( a point we would set in unity editor ),
	 time to balance is the time player will be allowed to balance on rock before falling
	 current time is the time player is balancing*/
	public float distanceFromRock; 
	public float timeToBalance;
	private float cuurTime;

	[SerializeField]private Transform flashPrefab;
	[SerializeField]private Camera fallCam;
	[SerializeField]UIManager uiScript;
	[SerializeField]SoundsManager soundManager;
	public bool constantJump;

	/// <summary>
	/// The tag lookup throws if no object tagged SoundManager exists in the scene.
	/// </summary>
	private void Awake ()
	{
		playerAnim = GetComponent <Animator> ();
		currState = Player.PlayerState.Idle;
		soundManager = GameObject.FindGameObjectWithTag ("SoundManager").GetComponent<SoundsManager> ();
	
	}
	void Start ()
	{
		// Negative depth keeps the fall camera behind the main view until FallDown raises it to 2.
		fallCam.depth = -1f;
	}

	/// <summary>
	/// Axes are sampled here but consumed in Update, so Update uses the value from the latest
	/// physics step.
	/// </summary>
	void FixedUpdate ()
	{
		if (Globals.controlsOn) {
			h = Input.GetAxis ("Horizontal");
			v = Input.GetAxis ("Vertical");
		}
	}

	void Update ()
	{
		if (Globals.controlsOn) {
			/* raydistance is how ahed the player will check for interactable obstacle,
			on collinding with interactable object, distance and some other values are assigned accordingly*/
			rayPos = new Vector3 (transform.position.x, transform.position.y + 0.7f, transform.position.z);
			Debug.DrawRay (rayPos, Vector3.forward * rayDistance, Color.red);

			// The ray starts 0.7 units above the feet and is cast along world forward, not the
			// player's facing, so rotating the player does not change what it finds.
			if (Physics.Raycast (rayPos, Vector3.forward, out hit, rayDistance)) {
				if (currState != Player.PlayerState.Dead) {
					if (hit.collider.tag.Equals ("JumpPoint")) {
						getDistance = hit.distance;
						distanceFromRock = getDistance;
						isJumped = true;
						if (constantJump) {
							// Subtracting 0.7 puts the target back at foot height; the
							// non-constant jump also lands 1 unit short of the hit point in z.
							targetPos = new Vector3 (hit.point.x, hit.point.y - 0.7f, hit.point.z);
						} else {
							targetPos = new Vector3 (hit.point.x, hit.point.y - 0.7f, hit.point.z - 1f);
						}
					}
				}
			}
			if (IsGrounded) {
				isJumped = false;
				grounded = true;
				// The timer only grows while grounded and is reset to zero on every airborne
				// frame, so each landing starts the balance count afresh.
				cuurTime += Time.deltaTime; 
				if (cuurTime > timeToBalance) {
					rayDistance = 8f;
				}
				// if player is standing on a rock.....
				if (currentRockScript != null) {
					/*....and player is currently on rock, then he will move with according to base Script that default move method also executes
					accordingly to that base script*/
					if (currState == Player.PlayerState.OnRock) {
						playerAnim.SetFloat ("move", h);
					} else if (currState == Player.PlayerState.FallOnRock) {
						//else if player is on the verge of falling, he will be allowed to balance himslef on rock for specified time

						if (cuurTime > timeToBalance) {
							playerAnim.SetBool ("getUp", true);
							currState = Player.PlayerState.OnRock;
							// Handing the rock back to player steering ends the RotateZ tilt
							// started by the unsafe landing.
							currentRockScript.cuurMovement = RockBase.Movement.PlayerMovement;
							rayDistance = 8f;
							uiScript.TurnOffArrowHelp ();
						}
					}

					OnMove (h);
				}
			} else {
				cuurTime = 0f;
				grounded = false;
				if (isJumped) {
					// Lerp factor of deltaTime times 10 closes about a sixth of the gap per frame
					// at 60 fps, easing the player toward the landing point.
					transform.position = Vector3.Lerp (transform.position, targetPos, Time.deltaTime * 10f);
					// While airborne the ray shrinks to 1 unit so a new jump point is not picked
					// up mid-flight; it returns to 8 after landing.
					rayDistance = 1f;
				}
			}
			//jump when space is pressed
			if (Input.GetKeyDown (KeyCode.Space) && grounded) {
				// ... jump!
				playerAnim.SetBool ("isJumped", true);
				ApplyJump ();
				// Runs after the jump is applied, so constantJump takes effect on the next jump
				// point the ray hits, not this one.
				StartLerping ();
			}
			
			if (playerAnim) {
				// One-shot triggers are cleared once the animator starts a transition, so each
				// flag fires a single state change.
				if (playerAnim.IsInTransition (0)) {
					playerAnim.SetBool ("isJumped", false);
					playerAnim.SetBool ("onRockFall", false);
					playerAnim.SetBool ("leftFall", false);
					playerAnim.SetBool ("rightFall", false);
					playerAnim.SetBool ("backFall", false);
					playerAnim.SetBool ("getUp", false);
				}
			}
		}
	}

	void StartLerping ()
	{
		// The threshold is drawn fresh on each jump, so distances between 3.5 and 4 go either way.
		if (distanceFromRock < Random.Range (3.5f, 4f)) {
			constantJump = true;
		} else {
			constantJump = false;
		}
	}

	void ApplyJump ()
	{
		GetComponent<Rigidbody> ().AddForce (transform.up * 240f, ForceMode.Impulse);
	}
	// property which cheks if player is grounded
	bool IsGrounded
	{
		get {
			// A 0.1-radius sphere at baseCheck against the ground mask; baseCheck must sit at the
			// feet or the player never counts as grounded.
			return Physics.CheckSphere (baseCheck.position, 0.1f, whatIsGround);
		}
	}

	void MovementManagement (float horizontal, float vertical)
	{
		if (vertical != 0) {

			transform.Translate (Vector3.forward * vertical * moveSpeed * Time.deltaTime);

		} else if (horizontal != 0) {

		}
	}

	//either player collides with a rock which falls off, or enters trigger to collect diamonds
	void OnTriggerEnter (Collider other)
	{
		// Every trigger must have a parent carrying RockBehaviour, including diamonds, or the
		// final branch dereferences null.
		currentRockScript = other.transform.parent.GetComponent<RockBehaviour> ();
		if (other.GetComponent<Collider> ().tag.Equals ("UnsafePoint")) {
			playerAnim.SetBool ("onRockFall", true);
			currState = Player.PlayerState.FallOnRock;
			currentRockScript.cuurMovement = RockBase.Movement.RotateZ;
			uiScript.RightHelp ();
		} else if (other.GetComponent<Collider> ().tag.Equals ("BackDeadZone")) {

			playerAnim.SetBool ("backFall", true);
			// Turning off kinematic hands the rock to physics so it drops along with the player.
			other.transform.parent.GetComponent<Rigidbody> ().isKinematic = false;
			StartCoroutine (FallDown ());

		} else if (other.GetComponent<Collider> ().tag.Equals ("RightDeadZone")) {

			playerAnim.SetBool ("rightFall", true);
			other.transform.parent.GetComponent<Rigidbody> ().isKinematic = false;
			StartCoroutine (FallDown ());

		} else if (other.GetComponent<Collider> ().tag.Equals ("LeftDeadZone")) {

			playerAnim.SetBool ("leftFall", true);
			other.transform.parent.GetComponent<Rigidbody> ().isKinematic = false;
			StartCoroutine (FallDown ());

		} else if (other.GetComponent<Collider> ().tag.Equals ("FrontDeadZone")) {
			playerAnim.SetBool ("frontFall", true);
			other.transform.parent.GetComponent<Rigidbody> ().isKinematic = false;
			StartCoroutine (FallDown ());
		} else if (other.GetComponent<Collider> ().tag.Equals ("Diamond")) {
			Instantiate (flashPrefab, other.transform.position, Quaternion.identity);
			other.gameObject.SetActive (false);
			Globals.diamondCount++;
			UIManager.UpdateDiamonds ();
		} else {
			// A rock set to None keeps that state; others switch to player steering.
			if (currentRockScript.cuurMovement != RockBase.Movement.None) {
				currentRockScript.cuurMovement = RockBase.Movement.PlayerMovement;
				currState = Player.PlayerState.OnRock;
			}
		}
	}

	IEnumerator FallDown ()
	{
		if (PlayerPrefs.GetInt ("Play_Sound") == 0) {
			soundManager.PlayFallDown ();
		}
		Globals.controlsOn = false;
		// Only z follows the player, so the fall camera keeps its framing height and side offset.
		fallCam.transform.position = new Vector3 (fallCam.transform.position.x, fallCam.transform.position.y, transform.position.z);
		fallCam.depth = 2f;
		currState = Player.PlayerState.Dead;
		// Slow motion for the fall; timeScale is left at 0.5 when the coroutine ends and is never
		// restored here.
		Time.timeScale = 0.4f;
		yield return new WaitForSeconds (0.25f);
		Time.timeScale = 0.5f;
		// Making the player collider a trigger lets him drop through the rocks.
		GetComponent<Collider> ().isTrigger = true;
		
		yield return new WaitForSeconds (1f);
		GameManager.isGameOver = true;
	}
}
