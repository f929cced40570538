/*
 * Runs the market page. While marketPageMove is set, Update holds the page's animators in their
 * shown state and refreshes the gem total, and Back clears that state. Each purchase button logs
 * an analytics event, re-enables the menu's multi-touch collider, plays the click sound if sound
 * is on, then hands the purchase to GamePlayFloating.
 */
using UnityEngine;

public class MarketPageScript : MonoBehaviour {
	public static MarketPageScript instace;
	public Animator MarketPageAnim, TotCoinInMarketAnim, BackButInMarketAnim;
	public UILabel MarketTotGems;
	public AudioSource ButtonSound;
	public bool marketPageMove;
	public bool fbMarketShare;

	void Start () {
		instace = this;
	}
	
	void Update () {
		// Update only ever sets the animators to true; Back writes the false values, because
		// nothing here reverses them while the flag is off.
		if(marketPageMove){
			MarketPageAnim.SetBool("MarketPageMove",true);
			TotCoinInMarketAnim.SetBool("TotGemsInMarketAnim",true);
			BackButInMarketAnim.SetBool("BackInMarketAnim",true);
			
			MarketTotGems.text = "" + PlayerPrefs.GetInt("TotalGems");
		}
	}

	public void Back(){
		MenuPageScript.instance.multiTochCheck.GetComponent<BoxCollider>().enabled = true;
		marketPageMove = false;
		MarketPageAnim.SetBool("MarketPageMove",false);
		TotCoinInMarketAnim.SetBool("TotGemsInMarketAnim",false);
		BackButInMarketAnim.SetBool("BackInMarketAnim",false);
		MenuPageScript.instance.ActiveAnimButs();
		MenuPageScript.instance.BackToHome = 0;
		SwipMarket.MoveValue = 0f;
		SwipMarket.instance.Right();

	}

	public void ButtonSoundControl(){
		// Uses the same 0-means-on convention as IngameSoundManager: an unset "Play_Sound" key
		// reads as 0, so the click plays by default.
		if (PlayerPrefs.GetInt ("Play_Sound") == 0) {
			ButtonSound.Play();
		}
	}
	public void StackOfGems(){
		// The label is analytics text only; this method grants nothing itself and leaves the
		// purchase to GamePlayFloating.Buy_StackOfGems.
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Market items", "Buy", "5000 gems");
		MenuPageScript.instance.multiTochCheck.GetComponent<BoxCollider>().enabled = true;
		if (PlayerPrefs.GetInt ("Play_Sound") == 0) {
			ButtonSound.Play();
		}
		GamePlayFloating.Buy_StackOfGems ();
	}
	public void BagOfGems(){
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Market items", "Buy", "7500 Gems");
		MenuPageScript.instance.multiTochCheck.GetComponent<BoxCollider>().enabled = true;
		if (PlayerPrefs.GetInt ("Play_Sound") == 0) {
			ButtonSound.Play();
		}
		GamePlayFloating.Buy_BagOfGems();
	}
	public void GemsChest(){
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Market items", "Buy", "10000 Gems");
		MenuPageScript.instance.multiTochCheck.GetComponent<BoxCollider>().enabled = true;
		if (PlayerPrefs.GetInt ("Play_Sound") == 0) {
			ButtonSound.Play();
		}
		GamePlayFloating.Buy_GemsChest ();
	}
	public void NoAds(){
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Market items", "Buy", "No Ads");
		MenuPageScript.instance.multiTochCheck.GetComponent<BoxCollider>().enabled = true;
		if (PlayerPrefs.GetInt ("Play_Sound") == 0) {
			ButtonSound.Play();
		}
		GamePlayFloating.Buy_NoAds ();
	}
	public void UnlockAllLevels(){
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Market items", "Buy", "UNLock ALl levels");
		MenuPageScript.instance.multiTochCheck.GetComponent<BoxCollider>().enabled = true;
		if (PlayerPrefs.GetInt ("Play_Sound") == 0) {
			ButtonSound.Play();
		}
		GamePlayFloating.Buy_UnlockAllLvls ();
	}
	/// <summary>
	/// Only plays the click; unlike FaceBook_market, it sets no share flag.
	/// </summary>
	public void ShareOnFacebook(){
		MenuPageScript.instance.multiTochCheck.GetComponent<BoxCollider>().enabled = true;
		if (PlayerPrefs.GetInt ("Play_Sound") == 0) {
			ButtonSound.Play();
		}
	}
	public void FaceBook_market(){
		MenuPageScript.instance.multiTochCheck.GetComponent<BoxCollider>().enabled = true;
		// Nothing in this class resets fbMarketShare, so it stays true after the first tap.
		fbMarketShare = true;
		ButtonSoundControl ();
	}
	public void FaceBook_Normal(){
	}
	
}
