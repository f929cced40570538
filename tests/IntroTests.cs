using UnityEngine;
using Xunit;

public class IntroTests : EngineTest
{
	[Fact]
	public void ComicPanelsFadeInTurnThenTheMenuLoads()
	{
		TweenAlpha[] panels = new TweenAlpha[5];
		Engine.RegisterScene(1, "MenuPage", () => new GameObject("Menu"));
		Scene(() =>
		{
			GameObject go = new GameObject("MainMenuManager");
			MainMenuManager m = go.AddComponent<MainMenuManager>();
			string[] fields = { "one", "two", "three", "four", "five" };
			for (int i = 0; i < 5; i++)
			{
				panels[i] = new GameObject("Panel" + i).AddComponent<TweenAlpha>();
				typeof(MainMenuManager).GetField(fields[i], System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(m, panels[i]);
			}
		});
		Run(1.9f);
		Assert.False(panels[1].isRunning);
		Run(0.2f);
		Assert.True(panels[1].isRunning);
		Run(6.1f);
		Assert.True(panels[4].isRunning || panels[4].tweenFactor > 0f);
		Run(2.7f);
		Assert.Equal("Test", Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal("MenuPage", Application.loadedLevelName);
	}
}
