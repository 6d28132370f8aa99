using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// In-level overlay: control buttons, cursors, weapon display, ammo and health. HurtPlayer takes
/// the damage from GameManager's playerHealth and ends the level at 0.
/// </summary>
public class HUD : MonoBehaviour {

	public static HUD _instance;
	public Image shootButton;
	public Image zoomBtn;
	public Image gunChangeButton;
	public GameObject bloodSplatter;
	public GameObject cursor1;
	public GameObject cursor2;
	public GameObject cursor3;
	public GameObject weaponDisplay;
	public Text bulletsText;
	public Text healthText;
	public Sprite bulletShoot;
	public Sprite gunDisplay;
	public Sprite granadeShoot;
	public Sprite launcherDisplay;

	void Awake () {
		_instance = this;
	}

	public void HurtPlayer (float hurtValue) {
		GameManager._instance.playerHealth = Mathf.Clamp (GameManager._instance.playerHealth - hurtValue, 0f, 100f);
		healthText.text = GameManager._instance.playerHealth.ToString ();
		// The blood shows at once and fades out over half a second.
		bloodSplatter.GetComponent<Image> ().CrossFadeAlpha (1f, 0f, false);
		bloodSplatter.GetComponent<Image> ().CrossFadeAlpha (0f, 0.5f, false);
		if (GameManager._instance.playerHealth <= 0) {
			GameManager._instance.GameOver ();
		}
	}
}
