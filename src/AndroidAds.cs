using UnityEngine;

/// <summary>
/// Interstitial ads: CacheAtLocation loads one, ShowAds shows it unless the no-ads purchase was
/// completed.
/// </summary>
public class AndroidAds : MonoBehaviour {

	public static AndroidAds instance;

	void Awake () {
		instance = this;
	}

	public void CacheAtLocation () {
		AndroidInterstitialAd.instance.Load ();
	}

	public void ShowAds () {
		if (PlayerPrefs.GetInt ("NoAds") == 1) {
			return;
		}
		AndroidInterstitialAd.instance.Show ();
	}
}
