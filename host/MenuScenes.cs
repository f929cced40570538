// Scenes 0 (MainMenu), 1 (MenuPage) and 2 (Loading): just the objects their scripts look up or bind.
// Objects that hold a script are named after it, so `click MenuPageScript StartGame` is the start button.
using System.Collections.Generic;
using UnityEngine;
using static SceneKit;

public static class MenuScenes
{
	/// <summary>Levels on each page of the level selection (four pages hold Level1…Level50).</summary>
	public const int LevelsPerPage = 15;

	/// <summary>The comic intro: panel 1 is shown, panels 2 to 5 wait for their fade-in.</summary>
	public static void BuildMainMenu()
	{
		MainMenuManager manager = Add<MainMenuManager>(Obj("MainMenuManager", null));
		GameObject comic = Obj("Comic", null);
		string[] fields = { "one", "two", "three", "four", "five" };
		for (int i = 0; i < 5; i++)
		{
			UISprite panel = Sprite("Panel" + (i + 1), comic, "comic_" + (i + 1));
			panel.alpha = i == 0 ? 1f : 0f;
			TweenAlpha fade = Add<TweenAlpha>(panel.gameObject, t => { t.from = 0f; t.to = 1f; t.duration = 1f; });
			Set(manager, fields[i], fade);
		}
	}

	/// <summary>
	/// The home menu with its settings, popups, level selection, level details and market. The UI
	/// camera looks along +z with one world unit a screen pixel; the swipe area and the multi-touch
	/// blocker in front of it cover the screen.
	/// </summary>
	public static void BuildMenuPage()
	{
		Camera uiCamera = Add<Camera>(Obj("UICamera", null, 0f, 0f, -10f), c => c.orthographicSize = Screen.height / 2f);
		GameObject swipeArea = Obj("SwipeArea", null);
		swipeArea.tag = "key";
		Add<BoxCollider>(swipeArea, b => b.size = new Vector3(Screen.width, Screen.height, 1f));
		GameObject blocker = Blocker("MultiTouchCheck", null);
		blocker.transform.localPosition = new Vector3(0f, 0f, -2f);
		blocker.GetComponent<BoxCollider>().size = new Vector3(Screen.width, Screen.height, 1f);

		GameObject dullBg = Hidden("DullBg", null);
		Add<UISprite>(dullBg, s => s.spriteName = "dull_bg");

		// Settings: the button and its six options (child 5 is the tilt settings option).
		GameObject settingsBut = Obj("SettingsBut", null);
		Add<UIPanel>(settingsBut, p => p.depth = 22);
		Animator settingsAnim = Add<Animator>(settingsBut);
		GameObject options = Obj("SettingOptions", null);
		string[] optionNames = { "MusicBut", "SoundBut", "CreditsBut", "Option3", "Option4", "TiltBut" };
		foreach (string name in optionNames) Obj(name, options, 215f, 180f);
		Add<UIPanel>(options.transform.GetChild(5).gameObject, p => p.depth = 20);

		// The first-run guide: the dull overlay with its two arrows (settings, then tilt settings).
		GameObject oneTimeDull = Hidden("OneTimeDullEffect", null);
		Add<UIPanel>(oneTimeDull, p => p.depth = 20);
		Add<UISprite>(oneTimeDull, s => s.spriteName = "dull_bg");
		GameObject arrow1 = Sprite("Arrow1", oneTimeDull, "arrow").gameObject;
		GameObject arrow2 = Sprite("Arrow2", oneTimeDull, "arrow").gameObject;
		arrow2.SetActive(false);

		GameObject tilt = Obj("TiltSettings", null);
		Animator tiltAnim = Add<Animator>(tilt);
		GameObject tiltChecked = Sprite("TiltChecked", tilt, "radio_on").gameObject;
		GameObject tiltButton = Sprite("TiltButton", tilt, "radio_off").gameObject;
		GameObject tapChecked = Sprite("TapChecked", tilt, "radio_on").gameObject;
		GameObject tapButton = Sprite("TapButton", tilt, "radio_off").gameObject;

		Add<MenuPageScript>(Obj("MenuPageScript", null), m =>
		{
			m.setting_options = options;
			m.DullBgOnPopup = dullBg;
			m.multiTochCheck = blocker;
			m.settings_but = settingsBut;
			m.oneTimeArrow_1 = arrow1;
			m.oneTimeArrow_2 = arrow2;
			m.oneTimeDullEffect = oneTimeDull;
			m.TiltRadioBut = tiltChecked;
			m.tilButtMove = tiltButton;
			m.tapRadioBut = tapChecked;
			m.tapButMove = tapButton;
			m.settingButAnim = settingsAnim;
			m.startButAnim = Anim("StartBut", null);
			m.marketButAnim = Anim("MarketBut", null);
			m.titleAnim = Anim("Title", null);
			m.ExitPopupAnim = Anim("ExitPopup", null);
			m.creditsAnim = Anim("Credits", null);
			m.TutorialAnim = Anim("Tutorial", null);
			m.TiltSetting = tiltAnim;
			m.deviceBackButtSound = Sound("BackKeySound", m.gameObject);
		});

		Add<SoundManager>(Obj("SoundManager", null), s =>
		{
			s.music = Add<UISprite>(options.transform.GetChild(0).gameObject);
			s.sound = Add<UISprite>(options.transform.GetChild(1).gameObject);
			s.menuBgSoung = Looping(Sound("MenuMusic", s.gameObject));
		});

		BuildLevelSelection(uiCamera);
		BuildLevelInfo();
		BuildMarket(uiCamera);

		GameObject snake = Obj("Snake", null);
		Add<Animation>(snake);
		Add<snakeAnimInMenu>(snake, s => s.snakesound = Looping(Sound("SnakeSound", snake)));
		GameObject axe = Obj("Axe", null);
		Add<AxeMoveInMenu>(axe, a => { a.speed = 2f; a.angle = 40f; a.AxeSound = Looping(Sound("AxeSound", axe)); });

		GameObject fire = Obj("MenuFire", null);
		Add<ParticleOrganize>(fire, p =>
		{
			p.fireParticle1 = Emitter("FireParticle1", fire);
			p.fireParticle2 = Emitter("FireParticle2", fire);
			p.FiringCube1 = Obj("FiringCube1", fire);
			p.FiringCube2 = Obj("FiringCube2", fire);
			p.FiringCube1.transform.localScale = p.FiringCube2.transform.localScale = new Vector3(1f, 1f, 0.5f);
			p.fireSound = Sound("FireSound", fire);
		});
	}

