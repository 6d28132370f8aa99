/*
 * Handles the menu buttons. Each public handler plays a click sound when the soundKey preference
 * is 0, starts the background fade through the BgFade on the object named BgFadeObj, and uses
 * Invoke to schedule a private loader. The scene therefore changes only after a short delay. Every
 * loader first hides the buttons of PlusButtonsAPIExample.mee when that instance exists, then
 * loads a scene by name. Scenes that need a destination go through the Loading scene with
 * Loading.nextlevel set. The Store's return scene is kept in MainMenu.currentSceneLoaded.
 */
using UnityEngine;

public class ButtonCanvasEvents : MonoBehaviour
{
		/// <summary>
		/// Loaded in Start from a Resources asset, then played by every handler through
		/// PlayClipAtPoint at the main camera's position.
		/// </summary>
		private AudioClip btnSound;

		/// <summary>
		/// Static, so it is shared by all instances and keeps its value across scene loads.
		/// LoadOnPlay routes to the tutorial only when this is true and the tutorialDone preference
		/// is still 0.
		/// </summary>
		public static bool needTutorial = false;

		// Use this for initialization
		void Start ()
		{
				btnSound = Resources.Load ("buttonSound") as AudioClip;
		}

		/// <summary>
		/// Runs 0.3 seconds after LoadPlay. An unset tutorialDone preference reads as 0, so on a
		/// first run with needTutorial true the Loading scene is told to continue to TutorialHelp1.
		/// Otherwise LevelSelection loads directly.
		/// </summary>
		void LoadOnPlay ()
		{
				if (PlayerPrefs.GetInt ("tutorialDone") == 0 && needTutorial) {
						if (PlusButtonsAPIExample.mee) {
								PlusButtonsAPIExample.mee.HideButtons ();
						}
						Loading.nextlevel = "TutorialHelp1";
						Application.LoadLevel ("Loading");
				} else {
						if (PlusButtonsAPIExample.mee) {
								PlusButtonsAPIExample.mee.HideButtons ();
						}
						Application.LoadLevel ("LevelSelection");
				}

		}

		public void LoadPlay ()
		{
				if (PlayerPrefs.GetInt ("soundKey") == 0) {
						AudioSource.PlayClipAtPoint (btnSound, Camera.main.transform.position);
				}
				// The string must match a method name of this class. The 0.3 second delay lets the
				// click sound and fade start before the scene is replaced.
				Invoke ("LoadOnPlay", 0.3f);

				FadeOutBg ();
				

		}

		void FadeOutBg ()
		{
				GameObject.Find ("BgFadeObj").GetComponent<BgFade> ().FadeOut ();
		}

		void OnLoadMenu ()
		{
				print ("level loaded on play");
				if (PlusButtonsAPIExample.mee) {
						PlusButtonsAPIExample.mee.HideButtons ();
				}
				Application.LoadLevel ("Menu");
		}

		public void LoadMenu ()
		{
				if (PlayerPrefs.GetInt ("soundKey") == 0) {
						AudioSource.PlayClipAtPoint (btnSound, Camera.main.transform.position);
				}
				FadeOutBg ();
				Invoke ("OnLoadMenu", 0.3f);

		}

		void LoadOnBack ()
		{
				if (PlusButtonsAPIExample.mee) {
						PlusButtonsAPIExample.mee.HideButtons ();
				}
				// Goes back to the scene recorded in MainMenu.currentSceneLoaded, which LoadStore
				// sets to Settings when the Store is opened from there.
				Application.LoadLevel (MainMenu.currentSceneLoaded);
		}

		public void LoadBack ()
		{
				if (PlayerPrefs.GetInt ("soundKey") == 0) {
						AudioSource.PlayClipAtPoint (btnSound, Camera.main.transform.position);
				}
				FadeOutBg ();
				// Only these two scenes schedule a return. In any other scene the fade still
				// starts but no scene is loaded.
				if (Application.loadedLevelName == "Settings" || Application.loadedLevelName == "Store") {
						Invoke ("LoadOnBack", 0.3f);
				}

		}

		void OnLoadLevelSelection ()
		{
				if (PlusButtonsAPIExample.mee) {
						PlusButtonsAPIExample.mee.HideButtons ();
				}
				Application.LoadLevel ("LevelSelection");
		}

		public void AllBackButtons ()
		{
				if (PlayerPrefs.GetInt ("soundKey") == 0) {
						AudioSource.PlayClipAtPoint (btnSound, Camera.main.transform.position);
				}
				FadeOutBg ();
				// LevelSelection goes back to Menu and GunSelection goes back to LevelSelection.
				// Any other scene only fades.
				if (Application.loadedLevelName == "LevelSelection") {
						Invoke ("OnLoadMenu", 0.3f);
				}
				if (Application.loadedLevelName == "GunSelection") {
						Invoke ("OnLoadLevelSelection", 0.3f);
				}

		}

