/*
 * Prepares the main menu on Start. It hides fshare when FBLoginButton.instance exists, keeps the
 * screen awake, runs the menu hook and plays an entrance animation. The title flips in, three
 * buttons rise 0.1 s apart, and the two round buttons pop in at about one second. The gPlus image
 * and its text fade back in from 1.5 s. The object tagged TweenCamera pans to x 53.6 and back, 15
 * s each way, for as long as the scene runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour {
	
	public GameObject title;
	public GameObject playBtn;
	public GameObject settingsBtn;
	public GameObject mgBtn;
	public GameObject achBtn;
	public GameObject lbBtn;
	public GameObject bullet;
	public GameObject bulletParticle;
	public GameObject bulletParticleBlast;
	public Image gPlus;
	public static string currentSceneLoaded; 
	public static MainMenu _instance;


	void Start () {
		if(FBLoginButton.instance)
		{FBLoginButton.instance.fshare.gameObject.SetActive(false);
		}
		// Never sleep
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		if(gameConfigs.mee!= null)
		{gameConfigs.mee.runActions(gameConfigs.MENU_page,1);
		PlusButtonsAPIExample.mee.ShoweButtons();
		}
		
		MenuUiTween();
		// This writes a lower-case name, while LevelSelection stores the real loaded scene name in
		// the same field.
		currentSceneLoaded = "menu";
		_instance=this;
		iTween.MoveTo(GameObject.FindWithTag("TweenCamera").gameObject, iTween.Hash("x", 53.6, "time", 15.0f, "delay", 0, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
	}
	
	void MenuUiTween() {
		// A zero-length fade hides the button at once so that SetGplusAlpha can fade it in later.
		gPlus.GetComponent<Image>().CrossFadeAlpha(0.0f, 0.0f, false); 
		gPlus.gameObject.GetComponentInChildren<Text>().CrossFadeAlpha(0.0f, 0.0f, false);
		iTween.RotateFrom(title, iTween.Hash("x", -90, "time", 0.4, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveFrom(playBtn, iTween.Hash("y", -267, "time", 0.4, "delay", 0.4, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveFrom(settingsBtn, iTween.Hash("y", -267, "time", 0.4, "delay", 0.5, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveFrom(mgBtn, iTween.Hash("y", -267, "time", 0.4, "delay", 0.6, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveFrom(bullet, iTween.Hash("x", -628, "time", 0.8, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveFrom(bulletParticle, iTween.Hash("x", -628, "time", 1.0, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
		iTween.ScaleFrom(achBtn, iTween.Hash("x", 0, "y", 0, "time", 0.4, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleFrom(lbBtn, iTween.Hash("x", 0, "y", 0, "time", 0.4, "delay", 1.1, "easetype", iTween.EaseType.easeOutElastic));
		Invoke("SetGplusAlpha", 1.5f);
	}
	
	void SetGplusAlpha() {
		gPlus.GetComponent<Image>().CrossFadeAlpha(1.0f, 0.4f, false); 
		gPlus.gameObject.GetComponentInChildren<Text>().CrossFadeAlpha(1.0f, 0.4f, false);
		
		bulletParticleBlast.SetActive(false);
	}
	
	
}
