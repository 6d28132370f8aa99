/*
 * Registers a builder for every scene name the game loads, and provides the small constructors
 * those builders share. Obj, Add, Label, Img, Button and Camera create named objects with the
 * components the game's scripts read. Helpers such as MenuScene, EnergyBar and RefillPopUp stack
 * these into recurring groups. Each scene method fills the public fields of its screen's
 * controller with the objects it creates, and wires button handlers straight to that controller's
 * methods through ButtonWire. The console host calls those handlers by object name. Level and
 * tutorial scenes are handed to Levels.Build.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes the game loads by name, built from the game's own classes with only the objects
/// its scripts look up or are wired to. Art is a blank placeholder.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Must run before any scene is loaded by name; ConsoleHost.Boot calls it right after
	/// EngineHost.Reset.
	/// </summary>
	public static void Register ()
	{
		EngineHost.RegisterScene ("Menu", Menu);
		EngineHost.RegisterScene ("Settings", Settings);
		EngineHost.RegisterScene ("Store", Store);
		EngineHost.RegisterScene ("LevelSelection", LevelSelection);
		EngineHost.RegisterScene ("GunSelection", GunSelection);
		EngineHost.RegisterScene ("Loading", Loading);
		EngineHost.RegisterScene ("LevelCompleted", LevelCompleted);
		EngineHost.RegisterScene ("LevelFailed", LevelFailed);
		EngineHost.RegisterScene ("TutorialLevelComplete", TutorialLevelComplete);
		for (int i = 1; i <= 20; i++) {
			// A fresh copy of i for the lambda: a for-loop variable is shared by every iteration,
			// so capturing i itself would build level 21 for every scene.
			int level = i;
			EngineHost.RegisterScene ("Level" + i, () => Levels.Build (level));
		}
		// Both tutorial scenes build the same level 0 layout.
		EngineHost.RegisterScene ("TutorialHelp1", () => Levels.Build (0));
		EngineHost.RegisterScene ("TutorialHelp2", () => Levels.Build (0));
		EngineHost.RegisterScene ("FPSControls", FPSControls);
		EngineHost.RegisterScene ("OrbitView", OrbitView);
	}

	public static GameObject Obj (string name, GameObject parent = null, bool active = true)
	{
		// Without a parent, the object stays where new GameObject puts it, at the world origin.
		GameObject go = new GameObject (name);
		// Placed at its parent's origin, as in a scene file.
		if (parent != null) {
			go.transform.parent = parent.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;
		}
		// Activation is set last, so an inactive object is still parented and placed, and a
		// child's activeInHierarchy also follows its parent.
		go.SetActive (active);
		return go;
	}

	/// <summary>
	/// Short form of AddComponent, so scene code reads as one call per component.
	/// </summary>
	public static T Add<T> (GameObject go) where T : Component, new()
	{
		return go.AddComponent<T> ();
	}

	public static Text Label (string name, GameObject parent, string text = "")
	{
		// The text gets its own child object and defaults to empty, for the owning script to fill
		// in.
		Text t = Add<Text> (Obj (name, parent));
		t.text = text;
		return t;
	}

	public static Image Img (string name, GameObject parent, bool active = true)
	{
		// The console host treats an object with an Image as clickable only while that image is
		// enabled and takes raycasts.
		return Add<Image> (Obj (name, parent, active));
	}

	public static GameObject Button (string name, GameObject parent, Action click, Action down = null, Action up = null)
	{
		// A button is an Image object plus a ButtonWire holding its click, down and up handlers.
		// The console host's click, press and release commands find it by name and call the
		// matching handler, skipping any left null.
		GameObject go = Img (name, parent).gameObject;
		ButtonWire wire = Add<ButtonWire> (go);
		wire.onClick = click;
		wire.onDown = down;
		wire.onUp = up;
		return go;
	}

	public static GameObject Camera (string tag = "MainCamera", string name = "Main Camera", GameObject parent = null)
	{
		// With the defaults this is a root Main Camera tagged MainCamera; Levels passes its own
		// tags, names and parents.
		GameObject go = Obj (name, parent);
		go.tag = tag;
		Add<Camera> (go);
		return go;
	}

	public static ButtonCanvasEvents Events ()
	{
		// The root object whose ButtonCanvasEvents methods the menu buttons call.
		return Add<ButtonCanvasEvents> (Obj ("ButtonEvents"));
	}

	public static void BgFadeObj (GameObject canvas)
	{
		GameObject go = Img ("BgFadeObj", canvas).gameObject;
		Add<BgFade> (go);
	}

	public static void MenuMusic ()
	{
		// One music object, built for every menu screen that goes through MenuScene.
		GameObject go = Obj ("MenuBgSound");
		Add<AudioSource> (go);
		Add<MenuBgSound> (go);
		Add<MusicBgCheck> (go);
	}

	public static void NavigateBack ()
	{
		Add<NavigateBack> (Obj ("NavigateBack"));
	}

	// What every screen of the menus holds: camera, canvas, button handlers, music and back key.
	static GameObject MenuScene (out ButtonCanvasEvents events)
	{
		// Camera and canvas come first, then the handler object, the music and the back-key
		// object, all as roots.
		GameObject canvas = Canvas ();
		events = Events ();
		MenuMusic ();
		NavigateBack ();
		return canvas;
	}

	public static void MusicToggle (GameObject parent)
	{
		// MusicMute lives on its own root object, while its button sits under the given parent,
		// with the two labels as children of the button.
		MusicMute music = Add<MusicMute> (Obj ("MusicMute"));
		GameObject musicBtn = Button ("Music", parent, music.MusicCheck);
		music.musicOnTxt = Label ("MusicOn", musicBtn, "Music on");
		music.musicOffTxt = Label ("MusicOff", musicBtn, "Music off");
	}

	public static GameObject Canvas ()
	{
		// Every canvas scene gets a default main camera first.
		Camera ();
		return Obj ("Canvas");
	}

	public static void EnergyBar (GameObject canvas, Action add)
	{
		GameObject bar = Obj ("EnergyBar", canvas);
		TotalEnergy energy = Add<TotalEnergy> (bar);
		energy.totalEnergy = Label ("Energies", bar);
		energy.energyBar = Img ("Fill", bar);
		// The AddEnergy button goes on the canvas beside the bar, not under it.
		Button ("AddEnergy", canvas, add);
	}

	public static GameObject RefillPopUp (GameObject canvas)
	{
		GameObject popup = Obj ("RefillPopUp", canvas);
		RefillEnergyPopUp refill = Add<RefillEnergyPopUp> (popup);
		refill.BuyEnergyStuff = Obj ("BuyEnergy", popup);
		refill.EnergyFilledStuff = Obj ("EnergyFull", popup);
		Label ("FullText", refill.EnergyFilledStuff, "Energy is full");
		// cash starts null so the lambda can pass along the very button it belongs to; the
		// variable is assigned as soon as Button returns.
		GameObject cash = null;
		cash = Button ("RefillWithCoins", refill.BuyEnergyStuff, () => refill.RefillWithCash (cash));
		Label ("RefillText", cash, "Refill for 1000 coins");
		Button ("WatchVideo", refill.BuyEnergyStuff, refill.WatchVideoToFillEnergy);
		Button ("Close", popup, refill.ClosePopUp);
		return popup;
	}

	static void Menu ()
	{
		ButtonCanvasEvents events;
		GameObject canvas = MenuScene (out events);
		// Only the tag is set; the object carries no components.
		Obj ("TweenCamera").tag = "TweenCamera";
		MainMenu menu = Add<MainMenu> (Obj ("MainMenu"));
		menu.title = Label ("Title", canvas, "Aerial Strike").gameObject;
		menu.playBtn = Button ("Play", canvas, events.LoadPlay);
		menu.settingsBtn = Button ("Settings", canvas, events.LoadSettings);
		Button ("Store", canvas, events.LoadStore);
		menu.mgBtn = Button ("MoreGames", canvas, events.MoreGames);
		menu.achBtn = Button ("Achievements", canvas, events.Achievements);
		menu.lbBtn = Button ("LeaderBoard", canvas, events.LeaderBoard);
		GameObject feedback = Button ("Feedback", canvas, events.FeedBack);
		Label ("FeedbackText", feedback, "Feedback");
		// The feedback button's Image is what the menu holds as gPlus.
		menu.gPlus = feedback.GetComponent<Image> ();
		menu.bullet = Obj ("Bullet", canvas);
		menu.bulletParticle = Obj ("BulletParticle", canvas);
		menu.bulletParticleBlast = Obj ("BulletBlast", canvas);
		// The Quit component and the page it shows are separate objects on the canvas.
		QuitPage quit = Add<QuitPage> (Obj ("Quit", canvas));
		quit.quitPage = Obj ("QuitPage", canvas);
		Label ("QuitText", quit.quitPage, "Do you want to quit?");
		Button ("Yes", quit.quitPage, quit.QuitApp);
		Button ("No", quit.quitPage, quit.HidePage);
		BgFadeObj (canvas);
	}

	static void Settings ()
	{
		ButtonCanvasEvents events;
		GameObject canvas = MenuScene (out events);
		Settings settings = Add<Settings> (Obj ("Settings"));
		settings.totalMoneyTxt = Label ("Coins", canvas);
		// Built with a RectTransform directly rather than through Obj, then placed at y = -100
		// under the canvas.
		settings.dot = new GameObject ("Dot", typeof(RectTransform));
		settings.dot.transform.parent = canvas.transform;
		settings.dot.transform.localPosition = new Vector3 (0, -100, 0);
		// Eight positions, 60 apart, from -210 to 210.
		settings.dotPos = new float[] { -210, -150, -90, -30, 30, 90, 150, 210 };
		Button ("Plus", canvas, settings.SensisitivityPlus);
		Button ("Minus", canvas, settings.SensisitivityMinus);
		SoundMute sound = Add<SoundMute> (Obj ("SoundMute"));
		GameObject soundBtn = Button ("Sound", canvas, sound.SoundCheck);
		sound.soundOnTxt = Label ("SoundOn", soundBtn, "Sound on");
		sound.SoundOffTxt = Label ("SoundOff", soundBtn, "Sound off");
		MusicToggle (canvas);
		Button ("Store", canvas, events.LoadStore);
		Button ("Back", canvas, events.LoadBack);
		BgFadeObj (canvas);
	}

	static void Store ()
	{
		ButtonCanvasEvents events;
		GameObject canvas = MenuScene (out events);
		Store store = Add<Store> (Obj ("Store"));
		store.totalMoneyTxt = Label ("Coins", canvas);
		store.BuyPrices = new Text[7];
		for (int i = 0; i < 7; i++) {
			// name is declared inside the loop, so each button's lambda passes its own value, buy1
			// through buy7.
			string name = "buy" + (i + 1);
			// Each price label sits under its buy button.
			store.BuyPrices [i] = Label ("Price", Button (name, canvas, () => store.StoreActions (name)));
		}
		Button ("WatchVideo", canvas, store.ShowVideo1);
		Button ("Back", canvas, events.LoadBack);
		BgFadeObj (canvas);
	}

	static void LevelSelection ()
	{
		ButtonCanvasEvents events;
		GameObject canvas = MenuScene (out events);
		LevelSelection selection = Add<LevelSelection> (Obj ("LevelSelection"));
		selection.totalCoinsTxt = Label ("Coins", canvas);
		selection.levels = new GameObject[20];
		selection.levelsL = new GameObject[20];
		for (int i = 0; i < 20; i++) {
			// load is captured before it is assigned, as in RefillPopUp; currentLevel counts from
			// 1.
			LoadCurrentLevel load = null;
			selection.levels [i] = Button ("Level" + (i + 1), canvas, () => load.LoadLevel ());
			load = Add<LoadCurrentLevel> (selection.levels [i]);
			load.currentLevel = i + 1;
			selection.levelsL [i] = Obj ("Lock", selection.levels [i]);
		}
		selection.UnlockallLevls = Button ("UnlockAll", canvas, selection.UnlockAllLevels);
		EnergyBar (canvas, events.LoadEnergyBarInLevelSelection);
		selection.refillPopUp = RefillPopUp (canvas);
		// The one-time reward shows until it is claimed.
		selection.claimRewardPopUp = Obj ("ClaimPopUp", canvas, PlayerPrefs.GetInt ("rewardClaimed") == 0);
		TutorialCompleteClaim claim = Add<TutorialCompleteClaim> (selection.claimRewardPopUp);
		// The claim particle starts inactive.
		claim.claimParticle = Obj ("ClaimParticle", canvas, false);
		Label ("ClaimText", selection.claimRewardPopUp, "Claim your 500 coins");
		Button ("Claim", selection.claimRewardPopUp, claim.ClaimReward);
		Button ("Back", canvas, events.AllBackButtons);
		BgFadeObj (canvas);
	}

	static void GunSelection ()
	{
		ButtonCanvasEvents events;
		GameObject canvas = MenuScene (out events);
		GunSelection selection = Add<GunSelection> (Obj ("GunSelection"));
		selection.totalMoneyTxt = Label ("Coins", canvas);
		for (int i = 1; i <= 5; i++) {
			GameObject gun = Obj ("Gun" + i, canvas);
			LoadCurrentGun label = Add<LoadCurrentGun> (gun);
			// gunIndx counts from 1, while currentGun counts from 0 for the same gun.
			label.gunIndx = i;
			label.currentGun = i - 1;
			label.fbshare = Obj ("Share", gun);
			label.dummy = Obj ("Owned", gun);
			label.lockImg = Obj ("GunLock", gun);
			// Only Gun1 starts with the "Equiped" label.
			label.equipText = Label ("Label", gun, i == 1 ? "Equiped" : "");
		}
		Add<ObjectRotateWithMouse> (Obj ("GunModel"));
		EnergyBar (canvas, events.LoadEnergyBarInGunSelection);
		selection.energyBarParticle = Obj ("EnergyParticle", canvas, false);
		selection.refillPopUp = RefillPopUp (canvas);
		Button ("Play", canvas, events.LoadGame);
		Button ("Back", canvas, events.AllBackButtons);
		Button ("Home", canvas, events.LoadMenu);
		BgFadeObj (canvas);
	}

	static void Loading ()
	{
		// The loading screen has no handler object, music or back key.
		GameObject canvas = Canvas ();
		Loading loading = Add<Loading> (Obj ("Loading"));
		loading.fillBar = Img ("Bar", canvas);
		loading.progressTxt = Label ("Percent", canvas);
	}

	static GameObject[] Stars (GameObject parent, string name, bool active)
	{
		// Three objects, named name1 to name3.
		GameObject[] list = new GameObject[3];
		for (int i = 0; i < 3; i++)
			list [i] = Obj (name + (i + 1), parent, active);
		return list;
	}

	static void LevelCompleted ()
	{
		GameObject canvas = Canvas ();
		// A back key, but no handler object or menu music.
		NavigateBack ();
		LevelComplete complete = Add<LevelComplete> (Obj ("LevelComplete"));
		GameObject main = complete.lcmainobj = Obj ("Main", canvas);
		complete.frame = Obj ("Frame", main);
		complete.enemiesKilledTxt = Label ("Kills", main);
		complete.headShotsTxt = Label ("Headshots", main);
		complete.timeTxt = Label ("Time", main);
		complete.rewardTxt = Label ("Reward", main);
		complete.totalMoneyTxt = Label ("Coins", main);
		complete.stars = Stars (main, "Star", true);
		// The star particles start inactive, while the stars themselves are active.
		complete.particles = Stars (main, "StarParticles", false);
		// A clip with only a name.
		complete.starSound = new AudioClip { name = "starSound" };
		complete.homeBtn = Button ("Home", main, complete.LoadHome);
		complete.nextBtn = Button ("Next", main, complete.OnNext);
		complete.mgBtn = Button ("MoreGames", main, complete.MoreGames);
		complete.shareBtn = Obj ("Share", main);
		complete.freeGiftPopup = Obj ("FreeGift", canvas, false);
		complete.rateobj = Obj ("RatePopUp", canvas, false);
		complete.rate1 = Label ("RateText", complete.rateobj, "Please rate us");
		complete.rate2 = Label ("RateRewardText", complete.rateobj, "Rate us and get 500 coins");
		Button ("RateUs", complete.rateobj, complete.Rateus);
		Button ("RateClose", complete.rateobj, complete.RateClose);
		BgFadeObj (canvas);
	}

	static void LevelFailed ()
	{
		GameObject canvas = Canvas ();
		NavigateBack ();
		LevelFailed failed = Add<LevelFailed> (Obj ("LevelFailed"));
		GameObject main = failed.lfOjects = Obj ("Main", canvas);
		failed.levelFailedTxt = Label ("Title", main);
		failed.levelFailedTxt1 = Label ("Message1", main);
		failed.levelFailedTxt2 = Label ("Message2", main);
		failed.levelFailedTxt3 = Label ("Message3", main);
		failed.homeBtn = Button ("Home", main, failed.LoadHome);
		failed.retryBtn = Button ("Retry", main, failed.OnNext);
		failed.mgBtn = Button ("MoreGames", main, failed.MoreGames);
		// The upgrade help starts inactive and offers its own Home button.
		failed.upgradeHelpObjects = Obj ("UpgradeHelp", canvas, false);
		failed.upgradeTxt = Label ("UpgradeText", failed.upgradeHelpObjects);
		Button ("Upgrade", failed.upgradeHelpObjects, failed.LoadGunSelection);
		Button ("Home", failed.upgradeHelpObjects, failed.LoadHome);
		BgFadeObj (canvas);
	}

	static void TutorialLevelComplete ()
	{
		GameObject canvas = Canvas ();
		TutorialComplete complete = Add<TutorialComplete> (Obj ("TutorialComplete"));
		complete.tutorial1Text = Label ("Tutorial1Text", canvas, "Tutorial 1 complete");
		complete.tutorial2Text = Label ("Tutorial2Text", canvas, "Tutorial complete");
		complete.stars = Stars (canvas, "Star", true);
		complete.particles = Stars (canvas, "StarParticles", false);
		complete.starSound = new AudioClip { name = "starSound" };
		Button ("Next", canvas, complete.OnNext);
		BgFadeObj (canvas);
	}

	// The two scenes below are never loaded by the game: they place the components its levels
	// don't, as a designer would.
	static void FPSControls ()
	{
		GameObject player = Obj ("PlayerN");
		GameObject cam = Camera ("MainCamera", "Main Camera", player);
		Add<GunHanddle> (player);
		GameObject g = Obj ("Gun", player);
		Gun gun = Add<Gun> (g);
		gun.Clip = gun.ClipSize = 10;
		gun.GunMuzzle = Obj ("Muzzle", g, false);
		Add<BulletPointRayCast> (g);
		// Two 80 by 80 insets, at (100, 100) and (100, 300).
		Add<GUITexture> (Obj ("ShootingBtn")).pixelInset = new Rect (100, 100, 80, 80);
		Add<GUITexture> (Obj ("ZommingBtn")).pixelInset = new Rect (100, 300, 80, 80);
		Add<FPSInputController> (player).GetComponent<FPSController> ().cameraPivot = cam.transform;
	}

	static void OrbitView ()
	{
		Obj ("Local Player");
		GameObject view = Obj ("View");
		OrbitCamera orbit = Add<OrbitCamera> (Obj ("Orbit"));
		orbit._camera = view.transform;
		// The orbit offset lies 10 units back along z, and the ray offset 1 unit up.
		orbit.rotOffset = new Vector3 (0, 0, -10);
		orbit.rayOffset = new Vector3 (0, 1, 0);
		orbit.camY = 2f;
		orbit.checkMack.value = -1;
		// A sphere collider placed 5 units back along z, at a height of 1.5.
		Add<SphereCollider> (Obj ("Wall")).transform.position = new Vector3 (0, 1.5f, -5);
	}
}
