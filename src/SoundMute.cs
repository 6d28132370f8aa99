/*
 * Shows and toggles the sound setting stored as "soundKey", 0 for on and 1 for off. Unlike the
 * music toggle, it only saves the flag and swaps the labels, without touching any audio source.
 */
using UnityEngine;
using UnityEngine.UI;
public class SoundMute : MonoBehaviour {

	public Text soundOnTxt,SoundOffTxt;
	public void Start () {
		
		EnableTexts ();
	}
	void EnableTexts(){
		if(PlayerPrefs.GetInt("soundKey")==0){
			
			SoundOffTxt.enabled=false;
			soundOnTxt.enabled=true;
			
		}
		else if(PlayerPrefs.GetInt("soundKey")==1){
			SoundOffTxt.enabled=true;
			soundOnTxt.enabled=false;
		}
	}
	public void SoundCheck(){

		if(PlayerPrefs.GetInt("soundKey")==0)
		{
			PlayerPrefs.SetInt("soundKey", 1);
			SoundOffTxt.enabled=true;
			soundOnTxt.enabled=false;
		}
		else if(PlayerPrefs.GetInt("soundKey")==1)
		{
			PlayerPrefs.SetInt("soundKey", 0);
			SoundOffTxt.enabled=false;
			soundOnTxt.enabled=true;
		}
	}
}
