/*
 * Makes an enemy attack when the player has been on the ground without falling or jumping for a
 * random 1.5 to 3.5 seconds. Update adds frame time to seconds while the player is in that state
 * and clears it otherwise. At the threshold it plays a sound and sets the "attack" animator bool.
 * The Attack coroutine clears seconds two seconds later, so the attack stops and the wait begins
 * again. startCollider and endCollider switch the damaging collider on and off.
 */
using UnityEngine;
using System.Collections;

public class ScorpionController : MonoBehaviour {

  private Animator scorpionAnim;
  private bool isPlayIdle;
  private int AttackTimer;

  public float AttachTimer;
  public float seconds;
  public GameObject enemyCollider;
  public AudioSource scorpionAttackSound;
  /// <summary>
  /// Chosen once in Start, so each enemy keeps the same delay for its lifetime.
  /// </summary>
  private float randomSeconds;
	
	void Start ()
  {
    scorpionAnim = GetComponent<Animator>();
    randomSeconds = Random.Range(1.5f, 3.5f);
 	}

  IEnumerator Attack()
  {
    yield return new WaitForSeconds(2);
    seconds = 0;
  }

  void Update()
  {
    // Any moving rock under this enemy is forced to move along X; a rock with None stays still.
    if (transform.gameObject.transform.GetComponent<RockBehaviour>().cuurMovement != RockBase.Movement.None)
    {
      transform.gameObject.transform.GetComponent<RockBehaviour>().cuurMovement = RockBase.Movement.MoveX;
    }

    if (PlayerController.instance.transform.localPosition.y >= 0 && PlayerController.instance.playerAnim.GetBool("onRockFall") == false && PlayerController.instance.playerAnim.GetBool("backFall") == false && PlayerController.instance.playerAnim.GetBool("isJumped") == false)
    {
      AttachTimer = Time.deltaTime;
      // deltaTime is always far below 60, so the modulo leaves it unchanged. At 60 fps, seconds
      // reaches 2.0 after about 120 frames.
      seconds += AttachTimer % 60;
    }
    else
    {
      AttachTimer = 0;
      seconds = 0;
    }
    
    if (seconds >= randomSeconds && PlayerController.instance.playerAnim.GetBool("onRockFall") == false && PlayerController.instance.playerAnim.GetBool("backFall") == false && PlayerController.instance.playerAnim.GetBool("isJumped") == false)
   {
     if(PlayerController.instance.transform.localPosition.y >= 0)
      {
        if(PlayerPrefs.GetInt("Play_Sound") == 0 && !scorpionAttackSound.isPlaying)
        {
          scorpionAttackSound.Play();
        }
        // Attack clears seconds after 2 s, which restarts the wait; it starts once, as the attack begins.
        if (!scorpionAnim.GetBool("attack")) StartCoroutine(Attack());
        scorpionAnim.SetBool("attack", true);
      }
    }

    else
    {
      // After Attack clears seconds, the next frame is below randomSeconds and lands here, so
      // "attack" stays true for about 2 s.
      scorpionAnim.SetBool("attack", false);
    }
  }

  /// <summary>
  /// Waits 5.1 s, fires the trigger, clears "attack" after 2 more seconds, then calls playIdle,
  /// which starts this coroutine again, so the cycle repeats.
  /// </summary>
  IEnumerator delayAnimation()
  {
    yield return new WaitForSeconds(0.1f);

    yield return new WaitForSeconds(5f);
    scorpionAnim.SetTrigger("ScorpionAttack");
    yield return new WaitForSeconds(2f);
    scorpionAnim.SetBool("attack", false);
    playIdle();
  }

  void playAttack()
  {
    scorpionAnim.SetTrigger("ScorpionAttack");
  }

  void playIdle()
  {
    StartCoroutine(delayAnimation());
  }

  public void startCollider()
  {
    enemyCollider.SetActive(true);
  }

  public void endCollider()
  {
    enemyCollider.SetActive(false);
  }
}
