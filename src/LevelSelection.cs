/*
 * Sets up the level-selection screen: it shows the saved coin total and makes sure at least one
 * level is unlocked. It first turns off raycasts on every level button, then CheckLocks turns them
 * back on for the first unlockLevels buttons and hides those buttons' lock images.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelSelection : MonoBehaviour {
	
	public static int selectedLevel;
	public GameObject[] levels;
	public GameObject[] levelsL;
	
	public Text totalCoinsTxt;
	
	public static LevelSelection _instance;
	
	public GameObject refillPopUp;
	public GameObject claimRewardPopUp;
	public  GameObject UnlockallLevls;
	
	void Awake(){
		Debug.Log("tutorial2 Complete._instance::");
        
	}
	
	void Start() {
		_instance=this;
		MainMenu.currentSceneLoaded=Application.loadedLevelName;
		
		totalCoinsTxt.text = PlayerPrefs.GetInt("totalMoney").ToString();
		
		if(PlayerPrefs.GetInt("unlockLevels") == 0){
			PlayerPrefs.SetInt("unlockLevels", 1);
		}

		for(int i=0; i<levels.Length; i++){
			levels[i].GetComponent<Image>().raycastTarget = false;	
		}
		
		CheckLocks();
		
	}
	public void UnlockAllLevels()
	{

		GoogleIAB.purchaseProduct (InAppPurchaseManager.allSkus [5]);

		Debug.Log("unlockallLevels::");
	}
	
	void CheckLocks(){
		// "unlockLevels" is one past the last level won, so it stops at the last level button.
		for(int i=0; i<PlayerPrefs.GetInt("unlockLevels") && i<levels.Length; i++){
			levelsL[i].SetActive(false);
			levels[i].GetComponent<Image>().raycastTarget = true;
		}
	}
}
