/*
 * Energy refill popup. A static flag and instance let NavigateBack see it and close it, and
 * OnEnable picks the buy panel or the full panel from the stored NoOfEnergies. Its buttons add
 * energy through a rewarded ad or for 1000 coins.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class RefillEnergyPopUp : MonoBehaviour {

	public GameObject BuyEnergyStuff,EnergyFilledStuff;
	public static bool refillPopUpIsShowing;
	public static RefillEnergyPopUp _instance;
	/// <summary>
	/// OnEnable runs before Start on an active object, so the flag is briefly set true and then
	/// cleared when Start deactivates the popup.
	/// </summary>
	void Start () {
		_instance = this;
		ClosePopUp();
	}
	void OnEnable(){
		refillPopUpIsShowing=true;
		if(PlayerPrefs.GetInt("NoOfEnergies")<10)
		{
			BuyEnergyStuff.SetActive(true);
			EnergyFilledStuff.SetActive(false);
		}
		else{
			BuyEnergyStuff.SetActive(false);
			EnergyFilledStuff.SetActive(true);
		}
	}
	public void ClosePopUp(){
		gameObject.SetActive(false);
		refillPopUpIsShowing=false;
	}
	public void WatchVideoToFillEnergy(){
		if(Advertisement.IsReady("rewardedVideo")){
			ShowOptions options = new ShowOptions();
			options.resultCallback = result => {
				Debug.Log("UnityAdsss="+result.ToString());
				// Only a finished ad grants +1 energy; skipped or failed results do nothing.
				if (result.ToString() == "Finished"){
					PlayerPrefs.SetInt("NoOfEnergies",PlayerPrefs.GetInt("NoOfEnergies")+1);
					gameConfigs.mee.jarToast("Successfully you gained +1 energy");
					GameObject.Find("EnergyBar").GetComponent<TotalEnergy>().AssignHealth();
				}
			};
			Advertisement.Show("rewardedVideo",options);
		}
		print ("watch video");
	}
	public void RefillWithCash(GameObject go){
		// Example: 2500 coins and 3 energies become 1500 coins and 10 energies. Too few coins, or
		// energy already at 10, sends the player to the Store scene instead.
		if(PlayerPrefs.GetInt("totalMoney")>=1000 && PlayerPrefs.GetInt("NoOfEnergies")<10)
		{
			
			PlayerPrefs.SetInt("totalMoney",PlayerPrefs.GetInt("totalMoney")-1000);
			// Fills the energy to the full 10, as the button's "EnergyFull" then says.
			PlayerPrefs.SetInt("NoOfEnergies",10);
			if (Application.loadedLevelName=="GunSelection") {
				GunSelection._instance.totalMoneyTxt.text = PlayerPrefs.GetInt("totalMoney").ToString ();
			}
			if (Application.loadedLevelName=="LevelSelection") {
				LevelSelection._instance.totalCoinsTxt.text = PlayerPrefs.GetInt("totalMoney").ToString ();
			}
			print("refill with cash");
			go.GetComponentInChildren<UnityEngine.UI.Text>().text="EnergyFull";
			GameObject.Find("EnergyBar").GetComponent<TotalEnergy>().AssignHealth();
			ClosePopUp();
		}
		else{
			Application.LoadLevel("Store");
		}
	}
}
