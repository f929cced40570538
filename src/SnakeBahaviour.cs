/*
 * Times a snake attack against the player. While the player is at local y ≥ 0 and none of the
 * onRockFall, backFall or isJumped animator flags is set, seconds adds up frame time; otherwise it
 * resets to 0. Once seconds reaches a random threshold, the snake plays its attack sound and
 * animation. It enables its sphere collider after 0.5 s, disables it 1.5 s after the attack
 * starts, and clears the counter at 3 s. At all other times it plays Idle.
 */
using UnityEngine;
using System.Collections;

public class SnakeBahaviour : MonoBehaviour
{
    int animationType;
    float attackTimer;
    public GameObject snakeCollider;
    float SnakeColScalX;
    public float SnakeAttachTimer;
    public float seconds = 0f;
    public static SnakeBahaviour instance;
    public bool snakeLife;
    float randomSeconds;
    bool oneTimeActivateCollider;
    public AudioSource snakeattackSound;



    void Start()
    {
        // Each snake's Start overwrites this, so it points to the last snake started.
        instance = this;
        // Random.Range with float arguments includes both ends, so the threshold lies in [1.5,
        // 3.5] seconds.
        randomSeconds = Random.Range(1.5f,3.5f);
        animationType = Random.Range(1, 3);
        

    }

    IEnumerator SnakeAttack() {
        yield return new WaitForSeconds(1.5f);
        snakeCollider.GetComponent<SphereCollider>().enabled = false;
        yield return new WaitForSeconds(1.5f);
        seconds = 0f;
        oneTimeActivateCollider = false;
    }

    void Update()
    {
        if (PlayerController.instance.playerAnim.GetBool("onRockFall") || PlayerController.instance.playerAnim.GetBool("backFall") || PlayerController.instance.playerAnim.GetBool("isJumped"))
        {
            SnakeAttachTimer = 0;
            seconds = 0f;
        }
        if (PlayerController.instance.transform.localPosition.y >= 0f)
        {
          
            if (!PlayerController.instance.playerAnim.GetBool("onRockFall") && !PlayerController.instance.playerAnim.GetBool("backFall") && !PlayerController.instance.playerAnim.GetBool("isJumped"))
            {
                SnakeAttachTimer = Time.deltaTime;
                // deltaTime % 60 equals deltaTime for any frame shorter than 60 s, so this adds
                // the frame time. For example, at 60 fps, seconds reaches 2.0 after 120 frames.
                seconds += SnakeAttachTimer % 60;
            }
            else
            {
                SnakeAttachTimer = 0;
                seconds = 0f;
            }

        }
        else
        {
                SnakeAttachTimer = 0;
                seconds = 0f;
        }
        if (seconds >= randomSeconds)
        {
            if (!PlayerController.instance.playerAnim.GetBool("onRockFall") && !PlayerController.instance.playerAnim.GetBool("backFall") && !PlayerController.instance.playerAnim.GetBool("isJumped"))
            {
                if (PlayerController.instance.transform.localPosition.y >= 0f)
                {
                    if (PlayerPrefs.GetInt("Play_Sound") == 0)
                    {
                        if (!snakeattackSound.isPlaying)
                        {
                            snakeattackSound.Play();
                        }
                    }
                    GetComponent<Animation>().Play("Attack_1");

                    // The flag lets only one enable coroutine start per attack. SnakeAttack clears
                    // the flag after 3 s.
                    if (!oneTimeActivateCollider)
                    {
                        StartCoroutine(ActivateSnakecollider());
                        oneTimeActivateCollider = true;
                    }
                    // This starts on every frame the threshold is met. Each copy disables the
                    // collider 1.5 s after it starts, and resets seconds and the flag 3 s after it
                    // starts.
                    StartCoroutine(SnakeAttack());

                }
                else {
                    GetComponent<Animation>().Play("Idle");
                }
            }
            else
            {
                GetComponent<Animation>().Play("Idle");
            }
        }
        else {
            GetComponent<Animation>().Play("Idle");

        }

    }

    IEnumerator ActivateSnakecollider() {
        yield return new WaitForSeconds(0.5f);
        snakeCollider.GetComponent<SphereCollider>().enabled = true;
    }
}
