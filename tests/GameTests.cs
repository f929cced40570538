/*
 * Drives the game end to end through HostGame's text commands (tap, tilt, hold, key, click, wait,
 * show). Each test opens GameScene at a chosen level with preset PlayerPrefs, then checks the
 * singletons (PlayerController, LevelGenerator's rock list, UIManager, IngameSoundManager), the
 * children of "Course" and the lines of the show output. Level must come first in most tests,
 * because it creates the HostGame that Do sends commands to. Steer, Hop and FallIntoCatcher build
 * on Do and game.Frame to play as a user would. Prefs written by one Level call stay for the next
 * Level call in the same test, which the tutorial, star and lives tests rely on.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Play (the course, jumping, balancing, moving rocks, gems, the timer, save me, pause,
/// the level clear, sounds, the tutorial and the rock destroyer) through the host's GameScene and its
/// commands, then the rules they rest on.
/// </summary>
public class GameTests : EngineTest
{
	/// <summary>
	/// Null until Level or a test creates it, so Do cannot be called before that.
	/// </summary>
	HostGame game;

	/// <summary>
	/// These shortcuts are read again on each use, so after a scene reload they point at the new
	/// scene's objects.
	/// </summary>
	static PlayerController P { get { return PlayerController.instance; } }
	static List<GameObject> Rocks { get { return LevelGenerator.instance.SpawnedRockList; } }
	static Transform PlayerTransform { get { return P.transform; } }

	/// <summary>Opens GameScene at a level (prefs name=value first), then closes its start screen.</summary>
	void Level(int level, params string[] prefs)
	{
		game = new HostGame();
		game.Start();
		// Both keys are written before LoadNow, so the scene has them when it builds. Prefs passed
		// by the caller are written after them and can override them.
		PlayerPrefs.SetInt("SelectedLevel", level);
		PlayerPrefs.SetInt("LevelNumber", level);
		// Each pref is written as "name=value", for example "lifes=3", which sets lifes to 3.
		// int.Parse throws on a value that is not a whole number.
		foreach (string p in prefs) PlayerPrefs.SetInt(p.Split('=')[0], int.Parse(p.Split('=')[1]));
		// Loads scene index 3, the GameScene, directly. This skips the menu route that
		// CourseComesFromTheMenuAndGrowsWithG takes to reach the same index.
		Engine.LoadNow(3);
		// The first wait lets the scene's scripts start before TapToPlay is clicked. The second
		// lets the start screen close.
		Do("wait 0.2", "click UIManager TapToPlay", "wait 0.3");
	}

	string Do(params string[] lines)
	{
		string output = "";
		// Only the last command's output is kept, so a "show" must come last to be read.
		foreach (string line in lines) output = game.Execute(line);
		return output;
	}

	/// <summary>Tilts a little until the player stands in line with x, as a user watching the screen does.</summary>
	void Steer(float x)
	{
		// Each pass tilts 0.03 toward x for one frame and stops once the player is within 0.08 of
		// it. After 600 frames it gives up without failing, so a later assert reports the miss.
		for (int i = 0; i < 600 && Mathf.Abs(PlayerTransform.position.x - x) > 0.08f; i++)
		{
			Do(PlayerTransform.position.x < x ? "tilt 0.03" : "tilt -0.03");
			game.Frame();
		}
		// Levels the tilt and lets the player settle before the next tap.
		Do("tilt 0", "wait 0.2");
	}

	/// <summary>Steers in line with the next rock (world x) and jumps to it.</summary>
	void Hop(int next)
	{
		Steer(Rocks[next].transform.position.x);
		// A tap at (640, 300) jumps. The 1.4 s wait covers the flight and the landing.
		Do("tap 640 300", "wait 1.4");
	}

	/// <summary>Jumps off rock 1 toward rock 2 while out of its lane, into the catcher, then waits for the offer.</summary>
	void FallIntoCatcher()
	{
		// The first tap lands the player on Rocks[0]. Standing 3 units right of rock 1's lane then
		// makes the next jump miss rock 1. The 3 s wait covers the fall and the save-me offer.
		Do("tap 640 300", "wait 1.8");
		Steer(Rocks[1].transform.position.x + 3f);
		Do("tap 640 300", "wait 3");
	}

	/// <summary>How many children of parent have that name, or that path below them ("A/B/C").</summary>
	static int Count(Transform parent, string path)
	{
		int n = 0;
		// Splits only at the first '/', so "A/B/C" becomes "A" and "B/C". Only direct children
		// named A that have B/C below them are counted.
		string[] parts = path.Split(new[] { '/' }, 2);
		foreach (Transform t in parent)
			if (t.name == parts[0] && (parts.Length == 1 || t.Find(parts[1]) != null)) n++;
		return n;
	}

	/// <summary>
	/// Reaches level 1 from the menu, checks the layout of the first rock set, then has key G grow
	/// the course by five chunks.
	/// </summary>
	[Fact]
	public void CourseComesFromTheMenuAndGrowsWithG()
	{
		game = new HostGame();
		game.Start();
		// The 12 s wait lets the menu scene come up before its buttons are clicked.
		Do("wait 12", "click MenuPageScript StartGame", "click Levels/Page1/Level1/Button Clicked", "click levelInfo Play");
		// Runs up to 400 frames until scene 3 is loaded.
		for (int i = 0; i < 400 && Application.loadedLevel != 3; i++) game.Frame();
		Do("wait 0.2");
		Assert.Equal(15, Rocks.Count);
		for (int i = 0; i < Rocks.Count; i++)
		{
			Vector3 p = Rocks[i].transform.localPosition;
			// Rock i sits at z = 4(i+1), so rock 0 is at 4 and rock 14 at 60.
			Assert.Equal(4f * (i + 1), p.z);
			Assert.Contains(p.x, new[] { 0f, 3f, -3f });
		}
		Assert.Equal(0f, Rocks[0].transform.localPosition.x);
		Assert.Equal(0f, Rocks[14].transform.localPosition.x);
		Transform course = GameObject.Find("Course").transform;
		// The checkpoint sits one step past the last rock: 60 + 4 = 64.
		Assert.Equal(new Vector3(0f, -0.5f, 64f), course.Find("CheckPoint(Clone)").localPosition);
		int gems = 0;
		foreach (Transform t in course)
			if (t.name == "Gems(Clone)")
			{
				gems++;
				// A gem sits 2 before a rock in that rock's lane. If no rock matches, rock is null
				// and the next line throws.
				GameObject rock = Rocks.Find(r => r.transform.localPosition.z == t.localPosition.z + 2f);
				Assert.Equal(rock.transform.localPosition.x, t.localPosition.x);
				Assert.Equal(2.18f, t.localPosition.y, 3);
			}
		Assert.InRange(gems, 1, 12);

		// The five chunks are sets 2 to 6 after the first checkpoint, a chunk a second: 10, then 5
		// each, the last closed by a second checkpoint.
		Do("key G", "wait 2.5");
		// At 2.5 s the first two chunks are in: 10 + 5 rocks.
		Assert.Equal(15 + 10 + 5, Count(course, "Rock(Clone)"));
		Do("wait 3");
		Assert.Equal(15 + 30, Count(course, "Rock(Clone)"));
		Assert.Equal(2, Count(course, "CheckPoint(Clone)"));
		// The 30 chunk rocks start one step after the first checkpoint, at 68, and end at 184. The
		// second checkpoint follows at 188 = 64 + 31 × 4.
		Assert.Equal(new Vector3(0f, -0.5f, 64f + 31 * 4f), course.GetChild(course.childCount - 1).localPosition);
	}

	[Fact]
	public void TapJumpsRockToRockAndTiltSteersWithinSevenUnits()
	{
		// Tutorial=1 marks the tutorial as seen, so it does not hold up the first landing (see the
		// tutorial test).
		Level(1, "Tutorial=1");
		Do("tap 640 300", "wait 1.8");
		// The first tap lands the player on Rocks[0], counted as rock 1 of 15.
		Assert.Contains("label UI Root/InGamePanel/RockNumber: 1/15", Do("show"));
		Hop(1);
		Assert.Contains("label UI Root/InGamePanel/RockNumber: 2/15", Do("show"));
		Assert.Equal("JumpPoint", PlayerTransform.parent.name);
		// JumpPoint sits two levels below the rock it belongs to.
		Assert.Same(Rocks[1].transform, PlayerTransform.parent.parent.parent);
		Assert.Equal(RockBase.Movement.PlayerMovement, Rocks[1].GetComponent<RockBehaviour>().cuurMovement);

		// A full tilt held for 4 s leaves the rock at x = 7 and no further. A full tilt the other
		// way for 6 s ends at -7, with the player carried along to within rounding.
		Do("tilt 1", "wait 4");
		Assert.Equal(7f, Rocks[1].transform.position.x);
		Do("tilt -1", "wait 6");
		Assert.Equal(-7f, Rocks[1].transform.position.x);
		Assert.Equal(-7f, PlayerTransform.position.x, 0);
	}

	[Fact]
	public void UnsafeLandingBalancesForFourSecondsThenGetsUp()
	{
		Level(1, "Tutorial=1");
		Do("tap 640 300", "wait 1.8");
		// Standing 1.3 units off rock 1's centre makes the landing hit its UnsafePoint instead of
		// its JumpPoint.
		Steer(Rocks[1].transform.position.x + 1.3f);
		Do("tap 640 300", "wait 1.1");
		Assert.Equal(Player.PlayerState.FallOnRock, P.currState);
		Assert.Equal("UnsafePoint", PlayerTransform.parent.name);
		RockBehaviour rock = Rocks[1].GetComponent<RockBehaviour>();
		Assert.Equal(RockBase.Movement.RotateZ, rock.cuurMovement);

		// Tilting 0.6 for 1 s leaves the balance bar between 0.4 and 0.8 full and tips the rock 5
		// to 60 degrees about z.
		Do("tilt 0.6", "wait 1");
		UISprite bar = GameObject.Find("InGamePanel/BalanceBar").GetComponent<UISprite>();
		float fill = bar.fillAmount;
		Assert.InRange(fill, 0.4f, 0.8f);
		Assert.InRange(rock.transform.eulerAngles.z, 5f, 60f);
		Do("wait 1");
		Assert.True(bar.fillAmount < fill - 0.15f);
		// A tap while balancing does not jump: the player stays parented and in FallOnRock.
		Do("tap 640 300", "wait 0.3");
		Assert.NotNull(PlayerTransform.parent);
		Assert.Equal(Player.PlayerState.FallOnRock, P.currState);

		// Counting from the landing, 1.1 + 1 + 1 + 0.3 + 1.9 = 5.3 s have passed, past the four
		// seconds of balancing. The player is up, the rock follows the player again and the bar is
		// gone.
		Do("wait 1.9");
		Assert.Equal(Player.PlayerState.OnRock, P.currState);
		Assert.Equal(RockBase.Movement.PlayerMovement, rock.cuurMovement);
		Assert.True(P.playerAnim.GetBool("getUp"));
		Assert.Null(GameObject.Find("InGamePanel/BalanceBar"));
		// Once up, a tap jumps again: the player is unparented and moving upward.
		Do("tilt 0", "wait 0.2", "tap 640 300", "wait 0.2");
		Assert.Null(PlayerTransform.parent);
		Assert.True(P.GetComponent<Rigidbody>().velocity.y > 0f);
	}

	[Fact]
	public void EachLevelsRocksMoveTheirWayAtSpeedTwo()
	{
		// Level: the movements its rocks get; each moves 2 units a second on its axes, within its bounds.
		var levels = new Dictionary<int, RockBase.Movement[]>
		{
			{ 9, new[] { RockBase.Movement.MoveX } },
			{ 17, new[] { RockBase.Movement.MoveZ } },
			{ 26, new[] { RockBase.Movement.DiagonalRight, RockBase.Movement.MoveX } },
			{ 41, new[] { RockBase.Movement.LoopingSquare, RockBase.Movement.DiagonalLeft } },
		};
		// Each level is loaded fresh, and its first rock with each listed movement is watched for
		// 120 frames (2 s).
		foreach (var level in levels)
		{
			Level(level.Key);
			List<RockBehaviour> rocks = new List<RockBehaviour>();
			foreach (Transform t in GameObject.Find("Course").transform)
				if (t.name == "Rock(Clone)") rocks.Add(t.GetComponent<RockBehaviour>());
			foreach (RockBase.Movement m in level.Value)
			{
				RockBehaviour rock = rocks.Find(r => r.cuurMovement == m);
				Assert.True(rock != null, "level " + level.Key + " has no " + m);
				for (int i = 0; i < 120; i++)
				{
					Vector3 before = rock.transform.localPosition;
					game.Frame();
					Vector3 d = rock.transform.localPosition - before;
					// At 2 units a second and 60 frames a second, each frame moves 2/60 ≈ 0.0333
					// along each moving axis.
					float step = 2f / 60f;
					// MoveX and MoveZ move along their one axis only. LoopingSquare splits one
					// step between x and z, checked to 4 decimals. Diagonals move a full step on
					// both x and z.
					if (m == RockBase.Movement.MoveX) Assert.Equal(new Vector3(step, 0f, 0f), new Vector3(Mathf.Abs(d.x), d.y, d.z));
					else if (m == RockBase.Movement.MoveZ) Assert.Equal(new Vector3(0f, 0f, step), new Vector3(d.x, d.y, Mathf.Abs(d.z)));
					else if (m == RockBase.Movement.LoopingSquare) Assert.Equal(step, Mathf.Abs(d.x) + Mathf.Abs(d.z), 4);
					else Assert.Equal(new Vector3(step, 0f, step), new Vector3(Mathf.Abs(d.x), d.y, Mathf.Abs(d.z)));
					// (A diagonal turns only where both bounds are passed together, so it may run past one.)
					if (m == RockBase.Movement.MoveX) Assert.InRange(rock.transform.localPosition.x, rock.minX - 0.04f, rock.maxX + 0.04f);
					// The 0.04 slack covers a bit more than one frame's step of 0.0333, the most a
					// rock can pass its bound before it turns.
					if (m == RockBase.Movement.MoveZ) Assert.InRange(rock.transform.localPosition.z, rock.minZ - 0.04f, rock.maxZ + 0.04f);
				}
			}
		}
	}

	[Fact]
	public void GemsAddTenWithLabelAndSound()
	{
		Level(1, "Tutorial=1");
		Do("tap 640 300", "wait 1.8");
		Transform course = GameObject.Find("Course").transform;
		// Counts the Gem objects still on the course, so a picked gem can be seen going away.
		int gems = Count(course, "Gems(Clone)/Model/Pivot/Gem");
		// Jumps rock by rock (1 to 9) until a gem is picked. Each jump gets up to 100 frames.
		for (int i = 1; i < 10 && P.collectedGems == 0; i++)
		{
			Steer(Rocks[i].transform.position.x);
			Do("tap 640 300");
			for (int f = 0; f < 100 && P.collectedGems == 0; f++) game.Frame();
		}
		// One gem is worth 10.
		Assert.Equal(10, P.collectedGems);
		Assert.True(IngameSoundManager.instance.gemsCollectionSound.isPlaying);
		string show = Do("show");
		Assert.Contains("label UI Root/InGamePanel/Gems: 10", show);
		Assert.Contains("/Model/Pivot/Gem: MoveGem", show);
		Do("wait 1.1");
		// 1.1 s after the pickup, that one Gem object is gone.
		Assert.Equal(gems - 1, Count(course, "Gems(Clone)/Model/Pivot/Gem"));
		// A picked-up diamond's count goes to the HUD's score label.
		Globals.diamondCount = 3;
		UIManager.UpdateDiamonds();
		Assert.Contains("label UI Root/InGamePanel/Diamonds: 3", Do("show"));
	}

	[Fact]
	public void TimerLabelCountsMinutesAndSeconds()
	{
		Level(1, "Tutorial=1");
		// Waits only the remainder, so GameSeconds reaches 9.2 however long Level took. The label
		// drops the fraction: 00:09.
		Do("wait " + (9.2f - P.GameSeconds));
		Assert.Contains("label UI Root/InGamePanel/Timer: 00:09", Do("show"));
		// 123.4 s shows as 2 minutes and 3 seconds: 02:03.
		Do("wait " + (123.4f - P.GameSeconds));
		Assert.Contains("label UI Root/InGamePanel/Timer: 02:03", Do("show"));
	}

	[Fact]
	public void CatcherOffersASaveThatRevivesOrFails()
	{
		// Starts with three lives, the count the save-me label shows.
		Level(1, "Tutorial=1", "lifes=3");
		FallIntoCatcher();
		string show = Do("show");
		Assert.Contains("animator UI Root/SaveMe: SaveMeAnim", show);
		Assert.Contains("label UI Root/SaveMe/FreeLives: FREE LIFES : 3", show);
		// Time is stopped while the offer is up, yet the countdown fill still drops over the next
		// second.
		Assert.Equal(0f, Time.timeScale);
		float fill = GameObject.Find("SaveMe/CountDown").GetComponent<UISprite>().fillAmount;
		Do("wait 1");
		Assert.True(GameObject.Find("SaveMe/CountDown").GetComponent<UISprite>().fillAmount < fill);

		// Spending a free life takes lifes from 3 to 2, restarts time and puts the player back on
		// Rocks[0], the rock the jump left from.
		Do("click UIManager freeLife", "wait 1");
		Assert.Equal(2, PlayerPrefs.GetInt("lifes"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(Player.PlayerState.OnRock, P.currState);
		Assert.Same(Rocks[0].transform, PlayerTransform.parent.parent.parent);
		Assert.DoesNotContain("SaveMeAnim", Do("show"));

		FallIntoCatcher();
		int ads = AndroidInterstitialAd.instance.shownCount;
		// Cancelling ends the level: the player is Dead, the fall camera takes over, one
		// interstitial is shown and lifes stays at 2.
		Do("click UIManager CancelSaveMe", "wait 1.2");
		Assert.Contains("animator UI Root/LevelFailed: LevelFailedAnim", Do("show"));
		Assert.Equal(Player.PlayerState.Dead, P.currState);
		Assert.True(P.GetComponent<Camera>() == null && GameObject.Find("FallCamera").GetComponent<Camera>().enabled);
		Assert.Equal(ads + 1, AndroidInterstitialAd.instance.shownCount);
		Assert.Equal(2, PlayerPrefs.GetInt("lifes"));
	}

	[Fact]
	public void SaveMePaysBankedGemsThenRunGemsThenOffersDirectBuyUntilTheCountdownEnds()
	{
		// No lifes pref is set, so the freeLife click leaves the offer open with time still
		// stopped.
		Level(1, "Tutorial=1", "TotalGems=60");
		FallIntoCatcher();
		Do("click UIManager freeLife");
		Assert.Equal(0f, Time.timeScale);
		// A save costs 50 gems: the bank goes from 60 to 10.
		Do("click UIManager PayGems", "wait 1");
		Assert.Equal(10, PlayerPrefs.GetInt("TotalGems"));
		Assert.Equal(Player.PlayerState.OnRock, P.currState);

		P.collectedGems = 50;
		FallIntoCatcher();
		// The label shows bank plus run: 10 + 50 = 60. The run's 50 pays alone, so the bank keeps
		// its 10.
		Assert.Contains("label UI Root/SaveMe/Gems: 60", Do("show"));
		Do("click UIManager PayGems", "wait 1");
		Assert.Equal(0, P.collectedGems);
		Assert.Equal(10, PlayerPrefs.GetInt("TotalGems"));

		// Neither alone pays, both together do: the banked gems first, the rest from the run.
		PlayerPrefs.SetInt("TotalGems", 30);
		P.collectedGems = 20;
		FallIntoCatcher();
		// 30 banked plus 20 from the run makes exactly 50, so both end at 0.
		Assert.Contains("label UI Root/SaveMe/Gems: 50", Do("show"));
		Do("click UIManager PayGems", "wait 1");
		Assert.Equal(0, PlayerPrefs.GetInt("TotalGems"));
		Assert.Equal(0, P.collectedGems);
		Assert.Equal(Player.PlayerState.OnRock, P.currState);

		PlayerPrefs.SetInt("TotalGems", 30);
		P.collectedGems = 10;
		// 30 + 10 = 40 is short of 50, so PayGems brings up the direct-buy offer instead of
		// saving.
		FallIntoCatcher();
		Do("click UIManager PayGems");
		string show = Do("show");
		Assert.Contains("animator UI Root/DirectBuy: DirectBuy", show);
		Assert.Contains("animator UI Root/SaveMe: saveMeEscape", show);
		// The level does not fail after 9 s, nor 7.5 s after cancelling the direct buy, but does
		// 1.5 s later. The countdown ends between 16.5 and 18 s after the click.
		Do("wait 9");
		Assert.DoesNotContain("LevelFailedAnim", Do("show"));
		Do("click UIManager CancelDirectBuy");
		Assert.DoesNotContain("animator UI Root/DirectBuy: DirectBuy", Do("show"));
		Do("wait 7.5");
		Assert.DoesNotContain("LevelFailedAnim", Do("show"));
		Do("wait 1.5");
		Assert.Contains("animator UI Root/LevelFailed: LevelFailedAnim", Do("show"));
		Assert.Equal(Player.PlayerState.Dead, P.currState);
	}

	[Fact]
	public void PauseResumeControlSettingsAndHome()
	{
		Level(1, "Tutorial=1");
		// The pause page replaces the in-game panel and stops time.
		Do("tap 640 300", "wait 1.8", "click UIManager Pause");
		string show = Do("show");
		Assert.Contains("animator UI Root/PausePage: PausePanelAnim", show);
		Assert.DoesNotContain("InGamePanel", show);
		Assert.Equal(0f, Time.timeScale);
		// While paused, a tap neither jumps nor moves the game clock.
		float seconds = P.GameSeconds;
		Do("tap 640 300", "wait 2");
		Assert.Equal(seconds, P.GameSeconds);
		Assert.Equal(Player.PlayerState.OnRock, P.currState);
		// The touch blocker each button raises drops after half a second, time stopped or not.
		Assert.False(GameObject.Find("UI Root/MultitouchCheck").GetComponent<BoxCollider>().enabled);

		// Choosing button control writes NoTilt = 1 and shows ButtonsOn in place of TiltOn.
		Do("click UIManager ControlSetting", "click UIManager OnButtonMove");
		show = Do("show");
		Assert.Contains("animator UI Root/ControlSettings: TiltSettings", show);
		Assert.Equal(1, PlayerPrefs.GetInt("NoTilt"));
		Assert.NotNull(GameObject.Find("ControlSettings/ButtonsOn"));
		Assert.Null(GameObject.Find("ControlSettings/TiltOn"));
		// The 1.1 s wait lets play resume and shows the RightTilt button.
		Do("click UIManager CancelTiltSetting", "click UIManager Play", "wait 1.1");
		Assert.Equal(1f, Time.timeScale);
		Assert.NotNull(GameObject.Find("InGamePanel/RightTilt"));

		// With buttons (NoTilt 1) a held button moves the rock under the player, faster the longer
		// it is held, and the rock stops when it is let go.
		Do("hold 200 150 1");
		// A 1 s hold at x 200 (the left side of the 1280-wide screen) moves the rock left to
		// between -7 and -2.
		Assert.InRange(Rocks[0].transform.position.x, -7f, -2f);
		float x = Rocks[0].transform.position.x;
		// A 1 s hold at x 1060, on the right, moves it 5 to 14 units right.
		Do("hold 1060 150 1");
		Assert.InRange(Rocks[0].transform.position.x - x, 5f, 14f);
		x = Rocks[0].transform.position.x;
		Do("wait 0.5");
		Assert.Equal(x, Rocks[0].transform.position.x);

		Do("key Escape");
		Assert.Contains("animator UI Root/PausePage: PausePanelAnim", Do("show"));
		Assert.True(UIManager.Instance.isPaused);
		// Replay from the pause page starts the level again with time running.
		Do("click UIManager Replay");
		// Replay passes through scene 2 before GameScene (3) loads again. Each wait is capped at
		// 600 frames.
		for (int i = 0; i < 600 && Application.loadedLevel != 2; i++) game.Frame();
		for (int i = 0; i < 600 && Application.loadedLevel != 3; i++) game.Frame();
		Do("wait 0.2", "click UIManager TapToPlay", "wait 1");
		Assert.Equal(1f, Time.timeScale);
		// About one second on the clock after the 1 s wait shows the game time started again from
		// zero.
		Assert.InRange(P.GameSeconds, 0.9f, 1.5f);

		// Home from the pause page reaches the menu (scene 1) with time running again.
		Do("key Escape", "click UIManager Home");
		for (int i = 0; i < 600 && Application.loadedLevel != 1; i++) game.Frame();
		Assert.StartsWith("scene 1 (MenuPage)", Do("show"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void CheckpointClearsTheLevelBanksGemsAndOpensTheNext()
	{
		// Plays level 1 to its checkpoint and checks the rewards and the clear screen, then moves
		// on to level 2.
		Level(1, "Tutorial=1", "lifes=3", "TotalGems=100");
		int ads = AndroidInterstitialAd.instance.shownCount;
		Do("tap 640 300", "wait 1.8");
		// Hops from rock 1 through rock 14, the last of the 15.
		for (int i = 1; i < Rocks.Count; i++) Hop(i);
		Assert.Equal("15/15", UIManager.Instance.CurrentRockNum.text);
		// The checkpoint sits in the middle lane, at x = 0.
		Steer(0f);
		Do("tap 640 300", "wait 1.2");
		Assert.True(P.isLvlCleared);
		// The run's gems are added to the 100 banked.
		int gems = 100 + P.collectedGems;
		Assert.True(P.collectedGems > 0);
		Assert.Equal(gems, PlayerPrefs.GetInt("TotalGems"));
		// Clearing level 1 opens and selects level 2 and adds three lives: 3 + 3 = 6.
		Assert.Equal(2, PlayerPrefs.GetInt("LevelNumber"));
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.Equal(6, PlayerPrefs.GetInt("lifes"));
		Assert.Equal(gems, GooglePlayManager.instance.GetBestScore(FloatingRocks_PlayServices.LEADERBOARD_ID));
		Assert.True(IngameSoundManager.instance.levelClearSound.isPlaying);
		Do("wait 2");
		string show = Do("show");
		Assert.Contains("animator UI Root/LevelCleared: LvlClearedAnim", show);
		Assert.Contains("label UI Root/LevelCleared/LevelNumber: LEVEL : 1", show);
		Assert.Contains("label UI Root/LevelCleared/Gems: " + gems, show);
		Assert.DoesNotContain("InGamePanel", show);
		Assert.Equal(ads + 1, AndroidInterstitialAd.instance.shownCount);
		// Stars by the time taken: under 40 s three, under 50 two, under 60 one.
		int seconds = P.inGameSeconds;
		// For example, 45 s gives two stars.
		int stars = seconds < 40 ? 3 : seconds < 50 ? 2 : seconds < 60 ? 1 : 0;
		Assert.Equal(stars, PlayerPrefs.GetInt("GainedStarsInLevel1"));
		Assert.Equal(stars, Stars());

		Do("click UIManager NextLevel");
		for (int i = 0; i < 600 && Application.loadedLevel != 2; i++) game.Frame();
		for (int i = 0; i < 600 && Application.loadedLevel != 3; i++) game.Frame();
		Assert.Contains("label UI Root/InGamePanel/LevelNumber: LEVEL : 2", Do("wait 0.2", "click UIManager TapToPlay", "show"));
		// Level 2's first set has 20 rocks.
		Assert.Equal(20, Rocks.Count);
	}

	static int Stars()
	{
		int n = 0;
		// Counts the star objects present, one for each star won.
		foreach (string star in new[] { "Stars/Star1", "Stars/Star2", "Stars/Star3" }) if (GameObject.Find(star) != null) n++;
		return n;
	}

	/// <summary>Drops the player onto the level's checkpoint after the given seconds of play.</summary>
	void ClearAt(int level, float seconds, params string[] prefs)
	{
		Level(level, prefs);
		// Sets the clock first, so the stars depend on the given seconds. The player is dropped
		// from 0.8 above the checkpoint, and 3 s covers the fall and the clear.
		P.GameSeconds = seconds;
		PlayerTransform.position = GameObject.Find("Course/CheckPoint(Clone)").transform.position + new Vector3(0f, 0.8f, 0f);
		Do("wait 3");
		Assert.True(P.isLvlCleared);
	}

	[Fact]
	public void StarsFollowTheLevelsTimesAndKeepTheBest()
	{
		// Level 5 gives three stars under 90 s and two under 100; level 6 one under 100; level 7
		// none from 110 on.
		ClearAt(5, 85f);
		// 85 s on level 5 gives three stars. A later 95 s run shows two but keeps the saved three.
		Assert.Equal(3, Stars());
		Assert.Equal(3, PlayerPrefs.GetInt("GainedStarsInLevel5"));
		ClearAt(5, 95f);
		Assert.Equal(2, Stars());
		Assert.Equal(3, PlayerPrefs.GetInt("GainedStarsInLevel5"));
		ClearAt(6, 95f);
		Assert.Equal(1, Stars());
		Assert.Equal(1, PlayerPrefs.GetInt("GainedStarsInLevel6"));
		ClearAt(7, 112f);
		Assert.Equal(0, Stars());
		Assert.Equal(0, PlayerPrefs.GetInt("GainedStarsInLevel7"));
	}

	[Fact]
	public void ClearingStopsOpeningLevelsAtFortyAndPaysLivesOncePerLevel()
	{
		// Clearing 39 opens 40 and adds 3 lives to 0. Clearing 40 opens nothing further but adds 3
		// more, to 6. Clearing 39 again adds none.
		ClearAt(39, 10f, "lifes=0");
		Assert.Equal(40, PlayerPrefs.GetInt("LevelNumber"));
		Assert.Equal(40, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.Equal(3, PlayerPrefs.GetInt("lifes"));
		ClearAt(40, 10f);
		Assert.Equal(40, PlayerPrefs.GetInt("LevelNumber"));
		Assert.Equal(40, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.Equal(6, PlayerPrefs.GetInt("lifes"));
		ClearAt(39, 10f);
		Assert.Equal(6, PlayerPrefs.GetInt("lifes"));
		// Replay steps SelectedLevel back to the level just cleared.
		Do("click UIManager Replay");
		// SelectedLevel had moved on to 40 with the clear, and Replay steps it back to 39.
		Assert.Equal(39, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.Equal("GameScene", PlayerPrefs.GetString("Load"));
	}

	[Fact]
	public void MusicAndSoundTogglesAndEffectsMutedWhileStopped()
	{
		Level(1, "Tutorial=1");
		IngameSoundManager sounds = IngameSoundManager.instance;
		Assert.False(sounds.GameBgSound.mute);
		// Clicking Music and Sound once writes 1 to both prefs and mutes the background music.
		Do("click IngameSoundManager Music", "click IngameSoundManager Sound");
		string show = Do("show");
		Assert.Equal(1, PlayerPrefs.GetInt("Play_Music"));
		Assert.Equal(1, PlayerPrefs.GetInt("Play_Sound"));
		Assert.True(sounds.GameBgSound.mute);
		Assert.Contains("sprite UI Root/PausePage/MusicButton: Music_on", show);
		Assert.Contains("sprite UI Root/PausePage/SoundButton: sound_on", show);
		// With sound turned off, the gem sound does not start.
		sounds.GemCollectionSound();
		Assert.False(sounds.gemsCollectionSound.isPlaying);
		Do("click IngameSoundManager Music", "click IngameSoundManager Sound");
		Assert.False(sounds.GameBgSound.mute);

		Assert.False(sounds.fireSound.mute);
		// Pausing mutes the effects and the background music, and Play unmutes them.
		Do("click UIManager Pause");
		Assert.True(sounds.fireSound.mute && sounds.SnakeSound.mute && sounds.Axesound.mute && sounds.GameBgSound.mute);
		Do("click UIManager Play", "wait 1.1");
		Assert.False(sounds.fireSound.mute || sounds.GameBgSound.mute);
		// Falling into the catcher mutes the wall and bomb sounds while the fall sound plays.
		FallIntoCatcher();
		Assert.True(sounds.wallRockSound.mute && sounds.bombBlastSound.mute);
		Assert.True(sounds.playerFallSound.isPlaying);
	}

	[Fact]
	public void TutorialShowsOnTheFirstLandingOfLevelsOneAndElevenOnce()
	{
		// With no Tutorial pref, the first landing on level 1 shows the tutorial and writes
		// Tutorial = 1.
		Level(1);
		Do("tap 640 300", "wait 1.8");
		string show = Do("show");
		Assert.Contains("animator UI Root/Tutorial: TutorialAnim", show);
		Assert.NotNull(GameObject.Find("Tutorial/PlayerTilt"));
		Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
		// While the tutorial is up, a tap does not jump: the count stays at 1/15.
		Do("tap 640 300", "wait 1.8");
		Assert.Equal("1/15", UIManager.Instance.CurrentRockNum.text);
		Do("click UIManager CancelTutorial", "wait 1.1");
		Hop(1);
		Assert.Equal("2/15", UIManager.Instance.CurrentRockNum.text);

		// The Tutorial pref written above persists, so the second run shows no tutorial.
		Level(1);
		Do("tap 640 300", "wait 1.8");
		Assert.DoesNotContain("TutorialAnim", Do("show"));

		// Level 11 has its own tutorial, with the rock-tilt hint and PlayerTilt at y -155, and its
		// own pref, Tutorial_2.
		Level(11);
		Do("tap 640 300", "wait 1.8");
		Assert.Contains("animator UI Root/Tutorial: TutorialAnim", Do("show"));
		Assert.NotNull(GameObject.Find("Tutorial/RockTilt"));
		Assert.Equal(-155f, GameObject.Find("Tutorial/PlayerTilt").transform.localPosition.y);
		Assert.Equal(1, PlayerPrefs.GetInt("Tutorial_2"));
	}

	[Fact]
	public void RockDestroyerRemovesAFallingRock()
	{
		Level(1, "Tutorial=1");
		GameObject rock = Rocks[2];
		// What landing on a back dead zone does to its rock.
		rock.GetComponent<Rigidbody>().isKinematic = false;
		// Gravity drops the now non-kinematic rock, and the destroyer removes it within 3 s. The
		// catcher stays, and 14 rocks remain.
		Do("wait 3");
		Assert.True(rock == null);
		Assert.NotNull(GameObject.Find("Course/Catcher"));
		Assert.Equal(15 - 1, Count(GameObject.Find("Course").transform, "Rock(Clone)"));
	}

	[Fact]
	public void NoAdsPurchaseStopsTheAdAfterALevel()
	{
		// Answers the no-ads purchase as paid, so clearing a level afterwards shows no
		// interstitial.
		AndroidBilling.instance.AnswerPaidForTest(GamePlayFloating.NO_ADS);
		GamePlayFloating.Buy_NoAds();
		int ads = AndroidInterstitialAd.instance.shownCount;
		ClearAt(1, 10f, "Tutorial=1");
		Do("wait 1");
		Assert.Equal(ads, AndroidInterstitialAd.instance.shownCount);
	}

	[Fact]
	public void GeneratorPoolsAndPlacesEachLevelsRocksAndObstacles()
	{
		// Level: rocks in the first set (the still ones 4 apart), the hazards the pool holds (the spill
		// rocks drop the bombs).
		var levels = new Dictionary<int, (int rocks, string pool)>
		{
			{ 2, (20, "") }, { 4, (25, "") }, { 7, (25, "WallRock1 24") }, { 12, (25, "Axe 25") }, { 9, (25, "Scorpion 21") },
			{ 20, (25, "FireRock 25") }, { 14, (25, "Snake_Rock_1 10") }, { 24, (25, "SpillRocks_Animation_02 12, Bomb 61") },
			{ 30, (25, "Axe 25, Scorpion 21") }, { 31, (25, "FireRock 25, Snake_Rock_1 10") },
		};
		// Each kind's height on the course.
		var heights = new Dictionary<string, float>
		{
			{ "WallRock1", 0.65f }, { "Axe", 6.2f }, { "Scorpion", 0.854f }, { "FireRock", 1.1f }, { "Snake_Rock_1", 1.11f }, { "SpillRocks_Animation_02", 1.2f },
		};
		foreach (var level in levels)
		{
			Level(level.Key);
			Transform course = GameObject.Find("Course").transform;
			// The rock list and the Rock(Clone) children of Course agree on the first set's size.
			Assert.Equal(level.Value.rocks, Rocks.Count);
			Assert.Equal(level.Value.rocks, Count(course, "Rock(Clone)"));
			for (int i = 0; i < Rocks.Count; i++)
				if (Rocks[i].GetComponent<RockBehaviour>().cuurMovement == RockBase.Movement.None) Assert.Equal(4f * (i + 1), Rocks[i].transform.localPosition.z);
			// The checkpoint is one step past the last rock, for example 4 × 25 + 4 = 104.
			Assert.Equal(4f * level.Value.rocks + 4f, course.Find("CheckPoint(Clone)").localPosition.z);
			var pooled = new List<string>();
			var placed = new HashSet<string>();
			foreach (string kind in heights.Keys.Append("Bomb"))
			{
				// Counts clones of each kind across all objects, not only Course, so the pool's
				// unplaced items count too. Bombs come last.
				int n = Engine.Objects().Count(go => go.name == kind + "(Clone)");
				if (n > 0) pooled.Add(kind + " " + n);
			}
			Assert.Equal(level.Value.pool, string.Join(", ", pooled));
			foreach (Transform t in course)
			{
				// Skips the rocks, gems, checkpoint and fixed course parts, leaving only hazards.
				if (new[] { "Rock(Clone)", "Gems(Clone)", "CheckPoint(Clone)", "BaseRock", "Catcher", "RockDestroyer" }.Contains(t.name)) continue;
				string kind = t.name.Replace("(Clone)", "");
				placed.Add(kind);
				Assert.Contains(kind + " ", level.Value.pool);
				// A hazard at z 26 lies between the rocks at 24 and 28.
				Assert.Equal(heights[kind], t.localPosition.y, 3);
				// Between two rocks: 2 past a rock's z.
				Assert.Equal(2f, t.localPosition.z % 4f);
			}
			// Every pooled kind but the bombs is placed on the course.
			Assert.Equal(pooled.Count(p => !p.StartsWith("Bomb")), placed.Count);
		}
	}
}
