/*
 * Each Buy_ method asks AndroidBilling to purchase one product id and passes OnPurchaseFinished,
 * which gets the id back with a paid flag. That one switch grants all five products into
 * PlayerPrefs, where AndroidAds reads NoAds.
 */
using UnityEngine;

/// <summary>
/// The market's purchases. Each asks billing; a completed purchase grants its item: 5000, 7500 or
/// 10000 gems, no ads, or all 50 levels open.
/// </summary>
public class GamePlayFloating {

	public const string STACK_OF_GEMS = "stack_of_gems";
	public const string BAG_OF_GEMS = "bag_of_gems";
	public const string GEMS_CHEST = "gems_chest";
	public const string NO_ADS = "no_ads";
	public const string UNLOCK_ALL_LEVELS = "unlock_all_levels";

	public static void Buy_StackOfGems () {
		AndroidBilling.instance.Purchase (STACK_OF_GEMS, OnPurchaseFinished);
	}

	public static void Buy_BagOfGems () {
		AndroidBilling.instance.Purchase (BAG_OF_GEMS, OnPurchaseFinished);
	}

	public static void Buy_GemsChest () {
		AndroidBilling.instance.Purchase (GEMS_CHEST, OnPurchaseFinished);
	}

	public static void Buy_NoAds () {
		AndroidBilling.instance.Purchase (NO_ADS, OnPurchaseFinished);
	}

	public static void Buy_UnlockAllLvls () {
		AndroidBilling.instance.Purchase (UNLOCK_ALL_LEVELS, OnPurchaseFinished);
	}

	static void OnPurchaseFinished (string sku, bool purchased) {
		// A purchase answered as not paid grants nothing.
		if (!purchased) {
			return;
		}
		switch (sku) {
		case STACK_OF_GEMS:
			// Gems are added to the saved total. With none saved, GetInt gives 0, so the total
			// becomes 5000; from 1200 it becomes 6200.
			PlayerPrefs.SetInt ("TotalGems", PlayerPrefs.GetInt ("TotalGems") + 5000);
			break;
		case BAG_OF_GEMS:
			PlayerPrefs.SetInt ("TotalGems", PlayerPrefs.GetInt ("TotalGems") + 7500);
			break;
		case GEMS_CHEST:
			PlayerPrefs.SetInt ("TotalGems", PlayerPrefs.GetInt ("TotalGems") + 10000);
			break;
		case NO_ADS:
			PlayerPrefs.SetInt ("NoAds", 1);
			break;
		case UNLOCK_ALL_LEVELS:
			// The level is set, not added, so buying twice still leaves 50. The open level screen,
			// if there is one, is refreshed at once.
			PlayerPrefs.SetInt ("LevelNumber", 50);
			if (LevelSelection.instance != null) {
				LevelSelection.UpdateUnlockedLevels (50);
			}
			break;
		}
	}
}