	/// <summary>
	/// The level selection page: its animators and labels, and the paged grid of Level1…Level50,
	/// each with the lock (child 0, ItemClick.ClickedOnLock), the button (child 1, ItemClick.Clicked),
	/// three open-level visuals and the three earned stars.
	/// </summary>
	static void BuildLevelSelection(Camera uiCamera)
	{
		Animator pageAnim = Anim("LvlSelPage", null);
		GameObject grid = Obj("Levels", null);
		LoadItems items = Add<LoadItems>(grid, l => { l.listItms = new List<GameObject>(); l.LockedItems = new List<GameObject>(); });
		Add<SwipeLvlSelection>(grid, s => { s.ui_camera = uiCamera; s.minSwipeDistX = 50f; s.minSwipeDistY = 50f; });
		GameObject pageObj = null;
		for (int level = 1; level <= 50; level++)
		{
			int index = (level - 1) % LevelsPerPage;
			if (index == 0) pageObj = Obj("Page" + ((level - 1) / LevelsPerPage + 1), grid, 1385f * ((level - 1) / LevelsPerPage));
			GameObject lvl = Obj("Level" + level, pageObj, -400f + 200f * (index % 5), 150f - 150f * (index / 5));
			GameObject lockCover = Sprite("Lock", lvl, "lock").gameObject;
			GameObject button = Obj("Button", lvl);
			Add<ItemClick>(lockCover, c => c.Total_level_parent = items);
			Add<ItemClick>(button, c => c.Total_level_parent = items);
			Label("Number", lvl, "" + level);
			Obj("Frame", lvl);
			Obj("StarsBg", lvl);
			for (int s = 1; s <= 3; s++) Sprite("Star" + s, lvl, "star");
		}

		GameObject allGems = Obj("AllGems", null);
		GameObject lives = Obj("FreeLives", null);
		Add<LevelSelection>(Obj("LevelSelection", null), l =>
		{
			l.LvlSelPageAnim = pageAnim;
			l.AllGemsInLvlAnim = Add<Animator>(allGems);
			l.totGems = Label("Count", allGems);
			l.freeLfLbl = Label("Count", lives);
			l.BackInLvlAnim = Anim("BackInLvl", null);
			l.NoAdsInLvlAnim = Anim("NoAdsInLvl", null);
			l.TutorialBut = Anim("HelpBut", null);
		});
	}

