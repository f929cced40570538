// Scene 3 (GameScene): just the objects its scripts look up or bind.
using UnityEngine;
using static SceneKit;

public static class GameScene
{
	/// <summary>The layer PlayerController's whatIsGround mask selects.</summary>
	public const int GroundLayer = 8;

	/// <summary>
	/// One jumpable rock: RockBehaviour and a kinematic Rigidbody on the root; under child 0 the
	/// JumpPoint (top centre), UnsafePoint (the two side edges), BackDeadZone (the back edge) colliders
	/// and the Safe mesh, all on the ground layer. The colliders' tops are at the root's height.
	/// </summary>
	public static GameObject RockTemplate(string name, GameObject parent)
	{
		GameObject rock = Obj(name, parent);
		Add<Rigidbody>(rock, r => r.isKinematic = true);
		GameObject body = Obj("Rock", rock);
		Animator dump = Add<Animator>(body);
		Point("JumpPoint", body, 0f, 0f, new Vector3(1.6f, 0.3f, 2f));
		Point("UnsafePoint", body, -1.3f, 0f, new Vector3(1f, 0.3f, 2f));
		Point("UnsafePoint", body, 1.3f, 0f, new Vector3(1f, 0.3f, 2f));
		GameObject back = Obj("BackDeadZone", body, 0f, -0.15f, -1.25f);
		back.tag = "BackDeadZone";
		back.layer = GroundLayer;
		back.transform.localScale = new Vector3(3.6f, 0.3f, 0.5f);
		Add<MeshCollider>(back);
		// The Safe mesh only marks where a balancing player stands; its collider stays off so that
		// the rock destroyer, which removes a collider's grandparent, never reaches the level holder.
		// A balancing player is put 0.1 above Safe's local position under the UnsafePoint he landed
		// on, which is then just on its top.
		GameObject safe = Obj("Safe", body, 0f, -0.1f, 0f);
		safe.layer = GroundLayer;
		Add<MeshCollider>(safe, m => m.enabled = false);
		Add<RockBehaviour>(rock, b => { b.rockDumpAnim = dump; b.safeRockAnim = Add<Animator>(safe); });
		return rock;
	}

	static void Point(string tag, GameObject body, float x, float z, Vector3 size)
	{
		GameObject p = Obj(tag, body, x, 0f, z);
		p.tag = tag;
		p.layer = GroundLayer;
		Add<BoxCollider>(p, b => { b.size = size; b.center = new Vector3(0f, -size.y / 2f, 0f); });
	}

