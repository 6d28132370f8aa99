/*
 * Builds a level scene in code, from the helicopter and HUD down to each enemy, using the Scenes
 * helpers brought in by the static import. Areas picks the enemy kinds for each area. Bearing,
 * Ahead and AreaPoint turn an enemy's slot into a spot 30 units from its area point. Build then
 * wires the GameManager, HelicopterManager and, on subway levels, a TrainMovement to the area
 * roots it creates. Enemy adds each enemy with the marks its movement script walks between, laid
 * on that enemy's own bearing line. Level 0 serves both tutorial scenes, subway levels ride a
 * train and sea levels add a speed boat.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static Scenes;

/// <summary>
/// One builder for Level1..Level20 and the two tutorials. The helicopter flies along z from area
/// to area; each area's enemies stand 30 units from its point, at their own bearings, so that
/// aiming matters. Enemies and their marks sit under area roots at the origin.
/// </summary>
public static class Levels
{
	/// <summary>
	/// Radius of the ring the enemies stand on around their area point; Enemy also uses it for the
	/// machine gunner's cover mark, which therefore lands on the gunner's own spot.
	/// </summary>
	public const float EnemyDistance = 30f;
	/// <summary>
	/// Distance along z between consecutive area points, so the third area (index 2) sits at z =
	/// 160.
	/// </summary>
	public const float AreaSpacing = 80f;
	/// <summary>
	/// Height of every area point, and so of each spot the helicopter is placed at or flies to.
	/// </summary>
	public const float Height = 30f;
	/// <summary>
	/// Levels played from a train: they get a fixed three-area layout, start the helicopter at area
	/// 0 and hand the second and third areas to TrainMovement.
	/// </summary>
	static readonly int[] subway = { 6, 8, 13, 18, 19 };
	/// <summary>
	/// Levels that get the SpeedBoat and its four waypoints.
	/// </summary>
	static readonly int[] sea = { 2, 7, 9, 10, 14, 15, 17, 20 };
	/// <summary>
	/// Clip size per gun slot of CurrentGunHandling.guns, indexed 0 to 8; slot 5 is the launcher,
	/// whose clip is 0 while its ammo comes from AmmoIn instead.
	/// </summary>
	static readonly int[] gunBullets = { 30, 40, 55, 70, 85, 0, 90, 110, 130 };

	/// <summary>The enemy kinds in each area: Hiding, MachineGun, hide-Shoot, Tank.</summary>
	public static string[] Areas (int level)
	{
		// The tutorial has two areas, each holding a single machine gunner.
		if (level == 0)
			return new[] { "M", "M" };
		// Subway levels skip the formula below; their three areas hold two enemies each, six in
		// all.
		if (Array.IndexOf (subway, level) >= 0)
			return new[] { "MS", "SM", "MM" };
		// Level 4 has its own two areas of three, one of them holding a tank.
		if (level == 4)
			return new[] { "MMS", "MHT" };
		// Each character is the kind code that Enemy switches on, so the order here sets which
		// kind each index yields.
		string kinds = "HMST";
		// Odd levels get three areas and even ones two; area a holds 2 + a % 2 enemies, so two,
		// three, two, which never exceeds the three angles Bearing knows.
		int count = 2 + level % 2;
		string[] areas = new string[count];
		for (int a = 0; a < count; a++)
			for (int j = 0; j < 2 + a % 2; j++)
				areas [a] += kinds [(level + a + j) % 4];
		return areas;
	}

	/// <summary>The bearing of the enemy j of an area, in degrees from straight ahead.</summary>
	public static float Bearing (int j)
	{
		// Slot 0 stands straight ahead and slots 1 and 2 stand 30 degrees to either side; a j
		// above 2 falls outside the array.
		return new[] { 0f, -30f, 30f } [j];
	}

	public static Vector3 AreaPoint (int area)
	{
		// Area -1 gives z = -80, one spacing before the first area, which Build uses as the
		// helicopter's start on non-train levels.
		return new Vector3 (0, Height, AreaSpacing * area);
	}

	static Vector3 Ahead (float bearing, float distance = EnemyDistance)
	{
		// Offset on the ground plane, measured from +z toward +x. For bearing 30 and distance 30:
		// x = 30 · sin 30° = 15, z = 30 · cos 30° ≈ 26.
		return new Vector3 ((float)Math.Sin (bearing * Mathf.Deg2Rad), 0, (float)Math.Cos (bearing * Mathf.Deg2Rad)) * distance;
	}

	public static void Build (int level)
	{
		// Being a subway level decides the start point, the parent of the area objects and how the
		// areas are split between helicopter and train.
		bool train = Array.IndexOf (subway, level) >= 0;
		string[] areas = Areas (level);
		// Six named sound objects, each given an AudioSource and no clip.
		string[] sources = { "bgSound", "helicopterSound", "ambiance", "enemyAlertSound", "enemyFire1", "enemyFire2" };
		for (int i = 0; i < sources.Length; i++) {
			GameObject source = Obj (sources [i]);
			Add<AudioSource> (source);
			// The first three are the level's music.
			if (i < 3)
				Add<MusicBgCheck> (source);
		}

		GameManager gm = Add<GameManager> (Obj ("GameManager"));
		GameObject heli = gm.mainHelicopter = Obj ("Helicopter");
		// Train levels start right above area 0; the others start one spacing back, before the
		// first area.
		heli.transform.position = train ? AreaPoint (0) : AreaPoint (-1);
		HelicopterManager flight = Add<HelicopterManager> (heli);
		gm.fanTop = Fan ("FanTop", heli);
		gm.fanBehind = Fan ("FanBehind", heli);
		// The interior starts inactive.
		gm.interior = Obj ("Interior", heli, false);
		GameObject rig = Obj ("Rig", heli);
		// The rig parents the camera pivot and the player, so whatever turns the rig carries the
		// camera, the crosshair and the guns with it.
		RotationController aim = Add<RotationController> (rig);
		GameObject pivot = Obj ("CamPivot", rig);
		aim.pivot = pivot.transform;
		GameObject cam = Scenes.Camera ("MainCamera", "Camera", pivot);
		CamZoom zoom = Add<CamZoom> (cam);
		// Both child cameras hang under the main camera; the scope camera is left untagged, so of
		// these three only the main one carries MainCamera.
		zoom.childCam1 = Scenes.Camera ("HealthCamera", "HealthCamera", cam);
		zoom.childCam2 = Scenes.Camera ("Untagged", "ScopeCamera", cam);
		Add<CameraShakeNew> (cam);
		Add<CrossHairRotation> (Obj ("Crosshair", pivot));

		GameObject player = gm.mainPlayer = Obj ("Player", rig);
		Animator animator = Add<Animator> (player);
		animator.stateParameter = "playerCount";
		string[] states = { "0 Player_Idle", "1 Player_shoot", "2 Player_reload", "10 Player_rocket_idle", "11 Player_rocket_shoot", "20 Player_Chain_Idle", "21 Player_Chain_shoot", "25 Player_victory", "26 Player_victory2", "27 Player_defeat" };
		// Each entry is "number name": the number is the playerCount value that selects the named
		// state, so 11 maps to Player_rocket_shoot.
		foreach (string s in states)
			animator.states [int.Parse (s.Split (' ') [0])] = s.Split (' ') [1];
		Add<Player> (player);
		GameObject segment = Obj ("Segment", player);
		// CursorRotationSegment sits on the player but is handed the Segment child, which carries
		// the guns.
		Add<CursorRotationSegment> (player).rotateSegment = segment.transform;

		GameObject hudObj = gm._hud = Obj ("HUD");
		HUD hud = Add<HUD> (hudObj);
		GameObject guns = gm.allPlayerGuns = Obj ("Guns", segment);
		CurrentGunHandling handling = Add<CurrentGunHandling> (guns);
		// Both help labels start hidden, and every gun's BulletPointRayCast gets the same two.
		GameObject shootHelp = Label ("ShootHelp", hudObj, "Press and hold to shoot").gameObject;
		GameObject zoomHelp = Label ("ZoomHelp", hudObj, "Tap to zoom").gameObject;
		shootHelp.SetActive (false);
		zoomHelp.SetActive (false);
		handling.guns = new GameObject[9];
		for (int i = 0; i < 9; i++) {
			// Slot 5 is named Launcher; the others are Gun followed by their slot number.
			GameObject g = handling.guns [i] = Obj (i == 5 ? "Launcher" : "Gun" + i, guns);
			Gun gun = Add<Gun> (g);
			gun.Clip = gun.ClipSize = gunBullets [i];
			gun.isLauncher = i == 5;
			gun.AmmoIn = i == 5 ? 3 : 0;
			// Rifle power climbs 5 per slot and wraps every five: slot 0 gets 20, slot 4 gets 40,
			// slot 6 gets 25, slot 8 gets 35. The launcher gets 100.
			gun.power = i == 5 ? 100f : 20f + 5f * (i % 5);
			// Slots 6 to 8 use 0.1, slots 0 to 4 use 0.15 and the launcher 1.
			gun.fireRate = i == 5 ? 1f : i > 5 ? 0.1f : 0.15f;
			gun.GunMuzzle = Obj ("Muzzle", g, false);
			BulletPointRayCast ray = Add<BulletPointRayCast> (g);
			ray.shootHelp = shootHelp;
			ray.zoomHelp = zoomHelp;
		}

		// Shoot has no click handler: pressing starts fire and releasing stops it, which the
		// console host's press and release commands drive.
		hud.shootButton = Button ("Shoot", hudObj, null, handling.Shoot, handling.StopShoot).GetComponent<Image> ();
		hud.zoomBtn = Button ("Zoom", hudObj, zoom.CheckZoom).GetComponent<Image> ();
		hud.gunChangeButton = Button ("GunChange", hudObj, handling.ChangeGun).GetComponent<Image> ();
		hud.bloodSplatter = Img ("BloodSplatter", hudObj).gameObject;
		hud.cursor1 = Obj ("Cursor1", hudObj);
		hud.cursor2 = Obj ("Cursor2", hudObj);
		hud.cursor3 = Obj ("Cursor3", hudObj);
		hud.weaponDisplay = Img ("WeaponDisplay", hudObj).gameObject;
		hud.bulletsText = Label ("Bullets", hudObj);
		hud.healthText = Label ("Health", hudObj, "100");
		// The four weapon sprites carry only a name.
		hud.bulletShoot = new Sprite { name = "bulletShoot" };
		hud.gunDisplay = new Sprite { name = "gunDisplay" };
		hud.granadeShoot = new Sprite { name = "granadeShoot" };
		hud.launcherDisplay = new Sprite { name = "launcherDisplay" };
		// The timer label starts at "0:00".
		Add<Timer> (hudObj).timerTxt = Label ("Timer", hudObj, "0:00");
		gm.level3HelpObjects = Label ("LauncherHelp", hudObj, "Tap the launcher button to change the weapon").gameObject;
		gm.level3HelpObjects.SetActive (false);

		GameObject pauseObj = Obj ("Pause");
		Pause pause = Add<Pause> (pauseObj);
		// The pause button sits on the HUD, while the page it opens hangs under the Pause object.
		Button ("PauseBtn", hudObj, pause.PauseGame);
		pause.pausePage = Obj ("PausePage", pauseObj);
		Button ("Resume", pause.pausePage, pause.ClosePause);
		Button ("Restart", pause.pausePage, pause.LoadLoadedLevel);
		Button ("Home", pause.pausePage, pause.LoadHome);
		MusicToggle (pause.pausePage);
		GameObject quitObj = Obj ("QuitIngame");
		QuitIngame quit = Add<QuitIngame> (quitObj);
		quit.quitPage = Obj ("QuitPage", quitObj);
		Button ("QuitYes", quit.quitPage, quit.QuitApp);
		Button ("QuitNo", quit.quitPage, quit.CheckQuit);

		GameObject intro = gm.levelIntroObjects = Obj ("Intro");
		gm.levelIntroImage = Img ("IntroImage", intro);
		gm.ContinueGameBtn = Button ("Continue", intro, gm.ContinueGame);
		// In the tutorial, Continue also runs CheckControls on a gun script found under the
		// player, chained after gm.ContinueGame.
		if (level == 0)
			gm.ContinueGameBtn.GetComponent<ButtonWire> ().onClick += () => player.GetComponentInChildren<BulletPointRayCast> ().CheckControls ();
		// Both intro texts get a disabled TextTyper that is handed the Continue button.
		gm.levelNameText = Typer ("levelName", intro, gm.ContinueGameBtn);
		gm.levelIntroText = Typer ("introText", intro, gm.ContinueGameBtn);
		// The second intro panel starts inactive, and its continue button starts hidden.
		GameObject intro2 = gm.levelIntroObjects2 = Obj ("Intro2", null, false);
		gm.levelIntroImage2 = Img ("IntroImage2", intro2);
		// Level 3 uses this panel for the launcher tutorial; every other level gets the
		// controls-tutorial handler and text. The cast gives the conditional a type, since two
		// bare method groups have none.
		gm.ContinueTutorialBtn = Button ("ContinueTutorial", intro2, level == 3 ? (Action)gm.ContinueLauncherTutorial : gm.ContinueGameAfterTutoril);
		gm.ContinueTutorialBtn.SetActive (false);
		gm.levelIntroText2 = Typer ("introText2", intro2, gm.ContinueTutorialBtn);
		gm.levelIntroText2.text = level == 3 ? "Heavy vehicles ahead: switch to the rocket launcher to destroy them." : "Drag to aim, hold the shoot button to fire and tap the zoom button for a closer look.";
		// Level4PopUp through TutorialComplete2 all start inactive; the bullets help leads on to
		// the health help, which ends with DisableAllHelps.
		gm.level4Popup = Obj ("Level4PopUp", null, false);
		Label ("Level4Text", gm.level4Popup, "Enemies are well armed here: take cover and aim for the head.");
		Button ("ContinueLevel4", gm.level4Popup, gm.ContinueLevel4);
		gm.numberOfBulletsObj = Obj ("BulletsHelp", null, false);
		Label ("BulletsHelpText", gm.numberOfBulletsObj, "Your bullets left are shown here.");
		Button ("BulletsHelpNext", gm.numberOfBulletsObj, gm.ShowHealthTutorial);
		gm.healthObj = Obj ("HealthHelp", null, false);
		Label ("HealthHelpText", gm.healthObj, "Your health is shown here.");
		Button ("HealthHelpNext", gm.healthObj, gm.DisableAllHelps);
		gm.reloadImage = Img ("Reload", null, false);
		gm.tutorialLevelCompletePopup1 = Obj ("TutorialComplete1", null, false);
		Button ("NextTutorial", gm.tutorialLevelCompletePopup1, gm.LoadTutorial2);
		gm.tutorialLevelCompletePopup2 = Obj ("TutorialComplete2", null, false);
		Button ("TutorialDone", gm.tutorialLevelCompletePopup2, gm.LevelSelectionAfterTutorial);
		gm.fadeBg = Img ("FadeBg", null).gameObject;
		gm.victoryAnimation = Obj ("Victory");
		VictoryAnimations victory = Add<VictoryAnimations> (gm.victoryAnimation);
		victory.imageTop = Img ("VictoryTop", gm.victoryAnimation).gameObject;
		victory.imageBottom = Img ("VictoryBottom", gm.victoryAnimation).gameObject;
		victory.victoryTitle = Label ("VictoryTitle", gm.victoryAnimation, "Victory").gameObject;

		// Area a gets a point at AreaPoint(a) and an inactive group that holds its enemies.
		GameObject[] groups = new GameObject[areas.Length];
		Transform[] points = new Transform[areas.Length];
		GameObject trainObj = train ? Obj ("Train") : null;
		for (int a = 0; a < areas.Length; a++) {
			// With no train the parent is null, so points and groups become roots.
			GameObject point = Obj ("Point" + (a + 1), trainObj);
			point.transform.position = AreaPoint (a);
			points [a] = point.transform;
			groups [a] = Obj ("Area" + (a + 1), trainObj, false);
			for (int j = 0; j < areas [a].Length; j++)
				Enemy (areas [a] [j], groups [a], AreaPoint (a), Bearing (j), train);
		}
		if (train) {
			// One GameManager area holds every kill; the train opens its own areas.
			TrainMovement ride = Add<TrainMovement> (trainObj);
			trainObj.tag = "enemiesTrain";
			ride.target = Obj ("TrainEnd").transform;
			// The train's target sits at z = 40, with reachTime 3.
			ride.target.position = new Vector3 (0, 0, 40);
			ride.reachTime = 3f;
			ride.Helicopter = heli;
			ride.jeep = Obj ("Jeep", null, false);
			ride.allEnemies = groups;
			ride.allTargetList = Array.ConvertAll (areas, s => s.Length);
			// The train takes the player to the second and third areas, while the first is flown
			// to like on any level; points[2] relies on the three areas the subway layout gives.
			ride.allPositionsList = new[] { points [1], points [2] };
			ride.smoothPosition = 4f;
			ride.smoothRotation = 2f;
			// The helicopter is given only the first area.
			flight.totalAreas = new[] { groups [0] };
			flight.areaPoints = new[] { points [0] };
			// Kills are counted as one GameManager area: for the subway layout, "MS" + "SM" + "MM"
			// is 6 long.
			gm.allTargetsList = new[] { string.Concat (areas).Length };
		} else {
			flight.totalAreas = groups;
			flight.areaPoints = points;
			// One kill target per area, equal to its enemy count; level 1 gives 2, 3, 2.
			gm.allTargetsList = Array.ConvertAll (areas, s => s.Length);
		}

		if (Array.IndexOf (sea, level) >= 0) {
			GameObject boat = Obj ("SpeedBoat");
			SpeedBoats boats = Add<SpeedBoats> (boat);
			boats.wayPointList = new Transform[4];
			for (int i = 0; i < 4; i++) {
				boats.wayPointList [i] = Obj ("BoatPoint" + (i + 1)).transform;
				// The waypoints form a rectangle: even i on the left at x = -60 and odd i on the
				// right at x = 60, the first two at z = 100 and the last two at z = 200.
				boats.wayPointList [i].position = new Vector3 (i % 2 == 0 ? -60 : 60, 0, i < 2 ? 100 : 200);
			}
		}
		// Every level but the tutorial adds two vehicles with their health bars, a radar inset and
		// a smoke object.
		if (level > 0) {
			GameObject vehicles = Obj ("Vehicles");
			RandomlyActivate pick = Add<RandomlyActivate> (vehicles);
			pick.allObjects = new GameObject[2];
			pick.allHealthGui = new GameObject[2];
			for (int i = 0; i < 2; i++) {
				pick.allObjects [i] = Obj ("Vehicle" + (i + 1), vehicles);
				// i * 40 - 20 puts Vehicle1 at x = -20 and Vehicle2 at x = 20, both at z = 60.
				pick.allObjects [i].transform.position = new Vector3 (i * 40 - 20, 0, 60);
				GameObject bar = pick.allHealthGui [i] = Obj ("VehicleHealth" + (i + 1), vehicles);
				// An 80 by 8 rect running from -40 to 40 across, so it is centred horizontally on
				// the inset origin and starts 20 above it.
				Add<GUITexture> (bar).pixelInset = new Rect (-40, 20, 80, 8);
				Add<EnemyHealth> (bar).target = pick.allObjects [i].transform;
			}
			GameObject insets = Obj ("GuiInsets");
			Add<ScreenResolution> (insets);
			Add<GUITexture> (Obj ("RadarInset", insets)).pixelInset = new Rect (20, 20, 160, 160);
			// The smoke object's DestroyObjectInTime gets a time of 5.
			Add<DestroyObjectInTime> (Obj ("Smoke")).time = 5f;
		}
	}

	/// <summary>
	/// A rotor child of the helicopter with ySpeed 720, left disabled.
	/// </summary>
	static GameObject Fan (string name, GameObject heli)
	{
		GameObject fan = Obj (name, heli);
		ObjectRotateTo spin = Add<ObjectRotateTo> (fan);
		spin.ySpeed = 720f;
		spin.enabled = false;
		return fan;
	}

	/// <summary>
	/// A label whose TextTyper starts disabled and is handed the continue button.
	/// </summary>
	static Text Typer (string name, GameObject parent, GameObject continueBtn)
	{
		Text text = Label (name, parent);
		TextTyper typer = Add<TextTyper> (text.gameObject);
		typer.ContinueGameBtn = continueBtn;
		typer.enabled = false;
		return text;
	}

	/// <summary>
	/// An enemy of the given kind facing the area's point: a body and a head collider, an animator,
	/// a weapon with its muzzle and the upper body that turns to the helicopter.
	/// </summary>
	static void Enemy (char kind, GameObject area, Vector3 point, float bearing, bool onTrain)
	{
		// Any kind other than H, M or S is built as ShipTank.
		string name = kind == 'H' ? "EnemyHiding" : kind == 'M' ? "EnemyMachineGun" : kind == 'S' ? "EnemyHideShoot" : "ShipTank";
		GameObject enemy = Obj (name, area);
		enemy.tag = "Enemy";
		// 30 units out from the area point, along the enemy's bearing.
		Vector3 spot = point + Ahead (bearing);
		enemy.transform.position = spot;
		// 180 + bearing turns the enemy back toward its area point; bearing -30 gives 150, and so
		// a start rotation of 90.
		float yRot = 180f + bearing;
		// Each enemy turns up to its firing angle from below, as its angle checks expect.
		enemy.transform.localEulerAngles = new Vector3 (0, yRot - 60f, 0);
		// Two spheres: radius 1 on the body and radius 0.4 on the Head child, 1.5 up.
		Add<SphereCollider> (enemy).radius = 1f;
		GameObject head = Obj ("Head", enemy);
		head.transform.localPosition = new Vector3 (0, 1.5f, 0);
		Add<SphereCollider> (head).radius = 0.4f;
		Add<Animator> (enemy);
		GameObject weapon = Obj ("Weapon", enemy);
		// The weapon's muzzle starts inactive.
		Add<EnemyShoot> (weapon).muzzle = Obj ("Muzzle", weapon, false);
		// Only enemies on the train get OnDestroyEnemy.
		if (onTrain)
			Add<OnDestroyEnemy> (enemy);
		// Tanks stop here, with no turning upper body and no marks.
		if (kind == 'T') {
			Add<ShipTank> (enemy);
			return;
		}
		BodyRotateSegmentEnemy body = Add<BodyRotateSegmentEnemy> (enemy);
		body.segment = Obj ("UpperBody", enemy).transform;
		// The upper-body turner starts disabled.
		body.enabled = false;
		// Marks stand on the enemy's own bearing, so aiming along it hits the enemy wherever it goes.
		Func<string, float, float, Transform> mark = (markName, distance, yaw) => {
			// Marks are named after the enemy, as in EnemyHidingCover, and parented to the area
			// rather than the enemy, so they stay put when it moves. Distances under 30 lie nearer
			// the area point and those over 30 lie beyond the enemy.
			Transform t = Obj (name + markName, area).transform;
			t.position = point + Ahead (bearing, distance);
			t.localEulerAngles = new Vector3 (0, yaw, 0);
			return t;
		};
		if (kind == 'H') {
			// Paces between two marks, runs in to cover at the alert, then walks on from cover to cover.
			EnemyHiding hiding = Add<EnemyHiding> (enemy);
			// The two patrol marks lie one unit to either side of the enemy's spot, along its
			// bearing, and face its start rotation.
			hiding.target1 = mark ("Patrol1", 29f, yRot - 60f);
			hiding.target2 = mark ("Patrol2", 31f, yRot - 60f);
			// Cover is 3 units nearer the area point and faces yRot.
			hiding.runningTarget = mark ("Cover", 27f, yRot);
			hiding.speed = 2f;
			hiding.rotationSpeed = 2f;
			hiding.yRot = yRot;
			// totalAreas 3 matches the three waypoint lists and tween objects set below.
			hiding.totalAreas = 3;
			hiding.wayPointList = new[] { mark ("Way1", 28f, yRot) };
			hiding.area1TweenObj = mark ("Cover1", 29f, yRot).gameObject;
			hiding.wayPointListArea2 = new[] { mark ("Way2", 26f, yRot) };
			hiding.wayPointListArea3 = new[] { mark ("Way3", 25f, yRot) };
			hiding.area2TweenObj = mark ("Cover2", 24f, yRot).gameObject;
			hiding.area3TweenObj = mark ("Cover3", 26f, yRot).gameObject;
		} else if (kind == 'M') {
			EnemyMachineGun gunner = Add<EnemyMachineGun> (enemy);
			// The gunner's only mark sits on its own spot, facing its start rotation.
			gunner.target1 = mark ("Cover", EnemyDistance, yRot - 60f);
			gunner.speed = 2;
			gunner.yRot = yRot;
		} else {
			EnemyHideShoot hider = Add<EnemyHideShoot> (enemy);
			// Hide-and-shoot enemies get one cover mark, 4 units nearer the area point.
			hider.target = mark ("Cover", 26f, yRot);
			hider.speed = 2;
			hider.yRot = yRot;
		}
	}
}
