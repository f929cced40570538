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
		Assert.Equal(500, PlayerPrefs.GetInt("TotalGems"));

		AndroidBilling.instance.AnswerPaidForTest(GamePlayFloating.STACK_OF_GEMS);
		GamePlayFloating.Buy_StackOfGems();
		Assert.Equal(5500, PlayerPrefs.GetInt("TotalGems"));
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
