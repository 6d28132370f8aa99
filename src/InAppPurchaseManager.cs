using UnityEngine;

/// <summary>
/// The store's products, in the order of the buy buttons; index 5 unlocks all levels.
/// </summary>
public class InAppPurchaseManager : MonoBehaviour {

	public static string[] allSkus = {
		"coins_pack_1",
		"coins_pack_2",
		"coins_pack_3",
		"coins_pack_4",
		"coins_pack_5",
		"unlock_all_levels",
		"unlock_all_guns"
	};
}
