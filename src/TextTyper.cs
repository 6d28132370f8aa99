/*
 * Shows the text already set on this object's Text component, either all at once or letter by
 * letter, and then activates the continue button.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TextTyper : MonoBehaviour
{
	private string message;
	private Text textComp;
	public GameObject ContinueGameBtn;
	public AudioSource typingSnd;

	public float letterPause = 0.2f;

	void Start ()
	{
		bool needTypeAnim = false;
		textComp = GetComponent<Text> ();
		message = textComp.text;
		textComp.text = string.Empty;
		// Start always passes false, so the full message appears in one step and the button is
		// activated at once.
		StartCoroutine (TypeText (needTypeAnim));
	}

	private IEnumerator TypeText (bool needTypeAnim = true)
	{

		if (!needTypeAnim) {
			textComp.text = message;
			ContinueGameBtn.SetActive (true);
			yield break;
		}




		foreach (char letter in message.ToCharArray()) {

			textComp.text += letter;
			yield return 0;
			// Each letter waits one frame plus letterPause seconds, so 10 letters at 0.2 take just
			// over 2 seconds.
			yield return new WaitForSeconds (letterPause);
			if (typingSnd) {
				typingSnd.Play ();
			}
			if (textComp.text.Length >= message.Length) {
				if (gameObject.name == "introText") {
					ContinueGameBtn.SetActive (true);
				}
			}
			if (textComp.text.Length >= message.Length) {
				if (gameObject.name == "introText2") {
					ContinueGameBtn.SetActive (true);
				}
			}

		}
	}


}
