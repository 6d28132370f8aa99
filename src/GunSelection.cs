using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Gun selection screen: shows the coins and marks "showTutorial", which LoadGame needs before it
/// starts a level.
/// </summary>
public class GunSelection : MonoBehaviour {

	public static GunSelection _instance;
	public GameObject refillPopUp;
	public GameObject energyBarParticle;
	public Text totalMoneyTxt;

	void Start () {
		_instance = this;
		totalMoneyTxt.text = PlayerPrefs.GetInt ("totalMoney").ToString ();
		PlayerPrefs.SetInt ("showTutorial", 1);
	}
}
