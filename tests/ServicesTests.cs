using UnityEngine;
using Xunit;

/// <summary>
/// The project's own classes that stand between the scripts and the plug-in's services, and the
/// small scripts that rest on the engine's time alone.
/// </summary>
public class ServicesTests : EngineTest
{
	[Fact]
	public void PurchasesGrantOnlyWhatBillingAnswersPaid()
	{
		PlayerPrefs.SetInt("TotalGems", 500);
		GamePlayFloating.Buy_StackOfGems();
		GamePlayFloating.Buy_NoAds();
		Assert.Equal(500, PlayerPrefs.GetInt("TotalGems"));
		Assert.Equal(0, PlayerPrefs.GetInt("NoAds"));

		AndroidBilling.instance.AnswerPaidForTest(GamePlayFloating.STACK_OF_GEMS);
		GamePlayFloating.Buy_StackOfGems();
		Assert.Equal(5500, PlayerPrefs.GetInt("TotalGems"));
		GamePlayFloating.Buy_StackOfGems();
		Assert.Equal(5500, PlayerPrefs.GetInt("TotalGems"));

		AndroidBilling.instance.AnswerPaidForTest(GamePlayFloating.UNLOCK_ALL_LEVELS);
		GamePlayFloating.Buy_UnlockAllLvls();
		Assert.Equal(50, PlayerPrefs.GetInt("LevelNumber"));
	}

	[Fact]
	public void AdsShowUntilTheNoAdsPurchase()
	{
		Scene(() => new GameObject("AndroidAds").AddComponent<AndroidAds>());
		int shown = AndroidInterstitialAd.instance.shownCount;
		AndroidAds.instance.CacheAtLocation();
		AndroidAds.instance.ShowAds();
		Assert.Equal(shown + 1, AndroidInterstitialAd.instance.shownCount);

		AndroidBilling.instance.AnswerPaidForTest(GamePlayFloating.NO_ADS);
		GamePlayFloating.Buy_NoAds();
		AndroidAds.instance.ShowAds();
		Assert.Equal(shown + 1, AndroidInterstitialAd.instance.shownCount);
	}

	[Fact]
	public void SetGeneratorMovesTheSectionBehindOnInTurn()
	{
		SetGenerator gen = null;
		Scene(() =>
		{
			gen = new GameObject("Sets").AddComponent<SetGenerator>();
			gen.Set_1 = new GameObject("Set_1");
			gen.Set_2 = new GameObject("Set_2");
		});
		Run(0.1f);
		gen.GenerateSet();
		Assert.Equal(145f, gen.Set_2.transform.localPosition.z);
		gen.GenerateSet();
		Assert.Equal(290f, gen.Set_1.transform.localPosition.z);
		Assert.Equal(145f, gen.Set_2.transform.localPosition.z);
	}

	[Fact]
	public void AxeSwingSpeedFollowsTheSelectedLevel()
	{
		float[] speeds = new float[4];
		int[] levels = { 10, 11, 12, 13 };
		for (int i = 0; i < levels.Length; i++)
		{
			PlayerPrefs.SetInt("SelectedLevel", levels[i]);
			Axe_PendulamMvmt axe = null;
			Scene(() =>
			{
				axe = new GameObject("Axe").AddComponent<Axe_PendulamMvmt>();
				axe.speed = 1.5f;
				axe.axeMoveSound = new GameObject("AxeSound").AddComponent<AudioSource>();
			});
			Run(0.05f);
			speeds[i] = axe.speed;
		}
		Assert.Equal(new float[] { 1.5f, 2f, 3f, 4f }, speeds);
	}
}
