/*
 * Drives the menus through a HostGame from scene 0: each test builds a fresh host, usually through
 * Home, which also waits out the intro, then feeds it text commands through Do and checks the text
 * that "show" returns or objects found by path. The game field is shared by Home, Do and the
 * tests, so a host must be created before any Do call. PlayerPrefs set before Home are read by the
 * menu as it loads, which is how tests seed saved levels and stars. Near lets position checks pass
 * within a distance.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The menus (the intro, the home menu, its sounds, level selection, level details, starting a
/// level and the market) through the host's commands from scene 0 on, then rules they rest on.
/// </summary>
public class MenuTests : EngineTest
{
	HostGame game;

	/// <summary>Starts the host at scene 0 and runs the intro into the home menu.</summary>
	string Home(params string[] lines)
	{
		// The level pages' target offset is static, so it is zeroed before the host starts;
		// otherwise a swipe from an earlier test would leave the pages off the first page, where
		// X("Levels") is expected to be 0.
		SwipeLvlSelection.MoveValue = 0f;
		game = new HostGame();
		game.Start();
		// The comic test shows scene 0 still at 10.9 s and scene 1 by 11.1 s, so 12 s always lands
		// in the home menu.
		game.Wait(12f);
		return Do(lines);
	}

	/// <summary>Runs command lines; the output of the last one (show) is returned.</summary>
	string Do(params string[] lines)
	{
		string output = "";
		// Each output overwrites the last, so only the final command's text comes back, and no
		// lines give "".
		foreach (string line in lines) output = game.Execute(line);
		return output;
	}

	/// <summary>
	/// GameObject.Find skips inactive objects, so false means the path is missing or switched off.
	/// </summary>
	static bool Active(string path) { return GameObject.Find(path) != null; }

	/// <summary>
	/// A missing path makes Find return null and the test fail with a NullReferenceException.
	/// </summary>
	static float X(string path) { return GameObject.Find(path).transform.localPosition.x; }

	[Fact]
	public void ComicPanelsFadeInTurnThenTheMenuLoads()
	{
		game = new HostGame();
		game.Start();
		TweenAlpha two = GameObject.Find("Comic/Panel2").GetComponent<TweenAlpha>();
		TweenAlpha five = GameObject.Find("Comic/Panel5").GetComponent<TweenAlpha>();
		// Panel2 must start between 2.0 and 2.1 s, and Panel5 between 8.0 and 8.1 s.
		game.Wait(2f);
		Assert.False(two.isRunning);
		game.Wait(0.1f);
		Assert.Contains("tween Comic/Panel2", game.Show());
		game.Wait(5.9f);
		Assert.False(five.isRunning);
		game.Wait(0.1f);
		Assert.True(five.isRunning);
		game.Wait(2.8f);
		// At 2 + 0.1 + 5.9 + 0.1 + 2.8 = 10.9 s the intro is still on; 0.2 s later MenuPage is
		// loaded.
		Assert.StartsWith("scene 0 (MainMenu)", game.Show());
		game.Wait(0.2f);
		Assert.StartsWith("scene 1 (MenuPage)", game.Show());
	}

	[Fact]
	public void HomeMenuSettingsGuideControlsCreditsAndExitPopup()
	{
		// First run: the guide's overlay shows, and the back key does nothing until it is done.
		string show = Home("key Escape", "click MenuPageScript Settings", "wait 2", "show");
		Assert.DoesNotContain("ExitPopupAnim", show);
		Assert.Contains("sprite OneTimeDullEffect/Arrow2", show);
		Assert.DoesNotContain("Arrow1", show);
		Assert.Equal(new Vector3(100f, 180f, 0f), GameObject.Find("SettingOptions/MusicBut").transform.localPosition, new Near(2f));

		show = Do("click MenuPageScript tiltSetting", "click MenuPageScript OnButtonMove", "show");
		Assert.Contains("animator TiltSettings: TiltSettings", show);
		Assert.DoesNotContain("OneTimeDullEffect", show);
		Assert.Contains("pref OneTimeArrow = 1", show);
		Assert.Contains("pref NoTilt = 1", show);
		Assert.Contains("sprite TiltSettings/TapChecked", show);
		Assert.DoesNotContain("TiltSettings/TiltChecked", show);
		game.Wait(2f);
		// Once the guide is done the music button slides from x 100 to 215 within 2 s, checked
		// within 2 units.
		Assert.Equal(new Vector3(215f, 180f, 0f), GameObject.Find("SettingOptions/MusicBut").transform.localPosition, new Near(2f));

		// Back closes the tilt settings; on the home screen it opens the exit popup; no closes it.
		show = Do("click MenuPageScript OnTiltMove", "key Escape", "show");
		Assert.Contains("pref NoTilt = 0", show);
		Assert.DoesNotContain("TiltSettings: TiltSettings", show);
		// Escape on the home screen opens the exit popup and ExitNo closes it, bringing back the
		// start button; a later Escape opens it again and the next one closes it.
		Assert.Contains("animator StartBut: StartButtAnim", Do("key Escape", "click MenuPageScript ExitNo", "show"));
		Assert.Contains("animator ExitPopup: ExitPopupAnim", Do("key Escape", "show"));
		Assert.DoesNotContain("ExitPopupAnim", Do("key Escape", "show"));

		Assert.Contains("animator Credits: CreditsMove", Do("click MenuPageScript Credits", "show"));
		Assert.Contains("animator StartBut: StartButtAnim", Do("key Escape", "show"));
		Assert.DoesNotContain("CreditsMove", game.Show());
		Assert.Contains("animator Tutorial: TutorialAnim", Do("click MenuPageScript Tutorial", "show"));
		Assert.DoesNotContain("TutorialAnim", Do("click MenuPageScript CancelTutorial", "show"));

		Do("click MenuPageScript ExitYes");
		// ExitYes ends the game, seen through the host's Quit flag.
		Assert.True(game.Quit);
	}

	[Fact]
	public void MenuSoundTogglesAndAnimations()
	{
		// Each toggle flips its pref from the fresh default; the value 1 here goes with the menu
		// music being muted.
		string show = Home("click SoundManager Music", "click SoundManager Sound", "show");
		Assert.Contains("pref Play_Music = 1", show);
		Assert.Contains("pref Play_Sound = 1", show);
		Assert.Contains("sprite SettingOptions/MusicBut: Music_on", show);
		Assert.Contains("sprite SettingOptions/SoundBut: sound_on", show);
		Assert.True(GameObject.Find("SoundManager/MenuMusic").GetComponent<AudioSource>().mute);
		// Music off also keeps the menu fire quiet; sound off mutes the snake and axe at once.
		game.Wait(6f);
		Assert.False(GameObject.Find("MenuFire/FireSound").GetComponent<AudioSource>().isPlaying);
		Assert.True(GameObject.Find("Snake/SnakeSound").GetComponent<AudioSource>().mute);
		Assert.True(GameObject.Find("Axe/AxeSound").GetComponent<AudioSource>().mute);

		// Both back on: the snake and axe sound again and still animate.
		Do("click SoundManager Music", "click SoundManager Sound");
		Assert.False(GameObject.Find("Snake/SnakeSound").GetComponent<AudioSource>().mute);
		Assert.False(GameObject.Find("Axe/AxeSound").GetComponent<AudioSource>().mute);
		Assert.False(GameObject.Find("SoundManager/MenuMusic").GetComponent<AudioSource>().mute);
		Assert.True(GameObject.Find("Snake").GetComponent<Animation>().IsPlaying("Idle"));
		// A changed z angle 0.3 s later proves the axe still swings with the sound back on.
		float angle = GameObject.Find("Axe").transform.localEulerAngles.z;
		game.Wait(0.3f);
		Assert.NotEqual(angle, GameObject.Find("Axe").transform.localEulerAngles.z);
		// With music on the fire sounds again within its 5 s round.
		AudioSource fire = GameObject.Find("MenuFire/FireSound").GetComponent<AudioSource>();
		bool played = false;
		// Capped at 300 frames so the test ends if the fire never sounds.
		for (int i = 0; i < 300 && !played; i++)
		{
			game.Frame();
			played = fire.isPlaying;
		}
		Assert.True(played);
	}

	[Fact]
	public void LevelSelectionOpensPagesAndCloses()
	{
		string show = Home("show");
		// A fresh start seeds level 1, 500 gems and 3 lives, with only level 1 open and no stars.
		Assert.Contains("pref LevelNumber = 1", show);
		Assert.Contains("pref TotalGems = 500", show);
		Assert.Contains("pref lifes = 3", show);
		Assert.Contains("label AllGems/Count: 500", show);
		Assert.Contains("label FreeLives/Count: 3", show);
		Assert.Contains("label Levels/Page1/Level1/Number: 1", show);
		Assert.DoesNotContain("Level1/Lock", show);
		Assert.Contains("sprite Levels/Page1/Level2/Lock", show);
		Assert.DoesNotContain("Level2/Number", show);
		Assert.DoesNotContain("Level1/Star", show);

		show = Do("click MenuPageScript StartGame", "wait 1", "swipe 900 360 300 360", "wait 2", "show");
		Assert.Contains("animator LvlSelPage: LvlSelPageAnim", show);
		Assert.Contains("animator HelpBut: HelpBut", show);
		Assert.DoesNotContain("StartButtAnim", show);
		// One swipe moves a page of 1385 units; four swipes give only -4155, three pages, so the
		// last swipe is held at the fourth and final page.
		Assert.Equal(-1385f, X("Levels"), 1f);
		Do("swipe 900 360 300 360", "wait 2", "swipe 900 360 300 360", "wait 2", "swipe 900 360 300 360", "wait 2");
		Assert.Equal(-4155f, X("Levels"), 1f);
		Do("swipe 300 360 900 360", "wait 2");
		Assert.Equal(-2770f, X("Levels"), 1f);
		// Ellipsis n jumps to -(n-1) × 1385, so Ellip_3 leaves -2770 as it is.
		Do("click Levels Ellip_3", "wait 2");
		Assert.Equal(-2770f, X("Levels"), 1f);
		Do("click Levels Ellip_2", "wait 2");
		Assert.Equal(-1385f, X("Levels"), 1f);
		Do("click Levels Ellip_1", "wait 2");
		Assert.Equal(0f, X("Levels"), 1f);

		// Back resets the pages to 0 even right after Ellip_2 moved them to -1385.
		show = Do("click Levels Ellip_2", "click LevelSelection Back", "wait 2", "show");
		Assert.DoesNotContain("LvlSelPageAnim", show);
		Assert.Contains("animator StartBut: StartButtAnim", show);
		Assert.Equal(0f, X("Levels"), 1f);
	}

	[Fact]
	public void LevelDetailsForOpenAndLockedLevels()
	{
		// Two saved stars must show Earned2 and not Earned3.
		PlayerPrefs.SetInt("GainedStarsInLevel1", 2);
		string show = Home("click MenuPageScript StartGame", "click Levels/Page1/Level1/Button Clicked", "wait 0.5", "show");
		Assert.Contains("pref SelectedLevel = 1", show);
		Assert.Contains("animator levelInfo: LevelDescAnim", show);
		Assert.Contains("sprite DullBg", show);
		Assert.Contains("label levelInfo/Unlocked/Star3Time: 0:40", show);
		Assert.Contains("label levelInfo/Unlocked/Star2Time: 0:50", show);
		Assert.Contains("label levelInfo/Unlocked/Star1Time: 1:00", show);
		Assert.Contains("label levelInfo/Unlocked/Jumps: 15", show);
		Assert.Contains("Cells/Cell9", show);
		Assert.DoesNotContain("Cells/Cell10", show);
		Assert.Contains("Stars/Earned2", show);
		Assert.DoesNotContain("Stars/Earned3", show);
		Assert.DoesNotContain("levelInfo/Locked", show);

		show = Do("click levelInfo Cancel", "wait 0.5", "show");
		Assert.DoesNotContain("LevelDescAnim", show);
		Assert.DoesNotContain("sprite DullBg", show);

		// Level 3 sits behind the still-locked level 2, so it gets the plain status without a
		// share button; level 2, next after the open one, offers the facebook share.
		show = Do("click Levels/Page1/Level3/Lock ClickedOnLock", "show");
		Assert.Contains("pref SelectedLckdLevel = 3", show);
		Assert.Contains("label levelInfo/Locked/Status: you have to unlock the primitive locked level.", show);
		Assert.Contains("sprite levelInfo/Locked/NoShareFb", show);
		Assert.DoesNotContain("Unlocked", show);
		show = Do("click Levels/Page1/Level2/Lock ClickedOnLock", "show");
		Assert.Contains("by sharing it on facebook", show);
		Assert.Contains("sprite levelInfo/Locked/ShareFb", show);
		Assert.DoesNotContain("NoShareFb", show);
	}

	[Fact]
	public void PlayFadesThroughLoadingIntoTheGame()
	{
		// Play sets the Load pref to GameScene and shows the fader before any scene changes.
		Home("click MenuPageScript StartGame", "click Levels/Page1/Level1/Button Clicked", "click levelInfo Play");
		Assert.True(Active("Fader_Name"));
		Assert.Equal("GameScene", PlayerPrefs.GetString("Load"));
		// Up to 300 frames for the fader to hand over to the Loading scene; the extra frame lets
		// it set its tip.
		for (int i = 0; i < 300 && Application.loadedLevel != 2; i++) game.Frame();
		game.Frame();
		string show = game.Show();
		Assert.StartsWith("scene 2 (Loading)", show);
		Assert.True(show.Contains("label Loading/Tip: Tilt to move for left and right.")
			|| show.Contains("label Loading/Tip: Try to jump on the center of the rock for safe landing.")
			|| show.Contains("label Loading/Tip: Tilt to balance when unsafe landing."), show);
		// The first dot appears between 0 and 0.35 s into Loading, and GameScene loads within
		// another 0.3 s.
		Assert.False(Active("Loading/Dot1"));
		game.Wait(0.35f);
		Assert.True(Active("Loading/Dot1"));
		Assert.False(Active("Loading/AllDots"));
		game.Wait(0.3f);
		Assert.StartsWith("scene 3 (GameScene)", game.Show());
	}

	[Fact]
	public void MarketPagesAndBuysNothingUnpaid()
	{
		string show = Home("click MenuPageScript Market", "show");
		Assert.Contains("animator MarketPage: MarketPageMove", show);
		Assert.Contains("label MarketGems/Count: 500", show);
		Assert.Contains("sprite MarketPage/LeftArrow", show);
		Assert.DoesNotContain("RightArrow", show);
		Assert.Contains("sprite MarketPage/RightArrow", Do("click MarketItems Left", "show"));
		// A Left click steps 450 units: the first plus five more is six clicks, yet the value
		// stops at -2250, five steps, so the last click is held at the final page.
		for (int i = 0; i < 5; i++) show = Do("click MarketItems Left", "show");
		Assert.DoesNotContain("LeftArrow", show);
		Assert.Equal(-2250f, SwipMarket.MoveValue);
		// MoveValue is the target; the items reach it within 1.5 s, and a right swipe steps back
		// 450 to -1800.
		game.Wait(1.5f);
		Assert.Equal(new Vector3(-2250f, -265f, 0f), GameObject.Find("MarketItems").transform.localPosition, new Near(1f));
		Do("swipe 300 360 900 360");
		Assert.Equal(-1800f, SwipMarket.MoveValue);

		string[] buys = { "StackOfGems", "BagOfGems", "GemsChest", "NoAds", "UnlockAllLevels" };
		foreach (string buy in buys) Do("click MarketPageScript " + buy);
		foreach (string label in new[] { "5000 gems", "7500 Gems", "10000 Gems", "No Ads", "UNLock ALl levels" })
			Assert.Contains("Analytics: event Market items / Buy / " + label, PlayerLog);
		// Split gives one more piece than matches, so 5 means one "not purchased" per item; gems,
		// level and ads prefs stay unchanged.
		Assert.Equal(5, PlayerLog.Split("not purchased").Length - 1);
		show = Do("show");
		Assert.Contains("pref TotalGems = 500", show);
		Assert.Contains("pref LevelNumber = 1", show);
		Assert.DoesNotContain("pref NoAds", show);

		show = Do("click MarketPageScript Back", "wait 2", "show");
		Assert.DoesNotContain("MarketPageMove", show);
		Assert.Contains("animator StartBut: StartButtAnim", show);
		Assert.Equal(new Vector3(0f, -265f, 0f), GameObject.Find("MarketItems").transform.localPosition, new Near(1f));
	}

	// ---- rules the menus rest on ----

	[Fact]
	public void BackKeyClosesOneScreenAPress()
	{
		// OneTimeArrow = 1 skips the first-run guide, so Escape closes screens from the first
		// press.
		PlayerPrefs.SetInt("OneTimeArrow", 1);
		Home("click MenuPageScript StartGame", "click Levels/Page1/Level1/Button Clicked", "wait 0.5");
		string show = Do("key Escape", "show");
		Assert.DoesNotContain("LevelDescAnim", show);
		Assert.Contains("LvlSelPageAnim", show);
		show = Do("key Escape", "show");
		Assert.DoesNotContain("LvlSelPageAnim", show);
		Assert.DoesNotContain("ExitPopupAnim", show);
		Assert.Contains("ExitPopupAnim", Do("key Escape", "show"));

		// The market and the tutorial, which hands back to the level selection.
		Assert.DoesNotContain("MarketPageMove", Do("key Escape", "click MenuPageScript Market", "key Escape", "show"));
		show = Do("click MenuPageScript StartGame", "click MenuPageScript Tutorial", "key Escape", "show");
		Assert.DoesNotContain("TutorialAnim", show);
		Assert.Contains("LvlSelPageAnim", show);
	}

	[Fact]
	public void OpenLevelsShowTheirSavedStars()
	{
		// LevelNumber 4 opens levels 1 to 4; level 3 has no saved stars and level 5 stays locked.
		PlayerPrefs.SetInt("LevelNumber", 4);
		PlayerPrefs.SetInt("GainedStarsInLevel1", 3);
		PlayerPrefs.SetInt("GainedStarsInLevel2", 1);
		PlayerPrefs.SetInt("GainedStarsInLevel4", 2);
		string show = Home("show");
		// With LevelNumber already saved, no TotalGems pref is shown, unlike the fresh start's
		// 500.
		Assert.DoesNotContain("pref TotalGems", show);
		foreach (string star in new[] { "Level1/Star1", "Level1/Star2", "Level1/Star3", "Level2/Star1", "Level4/Star1", "Level4/Star2" })
			Assert.Contains("Page1/" + star, show);
		foreach (string hidden in new[] { "Level2/Star2", "Level3/Star", "Level4/Star3", "Level4/Lock", "Level5/Star", "Level5/Number" })
			Assert.DoesNotContain(hidden, show);
		Assert.Contains("Level5/Lock", show);

		// A paid unlock of all levels opens them in the open selection at once.
		AndroidBilling.instance.AnswerPaidForTest(GamePlayFloating.UNLOCK_ALL_LEVELS);
		show = Do("click MenuPageScript Market", "click MarketPageScript UnlockAllLevels", "show");
		Assert.DoesNotContain("/Lock", show);
		Assert.Contains("label Levels/Page4/Level50/Number: 50", show);

		// Levels 41 to 50 show their own star times and cells, not those the last level left.
		show = Do("click MarketPageScript Back", "click MenuPageScript StartGame", "click Levels/Page3/Level39/Button Clicked", "show");
		Assert.Contains("Cells/Cell10", show);
		show = Do("click levelInfo Cancel", "click Levels/Page3/Level41/Button Clicked", "show");
		Assert.Contains("label levelInfo/Unlocked/Star3Time: 3:00", show);
		Assert.Contains("label levelInfo/Unlocked/Star2Time: 3:20", show);
		Assert.Contains("label levelInfo/Unlocked/Star1Time: 3:40", show);
		Assert.DoesNotContain("Cells/Cell10", show);
	}

	/// <summary>Vectors equal within a distance.</summary>
	class Near : System.Collections.Generic.IEqualityComparer<Vector3>
	{
		/// <summary>
		/// Equals counts a distance exactly equal to within as equal.
		/// </summary>
		readonly float within;
		public Near(float within) { this.within = within; }
		public bool Equals(Vector3 a, Vector3 b) { return (a - b).magnitude <= within; }
		/// <summary>
		/// Closeness is not transitive, so all vectors share one hash and the comparer relies on
		/// Equals alone.
		/// </summary>
		public int GetHashCode(Vector3 v) { return 0; }
	}
}
