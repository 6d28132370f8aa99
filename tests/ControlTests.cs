/*
 * Checks the scene control components by sending touch, drag and button commands, then reading the
 * gun's clip, the camera's field of view and the player and orbit transforms.
 */
using UnityEngine;
using Xunit;

/// <summary>Components a designer adds to a scene, in the example's scenes FPSControls and OrbitView.</summary>
public class ControlTests : GameTest
{
	[Fact]
	public void TouchControlsShootZoomAimMoveAndJump ()
	{
		Run ("load FPSControls", "wait 0.1");
		GameObject player = Find ("PlayerN");
		Gun gun = Find ("Gun").GetComponent<Gun> ();
		Run ("touch 140 140");
		Assert.Equal (9, gun.Clip);
		Assert.Contains ("Muzzle", Run ("screen"));
		Run ("touch 140 340");
		Assert.Equal (30f, Camera.main.fieldOfView);
		Run ("touch 1000 600");
		Assert.Equal (60f, Camera.main.fieldOfView);
		Run ("wait 0.2", "touch 1000 200");
		Assert.Equal (8, gun.Clip);
		Run ("drag 100 50");
		// A drag of 100 by 50 turns the player 10 degrees and tilts the camera to 355, that is
		// minus 5, so each pixel moves the view a tenth of a degree.
		Assert.Equal (10f, player.transform.eulerAngles.y, 2);
		Assert.Equal (355f, Camera.main.transform.localEulerAngles.x, 2);
		Vector3 before = player.transform.position;
		Run ("touch 100 400");
		Assert.True (player.transform.position.x < before.x);
		Run ("press Jump", "wait 0.2", "release Jump");
		Assert.True (player.transform.position.y > 0.5f);
		Run ("wait 1");
		Assert.Equal (0f, player.transform.position.y);
	}

	[Fact]
	public void OrbitCameraFollowsTheMouseClampsPitchAvoidsWallsAndTurnsThePlayer ()
	{
		Run ("load OrbitView", "wait 0.1");
		GameObject player = Find ("Local Player"), view = Find ("View");
		Transform orbit = Find ("Orbit").transform;
		Assert.Equal (new Vector3 (0, 2, -10), orbit.position);
		// The view starts in front of the orbit point at z -10 and, after a sideways drag, sits
		// exactly on it; a drag of 0 by -10 stops the pitch at 80.
		Assert.True (view.transform.position.z > -5f);
		Run ("drag 5 0");
		Assert.Equal (60f, orbit.eulerAngles.y, 2);
		Assert.Equal (60f, player.transform.eulerAngles.y, 2);
		Assert.Equal (orbit.position, view.transform.position);
		Run ("drag 0 -10");
		Assert.Equal (80f, orbit.eulerAngles.x, 2);
	}
}
