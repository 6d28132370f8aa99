using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Background cover: clear while the screen shows, faded in by FadeOut before the scene changes.
/// </summary>
public class BgFade : MonoBehaviour {

	public float fadeTime = 0.3f;

	void Start () {
		GetComponent<Image> ().CrossFadeAlpha (0f, 0f, false);
	}

	public void FadeOut () {
		GetComponent<Image> ().CrossFadeAlpha (1f, fadeTime, false);
	}
}
