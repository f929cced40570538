using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The hazards and rocks that rest on the engine's physics and legacy animation, each built with
/// just the objects its script reads.
/// </summary>
public class PhysicsTests : EngineTest
{
	static GameObject Box(string name, string tag, Vector3 position)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.AddComponent<BoxCollider>();
		go.transform.position = position;
		return go;
	}

	[Fact]
	public void SnakeRayRaisesTheAttackFlagOnlyWhenThePlayerIsTheNearestHitWithinOneUnit()
	{
		snakeAttackTiming.isAttacking = true;
		GameObject player = null, rock = null;
		Scene(() =>
		{
			// The snake's own collider holds the ray's origin, so the ray never enters it.
			GameObject snake = new GameObject("Snake");
			snake.AddComponent<SphereCollider>();
			snake.AddComponent<snakeAttackTiming>();
			player = Box("Player", "Player", new Vector3(-5f, 0f, 0f));
			rock = Box("Rock", "Untagged", new Vector3(-0.8f, 0f, 5f));
		});

		// The cast runs along the snake's left (-x): the player's box begins 4.5 away.
		Run(0.1f);
		Assert.False(snakeAttackTiming.isAttacking);

		player.transform.position = new Vector3(-1.3f, 0f, 0f);
		Run(0.1f);
		Assert.True(snakeAttackTiming.isAttacking);

		// A rock between them is hit first, so moving the player away leaves the flag as it was.
		rock.transform.position = new Vector3(-0.8f, 0f, 0f);
		player.transform.position = new Vector3(-5f, 0f, 0f);
		Run(0.1f);
		Assert.True(snakeAttackTiming.isAttacking);

		rock.SetActive(false);
		Run(0.1f);
		Assert.False(snakeAttackTiming.isAttacking);

		// Off the line of the ray the player isn't seen at all, even close by.
		snakeAttackTiming.isAttacking = true;
		player.transform.position = new Vector3(-1.3f, 2f, 0f);
		Run(0.1f);
		Assert.True(snakeAttackTiming.isAttacking);
	}

	[Fact]
	public void RockDestroyerRemovesARockThatMovesIntoItsTrigger()
	{
		GameObject rock = null, catcher = null;
		Scene(() =>
		{
			GameObject destroyer = new GameObject("RockDestroyer");
			destroyer.transform.position = new Vector3(4f, 0f, 0f);
			BoxCollider zone = destroyer.AddComponent<BoxCollider>();
			zone.isTrigger = true;
			zone.size = new Vector3(2f, 10f, 10f);
			destroyer.AddComponent<RockDestroyer>();

			// A rock slides right with MoveX; its JumpPoint collider sits two levels under it.
			rock = new GameObject("Rock");
			rock.AddComponent<Rigidbody>().isKinematic = true;
			RockBehaviour rb = rock.AddComponent<RockBehaviour>();
			rb.cuurMovement = RockBase.Movement.MoveX;
			rb.minX = -10f;
			rb.maxX = 10f;
			rb.moveRight = true;
			GameObject body = new GameObject("Base");
			body.transform.parent = rock.transform;
			GameObject jump = Box("JumpPoint", "JumpPoint", Vector3.zero);
			jump.transform.parent = body.transform;

			// The course's catcher lies inside the destroyer and is left alone.
			catcher = Box("Catcher", "Catcher", new Vector3(4f, -3f, 0f));
			catcher.GetComponent<BoxCollider>().isTrigger = true;
		});

		// At 2 units a second the JumpPoint's edge reaches the zone's (x 3) after 1.25 s.
		Run(1f);
		Assert.True(rock != null);
		Assert.InRange(rock.transform.position.x, 1.9f, 2.1f);
		Run(0.5f);
		Assert.True(rock == null);
		Assert.True(catcher != null);
	}

	[Fact]
	public void RockWithMoveXTurnsAtItsBounds()
	{
		GameObject rock = null;
		Scene(() =>
		{
			rock = new GameObject("Rock");
			rock.transform.position = new Vector3(1f, 0f, 8f);
			RockBehaviour rb = rock.AddComponent<RockBehaviour>();
			rb.cuurMovement = RockBase.Movement.MoveX;
			rb.minX = -2f;
			rb.maxX = 2f;
			rb.moveRight = true;
		});

		// Bounds are offsets from the start (x 1): it turns past x 3 and past x -1, at 2 units a second.
		float min = float.MaxValue, max = float.MinValue;
		for (int i = 0; i < 6 * 60; i++)
		{
			Engine.Frame(1f / 60f);
			float x = rock.transform.position.x;
			min = Mathf.Min(min, x);
			max = Mathf.Max(max, x);
		}
		Assert.InRange(max, 3f, 3.1f);
		Assert.InRange(min, -1.1f, -1f);
		Assert.Equal(8f, rock.transform.position.z, 3);

		// 6 s in: right 1 s to x 3, left 2 s to x -1, right 2 s to x 3, then left again.
		float before = rock.transform.position.x;
		Run(0.5f);
		Assert.True(rock.transform.position.x < before);
	}

	[Fact]
	public void SnakeStrikesOnlyAfterThePlayerHasStoodStillPastItsWait()
	{
		Animator playerAnim = null;
		Animation snakeAnim = null;
		AudioSource hiss = null;
		SphereCollider strike = null;
		SnakeBahaviour snake = null;
		PlayerPrefs.SetInt("Play_Sound", 0);
		Scene(() =>
		{
			// The snake reads only the player's animator bools and height; his own script stays off.
			GameObject player = new GameObject("Player");
			player.tag = "Player";
			playerAnim = player.AddComponent<Animator>();
			PlayerController pc = player.AddComponent<PlayerController>();
			pc.enabled = false;
			pc.playerAnim = playerAnim;
			PlayerController.instance = pc;

			GameObject go = new GameObject("Snake_Rock_1");
			snakeAnim = go.AddComponent<Animation>();
			hiss = go.AddComponent<AudioSource>();
			snake = go.AddComponent<SnakeBahaviour>();
			snake.snakeattackSound = hiss;
			GameObject sphere = new GameObject("SnakeColSphere");
			sphere.transform.parent = go.transform;
			strike = sphere.AddComponent<SphereCollider>();
			strike.enabled = false;
			snake.snakeCollider = sphere;
		});

		// While the player is in the air the wait keeps starting over.
		playerAnim.SetBool("isJumped", true);
		Run(4f);
		Assert.True(snakeAnim.IsPlaying("Idle"));
		Assert.False(snakeAnim.IsPlaying("Attack_1"));
		Assert.False(hiss.isPlaying);

		float wait = (float)typeof(SnakeBahaviour).GetField("randomSeconds", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(snake);
		Assert.InRange(wait, 1.5f, 3.5f);

		playerAnim.SetBool("isJumped", false);
		Run(wait - 0.1f);
		Assert.True(snakeAnim.IsPlaying("Idle"));
		Assert.False(strike.enabled);

		Run(0.2f);
		Assert.True(snakeAnim.IsPlaying("Attack_1"));
		Assert.True(hiss.isPlaying);

		// The strike's collider turns on half a second into the attack.
		Run(0.5f);
		Assert.True(strike.enabled);
	}
}
