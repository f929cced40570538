/*
 * Runs a fire trap on frame counters. fireTimer1 counts up once per frame. Past 150 it turns on
 * both emitters and stretches both firing cubes along z. Past 170 it resets and schedules the
 * cubes to shrink back half a second later. A separate coroutine loop tries the fire sound every
 * five seconds, choosing by scene name and by the sound or music setting.
 */
using UnityEngine;
using System.Collections;

public class ParticleOrganize : MonoBehaviour {
	
	int levelNumber, fireTimer1, fireTimer2;
	bool isFireColliderActive;
	public GameObject fireParticle1,fireParticle2;
	public GameObject FiringCube1, FiringCube2;
    public AudioSource fireSound;

    void Start()
    {
        StartCoroutine(DelayFireSound());
    }
	
	void Update () {
		
		if(fireTimer2>150){
			if(FiringCube1.transform.localScale.z < 6f){
				FiringCube1.transform.localScale = new Vector3(FiringCube1.transform.localScale.x, FiringCube1.transform.localScale.y, (FiringCube1.transform.localScale.z +0.5f));
				FiringCube2.transform.localScale = new Vector3(FiringCube2.transform.localScale.x, FiringCube2.transform.localScale.y, (FiringCube2.transform.localScale.z +0.5f));
			}		
			if(fireTimer2>184){
				FiringCube1.transform.localScale = new Vector3(FiringCube1.transform.localScale.x, FiringCube1.transform.localScale.y, 0f);
				FiringCube2.transform.localScale = new Vector3(FiringCube2.transform.localScale.x, FiringCube2.transform.localScale.y, 0f);
				fireTimer2 =0;
			}
		}
		if(levelNumber>=16 || levelNumber<=24)
		{
			fireTimer1++;
			// The cycle counts frames, not seconds, so its length depends on frame rate. At 60
			// fps, 150 frames is 2.5 s.
			if(fireTimer1>150){
				isFireColliderActive = true;
				fireParticle1.GetComponent<EllipsoidParticleEmitter>().emit=true;
				fireParticle2.GetComponent<EllipsoidParticleEmitter>().emit=true;
				// Each frame adds 0.5 to z. Starting from the 0.5 that the deactivate step leaves,
				// z reaches 6.5 after 12 frames, within the 21 frames between counts 151 and 171.
				if(FiringCube1.transform.localScale.z < 6.5){	
					FiringCube1.transform.localScale = new Vector3(FiringCube1.transform.localScale.x, FiringCube1.transform.localScale.y, (FiringCube1.transform.localScale.z +0.5f));
					FiringCube2.transform.localScale = new Vector3(FiringCube2.transform.localScale.x, FiringCube2.transform.localScale.y, (FiringCube2.transform.localScale.z +0.5f));				
				}	
				if(fireTimer1 > 170){
					fireTimer1 = 0;
					// The count restarts here, so the emitters switch off on the next frame. The
					// cubes stay stretched until the coroutine shrinks them 0.5 s later.
					StartCoroutine(fireCollederDeactivate());
				}
			}else{
				fireParticle1.GetComponent<EllipsoidParticleEmitter>().emit=false;
				fireParticle2.GetComponent<EllipsoidParticleEmitter>().emit=false;
			}
		}
		
		
	}
	
	IEnumerator fireCollederDeactivate(){
		yield return new WaitForSeconds(0.5f);
		FiringCube1.transform.localScale = new Vector3(FiringCube1.transform.localScale.x, FiringCube1.transform.localScale.y, 0.5f);
		FiringCube2.transform.localScale = new Vector3(FiringCube2.transform.localScale.x, FiringCube2.transform.localScale.y, 0.5f);
		isFireColliderActive = false;
	}

    /// <summary>
    /// Each run waits 5 s. It plays the clip in GameScene when Play_Sound is 0, and in MenuPage
    /// when Play_Music is 0. It then starts the next run. AudioSource.Play restarts a clip that is
    /// already playing.
    /// </summary>
    IEnumerator DelayFireSound()
    {
        yield return new WaitForSeconds(5f);
        if (PlayerPrefs.GetInt("Play_Sound") == 0 )
        {
            if (Application.loadedLevelName == "GameScene")
            {
                fireSound.Play();
            }
        }
        if (PlayerPrefs.GetInt("Play_Music") == 0)
        {
            if (Application.loadedLevelName == "MenuPage")
            {
                fireSound.Play();
            }
        }
        FireSound();
    }

    void FireSound()
    {
        StartCoroutine(DelayFireSound());
    
    }
	
	/// <summary>
	/// Pushes any hit rigidbody away from this object, with a force of 5 along the unit direction
	/// between them.
	/// </summary>
	void OnParticleCollision(GameObject other) {
		Rigidbody body = other.GetComponent<Rigidbody>();
		if(body) {
			Vector3 direction = other.transform.position - transform.position;
			direction = direction.normalized;
			
			body.AddForce(direction * 5);
		}
	}
}
