using UnityEngine;
using Xunit;

/// <summary>Components a designer adds to a scene (J39, J40), in test scenes built from the real classes.</summary>
public class ControlTests : GameTest
{
	static GameObject Place (string name, Vector3 position, GameObject parent = null)
	{
		GameObject go = Scenes.Obj (name, parent);
		go.transform.position = position;
		return go;
	}

	[Fact]
	public void TouchControlsShootZoomAimMoveAndJump ()
	{
		Gun gun = null;
		GameObject player = null;
		EngineHost.RegisterScene ("Test", () => {
			player = Place ("PlayerN", Vector3.zero);
			GameObject cam = Scenes.Camera ("MainCamera", "Main Camera", player);
			player.AddComponent<GunHanddle> ();
			GameObject g = Scenes.Obj ("Gun", player);
			gun = g.AddComponent<Gun> ();
			gun.Clip = gun.ClipSize = 10;
			gun.GunMuzzle = Scenes.Obj ("Muzzle", g, false);
			g.AddComponent<BulletPointRayCast> ();
			Place ("ShootingBtn", Vector3.zero).AddComponent<GUITexture> ().pixelInset = new Rect (100, 100, 80, 80);
			Place ("ZommingBtn", Vector3.zero).AddComponent<GUITexture> ().pixelInset = new Rect (100, 300, 80, 80);
			player.AddComponent<FPSInputController> ().gameObject.GetComponent<FPSController> ().cameraPivot = cam.transform;
		});
		Run ("load Test", "wait 0.1", "touch 140 140");
		Assert.Equal (9, gun.Clip);
		Run ("touch 140 340");
		Assert.Equal (30f, Camera.main.fieldOfView);
		Run ("touch 1000 600");
		Assert.Equal (60f, Camera.main.fieldOfView);
		Run ("wait 0.2", "touch 1000 200");
		Assert.Equal (8, gun.Clip);
		Run ("drag 100 50");
		Assert.Equal (10f, player.transform.eulerAngles.y, 2);
		Assert.Equal (355f, Camera.main.transform.localEulerAngles.x, 2);
		Vector3 before = player.transform.position;
		Run ("touch 100 400");
		Assert.True (player.transform.position.x < before.x);
		Input.buttonsHeld.Add ("Jump");
		Run ("wait 0.2");
		Input.buttonsHeld.Clear ();
		Assert.True (player.transform.position.y > 0.5f);
		Run ("wait 1");
		Assert.Equal (0f, player.transform.position.y);
	}

	[Fact]
	public void OrbitCameraFollowsTheMouseClampsPitchAvoidsWallsAndTurnsThePlayer ()
	{
		GameObject player = null, view = null;
		OrbitCamera orbit = null;
		EngineHost.RegisterScene ("Test", () => {
			player = Place ("Local Player", Vector3.zero);
			view = Place ("View", Vector3.zero);
			orbit = Scenes.Add<OrbitCamera> (Place ("Orbit", Vector3.zero));
			orbit._camera = view.transform;
			orbit.rotOffset = new Vector3 (0, 0, -10);
			orbit.rayOffset = new Vector3 (0, 1, 0);
			orbit.camY = 2f;
			orbit.checkMack.value = -1;
			Scenes.Add<SphereCollider> (Place ("Wall", new Vector3 (0, 1.5f, -5)));
		});
		Run ("load Test", "wait 0.1");
		Assert.Equal (new Vector3 (0, 2, -10), orbit.transform.position);
		Assert.True (view.transform.position.z > -5f);
		Run ("drag 5 0");
		Assert.Equal (60f, orbit.transform.eulerAngles.y, 2);
		Assert.Equal (60f, player.transform.eulerAngles.y, 2);
		Assert.Equal (orbit.transform.position, view.transform.position);
		Run ("drag 0 -10");
		Assert.Equal (80f, orbit.transform.eulerAngles.x, 2);
	}
}