	/// <summary>
	/// The level: managers first (their Starts run in this order, the pool and generator before
	/// LevelManager asks for the first chunk), then the course, the HUD and the player standing on
	/// the base rock 4 before rock 1.
	/// </summary>
	public static void Build()
	{
		GameObject prefabs = Hidden("Prefabs", null);
		Add<GameManager>(Obj("GameManager", null));
		Add<AndroidAds>(Obj("AndroidAds", null));
		Add<FloatingRocks_PlayServices>(Obj("FloatingRocks_PlayServices", null));
		GameObject sounds = Obj("SoundsManager", null);
		Add<SoundsManager>(sounds, m => m.dieSound = Add<AudioSource>(sounds));

		GameObject pool = Obj("PoolManager", null);
		GameObject[] rocks = new GameObject[51];
		rocks[0] = RockTemplate("Rock", prefabs);
		for (int i = 1; i < rocks.Length; i++) rocks[i] = rocks[0];
		Add<ObjectPool>(pool, p =>
		{
			Set(p, "inactivePool", Obj("inactivePool", pool).transform);
			Set(p, "inactiveObstacles", Obj("inactiveObstacles", pool).transform);
			Set(p, "inactiveGems", Obj("inactiveGems", pool).transform);
			Set(p, "inactiveBombs", Obj("inactiveBombs", null).transform);
			Set(p, "rockPrefabs", rocks);
			Set(p, "checkPoint", CheckPoint(prefabs));
			Set(p, "gemsPrefab", new[] { Gem(prefabs) });
			Set(p, "scorpionPrefab", HazardPrefabs.Scorpions(prefabs));
			Set(p, "wallRockPrefab", HazardPrefabs.WallRocks(prefabs));
			Set(p, "axePrefab", HazardPrefabs.Axes(prefabs));
			Set(p, "FireRockPrefab", HazardPrefabs.FireRocks(prefabs));
			Set(p, "snakeRockPrefab", HazardPrefabs.SnakeRocks(prefabs));
			Set(p, "spillRockPrefab", HazardPrefabs.SpillRocks(prefabs));
			Set(p, "BombPrefab", HazardPrefabs.Bombs(prefabs));
		});

		// Rock n (local z 4n) sits at world z 4n - 6, so a saved player put at his rock's local
		// position (PlayerController.SavedPlayer) lands back on it.
		GameObject course = Obj("Course", null, 0f, 0f, -6f);
		GameObject baseRock = Obj("BaseRock", course);
		baseRock.tag = "BaseRock";
		baseRock.layer = GroundLayer;
		Add<BoxCollider>(baseRock, b => { b.size = new Vector3(3f, 0.3f, 3f); b.center = new Vector3(0f, -0.15f, 0f); });
		GameObject catcher = Obj("Catcher", course, 0f, -6f, 0f);
		catcher.tag = "Catcher";
		Add<BoxCollider>(catcher, b => { b.size = new Vector3(60f, 1f, 4000f); b.isTrigger = true; });
		// Deep enough that a player falling while the save-me offer comes up stops short of it.
		GameObject destroyer = Obj("RockDestroyer", course, 0f, -25f, 0f);
		destroyer.tag = "RockDestroyer";
		Add<BoxCollider>(destroyer, b => { b.size = new Vector3(60f, 1f, 4000f); b.isTrigger = true; });
		Add<RockDestroyer>(destroyer);
		Add<LevelGenerator>(Obj("LevelGenerator", null), g => Set(g, "levelHolder", course.transform));
		Add<LevelManager>(Obj("LevelManager", null));

		GameObject inGame;
		UIManager ui = Hud(out inGame);
		GameObject sound = Obj("IngameSoundManager", null);
		Add<IngameSoundManager>(sound, m =>
		{
			GameObject pause = ui.PausePage;
			m.sound = Sprite("SoundButton", pause);
			m.music = Sprite("MusicButton", pause);
			m.playerFallSound = Sound("playerFallSound", sound);
			m.GameBgSound = Sound("GameBgSound", sound);
			m.GameBgSound.loop = true;
			m.fireSound = Sound("fireSound", sound);
			m.levelClearSound = Sound("levelClearSound", sound);
			m.SnakeSound = Sound("SnakeSound", sound);
			m.bombBlastSound = Sound("bombBlastSound", sound);
			m.wallRockSound = Sound("wallRockSound", sound);
			m.Axesound = Sound("Axesound", sound);
			m.gemsCollectionSound = Sound("gemsCollectionSound", sound);
			m.starSound = Sound("starSound", sound);
		});
		Player(ui, inGame, sounds.GetComponent<SoundsManager>());
	}

	/// <summary>The HUD and panels of UIManager (a panel's showing is its animator's bool).</summary>
	static UIManager Hud(out GameObject inGamePanel)
	{
		GameObject root = Obj("UI Root", null);
		GameObject inGame = inGamePanel = Obj("InGamePanel", root);
		GameObject pause = Obj("PausePage", root);
		GameObject saveMe = Obj("SaveMe", root);
		GameObject cleared = Obj("LevelCleared", root);
		GameObject tutorial = Obj("Tutorial", root);
		GameObject tilt = Obj("ControlSettings", root);
		GameObject stars = Obj("Stars", cleared);
		Add<StarRepresention>(stars, s =>
		{
			s.star1 = Star("Star1", stars);
			s.star2 = Star("Star2", stars);
			s.star3 = Star("Star3", stars);
		});
		return Add<UIManager>(Obj("UIManager", root), u =>
		{
			// The start screen: its play button (TapToPlay) shows the in-game HUD.
			Set(u, "mainMenuPanel", Label("TapToPlay", root, "TAP TO PLAY").gameObject);
			Set(u, "inGamePanel", inGame);
			u.CurrentRockNum = Label("RockNumber", inGame);
			u.InGameLvlNumbr = Label("LevelNumber", inGame);
			u.freelifeingmelbl = Label("FreeLives", inGame);
			Set(u, "scoreGame", Label("Diamonds", inGame, "0"));
			u.timeLeftToBal = Sprite("BalanceBar", inGame, "balance");
			u.timeLeftToBal.gameObject.SetActive(false);
			u.PausePage = pause;
			u.PausePageAnim = Add<Animator>(pause);
			u.lvlNumPause = Label("LevelNumber", pause);
			u.star1Time = Label("Star1Time", pause);
			u.Star2Time = Label("Star2Time", pause);
			u.Star3Time = Label("Star3Time", pause);
			u.saveMeAnim = Add<Animator>(saveMe);
			u.SavemeGemsColLbl = Label("Gems", saveMe);
			u.FreelifesLbl = Label("FreeLives", saveMe);
			u.CountDownTimer = Sprite("CountDown", saveMe, "countdown");
			u.DIrectBuyAnim = Anim("DirectBuy", root);
			u.LvlClearAnim = Add<Animator>(cleared);
			u.LvlClearCoinsLbl = Label("Gems", cleared);
			u.LvlnmbrInLvlClr = Label("LevelNumber", cleared);
			u.lvlClearSound = Add<AudioSource>(cleared);
			u.LvlFailedAnim = Anim("LevelFailed", root);
			u.tutorialAnim = Add<Animator>(tutorial);
			u.PlayerTilt = Hidden("PlayerTilt", tutorial);
			u.RockTilt = Hidden("RockTilt", tutorial);
			u.TiltSetting = Add<Animator>(tilt);
			u.tilButtMove = Obj("ButtonsOff", tilt);
			u.TiltRadioBut = Obj("TiltOn", tilt);
			u.tapRadioBut = Obj("ButtonsOn", tilt);
			u.tapButMove = Obj("TiltOff", tilt);
			u.MultitouchCheck = Blocker("MultitouchCheck", root);
		});
	}

