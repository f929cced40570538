using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The hazards, through the host's GameScene and HazardPrefabs, then the rules they rest on: which
/// hits only knock the player back and which ask to save him.
/// </summary>
public class HazardTests : EngineTest
{
	HostGame game;

	static PlayerController P { get { return PlayerController.instance; } }
	static Transform Course { get { return GameObject.Find("Course").transform; } }

	/// <summary>Opens GameScene at a level, closes its start screen and jumps onto rock 1.</summary>
	void OnRockOne(int level)
	{
		game = new HostGame();
		game.Start();
		PlayerPrefs.SetInt("SelectedLevel", level);
		PlayerPrefs.SetInt("LevelNumber", level);
		Engine.LoadNow(3);
		Do("wait 0.2", "click UIManager TapToPlay", "wait 0.3", "tap 640 300", "wait 1.8");
		Assert.Equal("JumpPoint", P.transform.parent.name);
	}

	string Do(params string[] lines)
	{
		string output = "";
		foreach (string line in lines) output = game.Execute(line);
		return output;
	}

	/// <summary>The first placed hazard of that name, held still at a local position on the course.</summary>
	static GameObject Put(string name, float x, float y, float z)
	{
		foreach (Transform t in Course)
			if (t.name == name)
			{
				t.localPosition = new Vector3(x, y, z);
				RockBehaviour rock = t.GetComponent<RockBehaviour>();
				if (rock != null) rock.cuurMovement = RockBase.Movement.None;
				return t.gameObject;
			}
		throw new Xunit.Sdk.XunitException("no placed " + name);
	}

	[Fact]
	public void SnakeStrikeKnocksThePlayerOffHisRockAndAsksToSaveHim()
	{
		OnRockOne(14);
		// He tilts his rock into the right lane, and a snake rock waits two ahead of him there.
		Do("tilt 0.5");
		for (int i = 0; i < 300 && P.transform.position.x < 1.5f; i++) game.Frame();
		Do("tilt 0", "wait 1");
		Assert.InRange(P.transform.position.x, 1.5f, 7f);
		float x = P.transform.position.x, z = P.transform.position.z;
		Put("Snake_Rock_1(Clone)", x, 1.11f, 6f);
		for (int i = 0; i < 240 && P.transform.parent != null; i++) game.Frame();

		// The strike puts him 1 back at the lane's centre (x 0, the rock's local place), off his rock.
		Assert.Null(P.transform.parent);
		Assert.Equal(z - 1f, P.transform.position.z, 3);
		Assert.Equal(0f, P.transform.position.x, 3);
		Do("wait 3");
		Assert.True(UIManager.Instance.isSaveme);
		Assert.Contains("animator UI Root/SaveMe: SaveMeAnim", Do("show"));
	}

	[Fact]
	public void WallAndFireKnockThePlayerBackWithoutAskingToSaveHim()
	{
		OnRockOne(34);
		// Rock 2 is in his lane, and a wall stands still between the two.
		GameObject rock2 = LevelGenerator.instance.SpawnedRockList[1];
		rock2.transform.localPosition = new Vector3(0f, 0f, 8f);
		rock2.GetComponent<RockBehaviour>().cuurMovement = RockBase.Movement.None;
		GameObject wall = Put("WallRock1(Clone)", 0f, 0.65f, 6f);
		Do("tap 640 300", "wait 0.4");
		Assert.True(P.isHitWall);
		Assert.True(P.playerAnim.GetBool("backFall"));
		Assert.True(GameObject.Find("IngameSoundManager/wallRockSound").GetComponent<AudioSource>().isPlaying);
		// The wall stops him, and he drops back onto the rock he left.
		Do("wait 1.6");
		Assert.Equal("1/", UIManager.Instance.CurrentRockNum.text.Substring(0, 2));
		Assert.Same(LevelGenerator.instance.SpawnedRockList[0].transform, P.transform.parent.parent.parent);

		// A fire rock ahead burns him when its firing cubes stretch out toward his rock.
		wall.SetActive(false);
		Put("FireRock(Clone)", 0f, 1.1f, 6f);
		bool burned = false;
		for (int i = 0; i < 240 && !burned; i++)
		{
			game.Frame();
			burned = P.playerAnim.GetBool("backFall");
		}
		Assert.True(burned);
		Assert.Contains("Fire Burned", PlayerLog);
		Do("wait 2");
		Assert.False(UIManager.Instance.isSaveme);
		Assert.Equal("JumpPoint", P.transform.parent.name);
	}

	[Fact]
	public void AxeSwingingLowStopsAJumpAndAsksToSaveHim()
	{
		OnRockOne(11);
		Do("click UIManager CancelTutorial", "wait 1");
		GameObject rock2 = LevelGenerator.instance.SpawnedRockList[1];
		rock2.transform.localPosition = new Vector3(0f, 0f, 8f);
		rock2.GetComponent<RockBehaviour>().cuurMovement = RockBase.Movement.None;
		Put("Axe(Clone)", 0f, 6.2f, 6f);
		// He jumps so that he reaches the axe, half a second later, as its blade swings through the bottom.
		for (int i = 0; i < 200 && Mathf.Sin(2f * (Time.time + 0.5f)) * Mathf.Sin(2f * (Time.time + 0.5f + HostGame.FrameTime)) > 0f; i++) game.Frame();
		Do("tap 640 300", "wait 0.6");
		Assert.True(P.transform.position.z < rock2.transform.position.z - 1.5f);
		Do("wait 2.5");
		Assert.True(UIManager.Instance.isSaveme);
		Assert.Contains("animator UI Root/SaveMe: SaveMeAnim", Do("show"));
	}

	[Fact]
	public void SpillRockDropsABombThatBlastsWhoIsWithinItsReach()
	{
		OnRockOne(23);
		GameObject spill = Put("SpillRocks_Animation_02(Clone)", 0f, 1.2f, 6f);
		// Its spill comes 5 s after it was placed; the bomb lands on rock 1 and goes off 2 s later.
		GameObject bomb = null;
		for (int i = 0; i < 360 && bomb == null; i++)
		{
			game.Frame();
			foreach (GameObject go in Engine.Objects())
				if (go.name == "Bomb(Clone)" && go.transform.parent == null && (go.transform.position - spill.transform.position).magnitude < 3f) bomb = go;
		}
		Assert.NotNull(bomb);
		Assert.True(spill.GetComponent<Animation>().IsPlaying("Explore"));
		Assert.True(spillRockBlastControl.isBlasting);
		Assert.False(bomb.transform.GetChild(0).gameObject.activeSelf);
		bool knocked = false;
		for (int i = 0; i < 160 && bomb.activeSelf; i++)
		{
			game.Frame();
			knocked |= P.playerAnim.GetBool("backFall");
		}
		Assert.True(knocked);
		Assert.False(bomb.activeSelf);
		Assert.Equal("inactiveBombs", bomb.transform.parent.name);
		Assert.Equal(0.2f, bomb.GetComponent<SphereCollider>().radius);
		Assert.False(UIManager.Instance.isSaveme);

		// Moved 3 to the side, he is out of the next bomb's reach.
		spill.transform.localPosition = new Vector3(3f, 1.2f, 6f);
		knocked = false;
		for (int i = 0; i < 420; i++)
		{
			game.Frame();
			knocked |= P.playerAnim.GetBool("backFall");
		}
		Assert.False(knocked);
		Assert.False(spillRockBlastControl.isBlasting);
	}
}
