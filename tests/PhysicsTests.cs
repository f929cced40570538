using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The snake, which rests on the engine's physics and legacy animation, built with just the
/// objects its scripts read.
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
	public void SnakeRayRaisesTheAttackFlagOnlyWhenThePlayerIsWithinOneUnit()
	{
		snakeAttackTiming.isAttacking = true;
		GameObject player = null;
		Scene(() =>
		{
			// The snake's own collider holds the ray's origin, so the ray never enters it.
			GameObject snake = new GameObject("Snake");
			snake.AddComponent<SphereCollider>();
			snake.AddComponent<snakeAttackTiming>();
			player = Box("Player", "Player", new Vector3(-5f, 0f, 0f));
		});

		// The cast runs along the snake's left (-x): the player's box begins 4.5 away.
		Run(0.1f);
		Assert.False(snakeAttackTiming.isAttacking);

		player.transform.position = new Vector3(-1.3f, 0f, 0f);
		Run(0.1f);
		Assert.True(snakeAttackTiming.isAttacking);

		player.transform.position = new Vector3(-5f, 0f, 0f);
		Run(0.1f);
		Assert.False(snakeAttackTiming.isAttacking);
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