		void LoadOnSettings ()
		{
				if (PlusButtonsAPIExample.mee) {
						PlusButtonsAPIExample.mee.HideButtons ();
				}
				Application.LoadLevel ("Settings");
		}

		public void LoadSettings ()
		{
				if (PlayerPrefs.GetInt ("soundKey") == 0) {
            AudioSource.PlayClipAtPoint (btnSound, Camera.main.transform.position);
        }
        FadeOutBg ();
        Invoke ("LoadOnSettings", 0.3f);

    }

    void LoadOnStore ()
    {
        if (PlusButtonsAPIExample.mee) {
            PlusButtonsAPIExample.mee.HideButtons ();
        }
        Application.LoadLevel ("Store");
    }
    
    public void LoadStore ()
    {
        if (PlayerPrefs.GetInt ("soundKey") == 0) {
            AudioSource.PlayClipAtPoint (btnSound, Camera.main.transform.position);
        }
        FadeOutBg ();
        Invoke ("LoadOnStore", 0.3f);
        // Recording Settings here lets the Store's back button, through LoadOnBack, return to
        // Settings.
        if (Application.loadedLevelName == "Settings") {
            MainMenu.currentSceneLoaded = "Settings";
        }
    }
    
    
    void OnLoadGame ()
    {
        if (PlusButtonsAPIExample.mee) {
            PlusButtonsAPIExample.mee.HideButtons ();
        }
        // The scene name is built from the selected number; for example, selectedLevel 3 gives
        // Level3, and the Loading scene continues to it.
        Loading.nextlevel = "Level" + LevelSelection.selectedLevel;
        Application.LoadLevel ("Loading");
    }

    public void LoadGame ()
    {
        if (PlayerPrefs.GetInt ("soundKey") == 0) {
            AudioSource.PlayClipAtPoint (btnSound, Camera.main.transform.position);
        }
        print (" total life for game is " + PlayerPrefs.GetInt ("NoOfEnergies"));
        // Starting a level costs 2 energies. With 5 stored, the preference drops to 3 and the
        // energy bar is refreshed from it; with 1 stored, the refill popup opens instead.
        if (PlayerPrefs.GetInt ("NoOfEnergies") >= 2) {
            print ("can Play Game");
            // When showTutorial is 0, no energy is spent and no scene is loaded.
            if (PlayerPrefs.GetInt ("showTutorial") != 0) {
                PlayerPrefs.SetInt ("NoOfEnergies", PlayerPrefs.GetInt ("NoOfEnergies") - 2);
                GameObject.Find ("EnergyBar").GetComponent<TotalEnergy> ().AssignHealth ();
                if (GunSelection._instance) {
                    GunSelection._instance.energyBarParticle.SetActive (true);
                }
                FadeOutBg ();
                // The game scene loads 0.5 seconds after the fade started just above.
                Invoke ("OnLoadGame", 0.5f);
            }
            
        } else {
            print ("no life to play game");
            GunSelection._instance.refillPopUp.SetActive (true);
        }
    }

    public void LoadEnergyBarInGunSelection() {
        GunSelection._instance.refillPopUp.SetActive(true);
    }

    public void LoadEnergyBarInLevelSelection() {
        LevelSelection._instance.refillPopUp.SetActive(true);

    }

    /// <summary>
    /// Opens an external store page through the platform's URL handler.
    /// </summary>
    public void MoreGames(){
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    public void LeaderBoard(){
        GSConfig.ShowLeaderBoard();
    }

    public void Achievements(){
        GSConfig.ShowAchievements();
    }

    public void FeedBack(){
        sendEmail("feedback@studio.example", "Air Shooter 3d", "Air Shooter 3D Feedbck");
    }




    /// <summary>
    /// EscapeUriString percent-encodes spaces and other characters not allowed in a URI, so a
    /// subject such as "a b" becomes "a%20b". The mailto link then opens the default mail client
    /// with the subject and body filled in.
    /// </summary>
    private void sendEmail(string toEmail, string emailSubject, string emailBody)
    {
        emailSubject = System.Uri.EscapeUriString(emailSubject);
        emailBody = System.Uri.EscapeUriString(emailBody);
        Application.OpenURL("mailto:" + toEmail + "?subject=" + emailSubject + "&body=" + emailBody);
    }
   
}
