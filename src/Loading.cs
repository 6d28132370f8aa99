using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loading scene: starts the async load of nextlevel and mirrors its progress.
/// </summary>
public class Loading : MonoBehaviour {
	
	public static string nextlevel;//set this value before loading this scene
	
	public Image fillBar;                               //used to set the loading bar fill amount
	
	[HideInInspector]
	public  AsyncOperation AsyncOperationObj = null;	//async operation object tells the progress of async loading
	
	private float progressScaleValue;	
	
	public static Loading instance;

	public Text progressTxt;

	private static Loading _instance;
	
	
	public static Loading Instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType<Loading>() ;
				
			}
			
			return _instance;
		}
	}
	void Awake(){}
	void Start () {
		instance = this;
		// A short delay before loading lets this scene render a first frame.
		Invoke("NextScene", 0.1f);
		progressScaleValue = 0.0f;
		//in case if you forgot to set the next level in level loader script
		if (nextlevel == null || nextlevel == string.Empty)
			nextlevel = "Menu";
		
	}
	




	
	void NextScene(){		
		AsyncOperationObj = Application.LoadLevelAsync (nextlevel);	//start loading next scene
		
	}
	
	void Update()
	{
		if (AsyncOperationObj != null) {	//when loading
			// Async progress stops near 0.9 until activation. Scaling by 1.15 maps 0.9 to about
			// 1.03, clamped to a full bar.
			progressScaleValue = AsyncOperationObj.progress * 1.15f;
			progressScaleValue = Mathf.Clamp (progressScaleValue, 0.0f, 1.0f); 
			fillBar.fillAmount = progressScaleValue;
			// The text uses 1.115, so 0.9 shows "100%" (0.9 × 111.5 = 100.35, rounded).
			progressTxt.text = Mathf.Round(AsyncOperationObj.progress * 100.0f * 1.115f).ToString () + "%";
		}
	}
}
