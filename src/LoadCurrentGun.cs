/*
 * Keeps one gun card's text and objects matched to PlayerPrefs, checking every frame. An unlocked
 * gun that is not equipped shows Equip, a locked gun shows BUY (gun 1 keeps its text), and the
 * equipped gun shows Equiped. The unlock key is built from gunIndx, for example gunUnlocked3.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadCurrentGun : MonoBehaviour {

	public GameObject fbshare;
	public GameObject dummy;
	public int currentGun;
	public int gunIndx;
	public GameObject lockImg;
	public Text equipText;
	
	void Start () {
		
	}
	
	void Update(){
		if(PlayerPrefs.GetString("gunUnlocked"+gunIndx) == "unlocked" && PlayerPrefs.GetInt("currentGunSelected") != gunIndx) {
			if(fbshare.gameObject != null) {
					fbshare.gameObject.SetActive (false);
			}
			
			if(dummy.gameObject != null) {
					dummy.gameObject.SetActive(true);
			}
			
			equipText.text = "Equip";
			
		} else if(PlayerPrefs.GetString("gunUnlocked"+gunIndx) != "unlocked") {
			if(gunIndx!=1)
			{equipText.text = "BUY";}
			
			if(dummy.gameObject != null) {
					dummy.gameObject.SetActive(false);
			}
			
		} else if(PlayerPrefs.GetInt("currentGunSelected") == gunIndx) {
					
			if(fbshare.gameObject != null) {
					fbshare.gameObject.SetActive (false);
			}
			if(dummy.gameObject != null) {
					dummy.gameObject.SetActive (true);
			}
			equipText.text = "Equiped";
			
		}
	}
	
}
