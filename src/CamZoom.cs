/*
 * Eases the field of view of this camera and its two child cameras toward a zoomed value while
 * zooming is true, and back to the starting value otherwise. The zoom target is read once, 0.2
 * seconds after Start, from the gun index chosen in CurrentGunHandling. CheckZoom toggles the zoom
 * state.
 */
using UnityEngine;
using UnityEngine.UI;


public class CamZoom : MonoBehaviour
{		
	float defaultFov;
	public GameObject childCam1;
	public GameObject childCam2;
	public bool zooming;
	float zoomValue;
	// Use this for initialization
	void Start ()
	{
		defaultFov = GetComponent<Camera>().fieldOfView;
		zooming = false;
		Invoke("CheckZoomingValue",.2f);
	}

	public void ZoomOut()
	{
		gameObject.GetComponent<Camera>().fieldOfView = 50;
		print("zooming out");

	}
	void Update ()
	{
		if (zooming) {
			// Each frame closes a tenth of the remaining gap, so the change slows as it nears the
			// target. Going from 60 toward 30, the view reads 57, then 54.3, then about 51.9.
			gameObject.GetComponent<Camera>().fieldOfView+=(zoomValue - gameObject.GetComponent<Camera>().fieldOfView) / 10;
			childCam1.gameObject.GetComponent<Camera>().fieldOfView+=(zoomValue - childCam1.gameObject.GetComponent<Camera>().fieldOfView) / 10;
			childCam2.gameObject.GetComponent<Camera>().fieldOfView+=(zoomValue - childCam2.gameObject.GetComponent<Camera>().fieldOfView) / 10;
		} else {
			gameObject.GetComponent<Camera>().fieldOfView+=(defaultFov - gameObject.GetComponent<Camera>().fieldOfView) / 10;
			childCam1.gameObject.GetComponent<Camera>().fieldOfView+=(defaultFov - childCam1.gameObject.GetComponent<Camera>().fieldOfView) / 10;	
			childCam2.gameObject.GetComponent<Camera>().fieldOfView+=(defaultFov - childCam2.gameObject.GetComponent<Camera>().fieldOfView) / 10;


		}
	}

	void CheckZoomingValue()
	{
					// A smaller target view gives a stronger zoom, so indexes 2 to 4 zoom furthest
					// and indexes 6 to 8 zoom least.
					switch (GameManager._instance.allPlayerGuns.GetComponent<CurrentGunHandling>().selectedGun) {
						case 0:
							zoomValue = 30;
								break;
						case 1:
							zoomValue = 26;
								break;

						case 2:
							zoomValue = 22;
								break;

						case 3:
							zoomValue = 22;
								break;
						case 4:
							zoomValue = 22;
								break;
						case 6:
							zoomValue = 35;	
								break;
						case 7:
							zoomValue = 35;	
								break;
						case 8:
							zoomValue = 35;	
								break;
			
						}

	}


	public void CheckZoom()
	{
		if (!zooming) {
			zooming = true;
			print ("true");
			// The second child camera is lowered while zoomed and set back to 0 when the zoom
			// ends.
			childCam2.transform.localPosition=new Vector3(childCam2.transform.localPosition.x,-2.19f,childCam2.transform.localPosition.z);
		} else {
			zooming = false;
			childCam2.transform.localPosition=new Vector3(childCam2.transform.localPosition.x,0f,childCam2.transform.localPosition.z);
			print ("false");
		}
		//CheckTutorialHelpOnZoomButton
		if(Application.loadedLevelName == "TutorialHelp2" && !GameManager._instance.firstZoomCheck)
		{
			GameManager._instance._hud.GetComponent<HUD>().zoomBtn.raycastTarget=false;	
			GameManager._instance._hud.GetComponent<HUD>().shootButton.enabled=true;
			GameManager._instance.mainPlayer.GetComponentInChildren<BulletPointRayCast>().zoomHelp.SetActive(false);
		}

	}

	
}
