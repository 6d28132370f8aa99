/*
 * Turns touch and mouse input into calls on the FPSController and GunHanddle attached to the same
 * object, and draws a countdown label. Awake caches those components, and Start finds the
 * on-screen shoot and zoom buttons, splits the screen into touch regions and marks the timer
 * start. While the static Gamepause flag is false, Update fires shoot or zoom for touches that
 * begin inside a button, turns left-half drags into aim and move, and checks the right-half
 * regions. OnGUI recomputes the countdown values from startTime on every GUI pass.
 */
using UnityEngine;

/// <summary>
/// RequireComponent makes Unity add an FPSController with this script, so the GetComponent call in
/// Awake has a component to return.
/// </summary>
[RequireComponent(typeof(FPSController))]
public class FPSInputController : MonoBehaviour
{
	GameObject mobileControls;
	
	public static bool hideZoomer;
	private Gun _gun;
	private GunHanddle gunHanddle;
	private FPSController FPSmotor;
	private TouchScreenVal touchMove;
	private TouchScreenVal touchAim;
	private TouchScreenVal touchShoot;
	private TouchScreenVal touchZoom;
	
	GameObject PlayerN;
	public Texture2D ShootingBt;
	GUITexture BulletReloadBtn,ShootingBtn,ZommingBtn;
	bool isHide=false;
	public GUITexture healthBar;
	GUITexture closeButton;
	GameObject GunView;
	GameObject TargetMessage;
	bool targetmsgbool = false;
	
	GameObject PausePage;
	GUITexture Pause_BG,Home_BT,Reset,More_BT,PuaseButton;
	/// <summary>
	/// Static, so every script reads the same pause state; Update ignores all touch input while it
	/// is true, and OnGUI hides the timer label.
	/// </summary>
	public static bool Gamepause;
	GUITexture Blackpatch;
	GUITexture CloseBtn;
	
	GUITexture timerpatch;
			 
	
	Vector3 playerPos1;
	Vector3 playerPos1_2;
	Vector3 playerPos1_3;
	Vector3 playerPos1_4;
	Vector3 playerPos1_5;
	Vector3 playerPos1_6;
	Vector3 playerPos1_7;
	Vector3 playerPos1_8;
	Vector3 playerPos1_9;
	Vector3 playerPos1_10;
	
	
	Vector3 playerPos2;
	Vector3 playerPos2_2;
	Vector3 playerPos2_3;
	Vector3 playerPos2_4;
	Vector3 playerPos2_5;
	Vector3 playerPos2_6;
	Vector3 playerPos2_7;
	Vector3 playerPos2_8;
	Vector3 playerPos2_9;
	Vector3 playerPos2_10;

	
	Font myFont;
	public static float  initTime=0f;
	int totalTime;
	string timstring;
	/// <summary>
	/// Static start of the countdown, set by ResetTimer; OnGUI measures elapsed time from it.
	/// </summary>
	public static float startTime;
	public static float restSeconds;
	public static int roundedRestSeconds;
	int displaySeconds;
	int displayMinutes;
	int countDownSeconds;
	
	string text;

	
	GUIStyle myStyle = new GUIStyle();
	void Start()
	{	
		Debug.Log(gameObject.name+" name");

		hideZoomer = false;
		mobileControls = GameObject.Find("MobileControlls");
		Gamepause=false;
        Application.targetFrameRate = 60;
		
		PlayerN = GameObject.Find("PlayerN");
		isHide =false;

		GunView = GameObject.Find("GunView");
		// On a 1280x720 screen, touchMove spans x 0–640 at full height, touchShoot spans x
		// 640–1280, y 0–360, and touchZoom spans x 640–1280, y 360–720.
		touchMove = new TouchScreenVal(new Rect(0, 0, Screen.width / 2, Screen.height));
		touchShoot = new TouchScreenVal(new Rect(Screen.width / 2, 0, Screen.width / 2, Screen.height / 2));
		touchZoom = new TouchScreenVal(new Rect(Screen.width / 2, Screen.height / 2, Screen.width / 2, Screen.height / 2));
		// GameObject.Find only returns active objects, so both buttons must be active when Start
		// runs or GetComponent is called on null.
		ShootingBtn = GameObject.Find("ShootingBtn").GetComponent<GUITexture>();
		ZommingBtn = GameObject.Find("ZommingBtn").GetComponent<GUITexture>();
		
		ResetTimer();
	}
	