	static GameObject Star(string name, GameObject parent)
	{
		GameObject star = Sprite(name, parent, "star").gameObject;
		star.SetActive(false);
		return star;
	}

	/// <summary>The player: body collider, rigidbody, the animator's controller table, the base check at his feet.</summary>
	static void Player(UIManager ui, GameObject inGame, SoundsManager sounds)
	{
		GameObject player = Obj("Player", null, 0f, 0.05f, -6.3f);
		player.tag = "Player";
		Add<BoxCollider>(player, b => { b.size = new Vector3(0.6f, 1.8f, 0.6f); b.center = new Vector3(0f, 0.9f, 0f); });
		Add<Rigidbody>(player);
		Animator anim = Add<Animator>(player, a => a.runtimeAnimatorController = new RuntimeAnimatorController("Idle")
			.When("Idle", "Jump", "isJumped").After("Jump", "Idle", 0.8f)
			.When("Idle", "FallOnRock", "onRockFall").After("FallOnRock", "Idle", 0.3f));
		Camera fallCam = Add<Camera>(Obj("FallCamera", null, 0f, 3f, -10f), c => c.enabled = false);
		Add<PlayerController>(player, p =>
		{
			Set(p, "baseCheck", Obj("BaseCheck", player, 0f, 0.15f, 0f).transform);
			Set(p, "whatIsGround", (LayerMask)(1 << GroundLayer));
			// The scene's tilt gain: a full tilt (x 1) turns a balancing rock back at the 30 degrees a
			// second it leans by itself.
			Set(p, "accelerationValue", 60f);
			Set(p, "fallCam", fallCam);
			Set(p, "uiScript", ui);
			Set(p, "soundManager", sounds);
			p.player = player;
			p.playerAnim = anim;
			p.useAccelerometer = true;
			p.GemsCollectLabel = Label("Gems", inGame, "0");
			p.GameTimerLabel = Label("Timer", inGame, "00:00");
			p.testLabel = Label("TouchTest", inGame);
			p.testLabel.gameObject.SetActive(false);
			p.touchRectTest = p.testLabel;
			p.LeftTiltTexture = Hidden("LeftTilt", inGame);
			p.RightTiltTexture = Hidden("RightTilt", inGame);
		});
	}

	/// <summary>The checkpoint: one collider tagged checkPointers whose top is level with the rocks' when placed at y -0.5.</summary>
	static GameObject CheckPoint(GameObject prefabs)
	{
		GameObject check = Obj("CheckPoint", prefabs);
		check.tag = "checkPointers";
		check.layer = GroundLayer;
		Add<BoxCollider>(check, b => b.size = new Vector3(3f, 1f, 3f));
		return check;
	}

	/// <summary>A gem: the Gem trigger three levels under the root, beside its pick-up effect (child 0).</summary>
	static GameObject Gem(GameObject prefabs)
	{
		GameObject gem = Obj("Gems", prefabs);
		GameObject pivot = Obj("Pivot", Obj("Model", gem));
		Hidden("GemEffect", pivot);
		GameObject g = Obj("Gem", pivot);
		g.tag = "Gem";
		Add<SphereCollider>(g, s => { s.radius = 0.5f; s.isTrigger = true; });
		Add<Animator>(g);
		return gem;
	}
}
