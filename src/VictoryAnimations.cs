/*
 * Hides this object and queues the intro tweens for the victory panel.
 */
using UnityEngine;

public class VictoryAnimations : MonoBehaviour
{

	public GameObject imageTop, imageBottom, victoryTitle;
	// Use this for initialization
	void Start ()
	{
		gameObject.SetActive (false);
		UiTween ();
	}

	void UiTween ()
	{
		// After a 0.5 second delay, the top image slides in from x -800 and the bottom image from
		// x 900 over 0.4 seconds. The title shrinks from scale 2.5 over 1 second.
		iTween.MoveFrom (imageTop, iTween.Hash ("x", -800, "time", 0.4f, "delay", 0.5, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveFrom (imageBottom, iTween.Hash ("x", 900, "time", 0.4f, "delay", 0.5, "easetype", iTween.EaseType.easeOutExpo));
		iTween.ScaleFrom (victoryTitle, iTween.Hash ("x", 2.5, "y", 2.5, "time", 1f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic));
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