	/// <summary>
	/// Awake runs before Start, so the motor and gun handler are cached before any Update needs
	/// them; GetComponentInChildren also searches the GunHanddle object itself.
	/// </summary>
	void Awake()
	{

		FPSmotor = GetComponent<FPSController>();

		gunHanddle = GetComponent<GunHanddle>();
		_gun = gunHanddle.GetComponentInChildren<Gun>();
		
	
	}
	
	
	void ShootActive()
	{

	}
	void ShootInactive()
	{
		
	}
	
	void Update() 
	{
		if(Input.GetMouseButtonDown(0))
		{
			MovingControls(Input.mousePosition);
		}
		
		if(Gamepause ==false)
		{
			Input.multiTouchEnabled = true;
			// For each active touch the inner loop picks out that same touch by its finger, so a
			// button press registers once, at the position of the finger that began it.
			foreach(Touch touch in Input.touches)
			{
				for(int i = 0;i<Input.touchCount;++i)
				{
					if(touch.phase == TouchPhase.Began && Input.GetTouch(i).fingerId == touch.fingerId)
					{
						if(ShootingBtn.GetScreenRect().Contains(Input.GetTouch(i).position))
						{
							gunHanddle.Shoot();
						}
						if(ZommingBtn.GetScreenRect().Contains(Input.GetTouch(i).position))
						{
							gunHanddle.Zoom();
						}
					}
				}
			}
			Vector2 inputVelocity = touchMove.OnDragDirection(true);
		
	
			FPSmotor.Aim(inputVelocity);
		
		
			Vector2 touchVelocity = touchMove.OnTouchDirection(false);
			// The 2D touch vector maps x to sideways and y to forward (z), with no vertical part.
			FPSmotor.Move(new Vector3(touchVelocity.x,0f,touchVelocity.y));
			
			//jump
			FPSmotor.Jump(Input.GetButton("Jump"));

			
			// The right-half regions fire and zoom as well, separately from the button rectangles
			// checked above.
			if(touchShoot.OnTouchPress())
			 {
			 	gunHanddle.Shoot();
			 }
			if(touchZoom.OnTouchPress())
			 {
			 	gunHanddle.Zoom();
			 }
		}
		
	}

	
	/// <summary>
	/// Static, so other scripts can restart the countdown without a reference to this component.
	/// </summary>
	public static void ResetTimer() 
    {
        startTime = Time.time;
    }
	
	
	void OnGUI() 
	{

		if(ShootingBt)
		{
		float buttonHeight = Screen.height * 0.158f;
		// With a 720-pixel-high screen, buttonHeight is 113.76, so a 1280-wide screen puts the
		// square at x ≈ 918.7, y ≈ 414.4, right of centre and below it.
		GUI.DrawTexture(new Rect (Screen.width * 0.5f - buttonHeight * -2.45f, 
					Screen.height * 0.5f - buttonHeight * -0.478f, buttonHeight,buttonHeight), ShootingBt);
		}

		myStyle.font = myFont;
		myStyle.normal.textColor = Color.cyan;
		myStyle.fontSize =35;
		
		// t is the seconds since startTime; with countDownSeconds 60 and t 12.3, restSeconds is
		// 47.7 and CeilToInt gives 48.
		float t = Time.time - startTime;
		totalTime = (int)Mathf.Round(initTime - t); 
		
		restSeconds = countDownSeconds - t;
		
		roundedRestSeconds = Mathf.CeilToInt(restSeconds);
		
		// width/2.22 puts the label about 45% of the way across, and height/15 puts it near the
		// top.
		if (!Gamepause) GUI.Label(new Rect((Screen.width/2.22f), Screen.height/15f, Screen.width/3, Screen.height/3), timstring,myStyle);
		
		
		if (timstring == "00:00")
		{
			
		}
	}
	
	
	void MovingControls(Vector2 position){
	}

}
