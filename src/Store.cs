/*
 * Runs the store screen. It shows the saved coin balance and a label for each product, starts a
 * GoogleIAB purchase for a button name, and plays a rewarded video ad that adds coins when it is
 * watched to the end.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Store : MonoBehaviour
{
	public Text[] BuyPrices;
	public Text totalMoneyTxt;
	public static Store instance;

	void Start ()
	{
		instance = this;
		totalMoneyTxt.text = PlayerPrefs.GetInt ("totalMoney").ToString ();
		for (int i = 0; i < BuyPrices.Length; i++) {
			// Index i reads allSkus[i], so BuyPrices must not be longer than allSkus; an SKU with
			// no saved string shows "BUY".
			BuyPrices [i].text = PlayerPrefs.GetString (InAppPurchaseManager.allSkus [i], "BUY");
		}
	}


	void Update ()
	{

	}

	public void StoreActions (string name1)
	{
		// Each "buyN" name buys allSkus[N-1], and any other name does nothing.
		if (name1 == "buy1") {
			print ("buy1");
			GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [0]);
		}
		if (name1 == "buy2") {
			GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [1]);
		}
		if (name1 == "buy3") {
			GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [2]);
		}
		if (name1 == "buy4") {
			GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [3]);
		}
		if (name1 == "buy5") {
			GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [4]);
		}
		if (name1 == "buy6") {
			GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [5]);
		}
		if (name1 == "buy7") {
			GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [6]);
		}
	}

	public void ShowVideo1 ()
	{
		if (Advertisement.IsReady ("rewardedVideo")) {
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show ("rewardedVideo", options);
		}
	}

	private static void HandleShowResult (ShowResult result)
	{
		Debug.Log ("UnityAdsss=" + result.ToString ());
		// Only a finished view pays, so 250 coins become 350; a skipped or failed view adds
		// nothing.
		if (result.ToString () == "Finished") {
			int totalCoins = PlayerPrefs.GetInt ("totalMoney");
			PlayerPrefs.SetInt ("totalMoney", (totalCoins + 100));
			gameConfigs.mee.jarToast ("Successfully you earned 100 coins");
		}
	}
}
