/*
 * Shows and toggles the music setting stored under the PlayerPrefs key "musicKey", where 0 means
 * on and 1 means off. Start matches the two labels to the stored value, and MusicCheck flips the
 * value, swaps the labels, and starts or stops the scene's music sources by scene name.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicMute : MonoBehaviour {

	public Text musicOnTxt,musicOffTxt;
	public void Start () {

		EnableTexts ();
	}
	/// <summary>
	/// A missing key reads as 0, so music counts as on until it is first toggled. Values other than
	/// 0 or 1 leave both labels as they are.
	/// </summary>
	void EnableTexts(){
		if(PlayerPrefs.GetInt("musicKey")==0){
			
			musicOffTxt.enabled=false;
			musicOnTxt.enabled=true;
			
		}
		else if(PlayerPrefs.GetInt("musicKey")==1){
			
			musicOffTxt.enabled=true;
			musicOnTxt.enabled=false;
		}
		
	}
	public void MusicCheck(){
		if(PlayerPrefs.GetInt("musicKey")==0)
		{
			PlayerPrefs.SetInt("musicKey", 1);
			musicOffTxt.enabled=true;
			musicOnTxt.enabled=false;
			// The menu track is stopped only when the current scene is Settings.
			if (Application.loadedLevelName=="Settings") {
				GameObject.Find ("MenuBgSound").GetComponent<AudioSource> ().Stop ();
			}
			// Matches scene names Level0 through Level19, so a scene such as Level20 falls outside
			// the loop and its sounds keep playing.
			for(int i=0;i<20;i++)
			{
				if (Application.loadedLevelName=="Level"+i) {
					print(Application.loadedLevelName+" ++++nameOfLevel");
					GameObject.Find ("bgSound").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("helicopterSound").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("ambiance").GetComponent<AudioSource> ().Stop ();

				}
			}
			if (Application.loadedLevelName=="TutorialHelp1"||Application.loadedLevelName=="TutorialHelp2") {
				print(Application.loadedLevelName+" ++++nameOfLevel");
				GameObject.Find ("bgSound").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("helicopterSound").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("ambiance").GetComponent<AudioSource> ().Stop ();
			}

		}
		else if(PlayerPrefs.GetInt("musicKey")==1)
		{
			PlayerPrefs.SetInt("musicKey", 0);
			musicOffTxt.enabled=false;
			musicOnTxt.enabled=true;
			// Turning music back on restarts the same sources that the off branch stops, for the
			// same scenes.
			if (Application.loadedLevelName=="Settings") {
				GameObject.Find ("MenuBgSound").GetComponent<AudioSource> ().Play ();
			}
			if (Application.loadedLevelName=="TutorialHelp1"||Application.loadedLevelName=="TutorialHelp2") {
				print(Application.loadedLevelName+" ++++nameOfLevel");
				GameObject.Find ("bgSound").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("helicopterSound").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("ambiance").GetComponent<AudioSource> ().Play ();
			}
			for(int i=0;i<20;i++)
			{
				if (Application.loadedLevelName=="Level"+i) {
					print(Application.loadedLevelName+" ++++nameOfLevel");
					GameObject.Find ("bgSound").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("helicopterSound").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("ambiance").GetComponent<AudioSource> ().Play ();

				}
			}
		}
	}
}