	/// <summary>
	/// The level details popup: the unlocked view (star times, jump count, the eleven cells, the
	/// stars with the earned ones as children 3 to 5) and the locked view (message and share offer).
	/// </summary>
	static void BuildLevelInfo()
	{
		GameObject popup = Obj("levelInfo", null);
		Add<Animator>(popup);
		GameObject unlocked = Obj("Unlocked", popup);
		GameObject locked = Hidden("Locked", popup);
		GameObject cells = Obj("Cells", unlocked);
		GameObject stars = Obj("Stars", unlocked);
		for (int i = 1; i <= 3; i++) Sprite("Star" + i, stars, "star_grey");
		for (int i = 1; i <= 3; i++) Sprite("Earned" + i, stars, "star").gameObject.SetActive(false);
		Add<levelInfo>(popup, l =>
		{
			l.star1_Lbl = Label("Star1Time", unlocked);
			l.star2_Lbl = Label("Star2Time", unlocked);
			l.star3_Lbl = Label("Star3Time", unlocked);
			l.TotalJumps = Label("Jumps", unlocked);
			l.DullBg = new List<GameObject>();
			for (int i = 0; i < 11; i++) l.DullBg.Add(Sprite("Cell" + i, cells, "cell").gameObject);
			l.starsParent = stars;
			l.UnLockedParentObj = unlocked;
			l.LockedParentObj = locked;
			l.lockedlvlStatus = Label("Status", locked);
			l.sharable_Fb = Sprite("ShareFb", locked, "fb_share").gameObject;
			l.notSharable_Fb = Sprite("NoShareFb", locked, "fb_share_off").gameObject;
		});
	}

	/// <summary>The market: its animators, the gem label, the paged item strip and its two arrows.</summary>
	static void BuildMarket(Camera uiCamera)
	{
		GameObject page = Obj("MarketPage", null);
		Animator pageAnim = Add<Animator>(page);
		GameObject left = Sprite("LeftArrow", page, "arrow_left").gameObject;
		GameObject right = Sprite("RightArrow", page, "arrow_right").gameObject;
		Add<SwipMarket>(Obj("MarketItems", page, 0f, -265f), s =>
		{
			s.ui_camera = uiCamera;
			s.minSwipeDistX = 50f;
			s.minSwipeDistY = 50f;
			s.LeftMrktBut = left;
			s.RightMrktBur = right;
		});
		GameObject gems = Obj("MarketGems", null);
		Add<MarketPageScript>(Obj("MarketPageScript", null), m =>
		{
			m.MarketPageAnim = pageAnim;
			m.TotCoinInMarketAnim = Add<Animator>(gems);
			m.MarketTotGems = Label("Count", gems);
			m.BackButInMarketAnim = Anim("MarketBack", null);
			m.ButtonSound = Sound("ButtonSound", m.gameObject);
		});
	}

	/// <summary>The loading screen: the tip label and the three cycling dots.</summary>
	public static void BuildLoading()
	{
		GameObject go = Obj("Loading", null);
		Add<Loading>(go, l =>
		{
			l.tips = Label("Tip", go);
			l.AllDots = Sprite("AllDots", go, "dots").gameObject;
			l.Dot1 = Sprite("Dot1", go, "dot").gameObject;
			l.Dot2 = Sprite("Dot2", go, "dot").gameObject;
			l.Dot3 = Sprite("Dot3", go, "dot").gameObject;
		});
	}

	/// <summary>A source that plays from the scene's start and loops (Unity's play on awake).</summary>
	static AudioSource Looping(AudioSource source)
	{
		source.loop = true;
		source.Play();
		return source;
	}

	static GameObject Emitter(string name, GameObject parent)
	{
		GameObject go = Obj(name, parent);
		Add<EllipsoidParticleEmitter>(go);
		return go;
	}
}
