// Stand-in for the Android plug-in's interstitial ads: loading and showing are written to the
// player log.
using UnityEngine;

public class AndroidInterstitialAd : SA_Singleton<AndroidInterstitialAd>
{
	public int shownCount { get; private set; }

	public void Load()
	{
		Debug.Log("Ads: interstitial loaded");
	}

	public void Show()
	{
		shownCount++;
		Debug.Log("Ads: interstitial shown");
	}
}
