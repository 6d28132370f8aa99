/*
 * Runs the tutorial-complete screen. It hides all stars, then reveals them one by one with sound,
 * tweens and particles. A single condition picks both the text and the next scene. While
 * "tutorialDone" is 0 and ButtonCanvasEvents.needTutorial is true, the first text shows and Next
 * goes to "TutorialHelp2" through the "Loading" scene. Otherwise the second text shows and Next
 * opens "LevelSelection".
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class TutorialComplete : MonoBehaviour
{
	public Text tutorial1Text, tutorial2Text;

	public GameObject[] stars,particles;

	private int starsAchieved;

	public AudioClip starSound;
	// Use this for initialization
	void Start ()
	{
		// With starsAchieved fixed at 3, every branch in ShowStar runs, so stars and particles 0
		// to 2 must all be assigned.
		starsAchieved = 3;
		
		
		for(int i=0;i < stars.Length;i++)
		{
			stars[i].SetActive(false);
		}
		
		StartCoroutine("ShowStar");
		
		if(PlayerPrefs.GetInt("tutorialDone",0) == 0 && ButtonCanvasEvents.needTutorial == true)
		{
			tutorial1Text.enabled = true;
			tutorial2Text.enabled = false;
		}
		else
		{
			tutorial1Text.enabled = false;
			tutorial2Text.enabled = true;
		}
	}

	
	public void OnNext()
	{
		FadeOutBg();
		// The 0.3 second delay lets the background fade run before the scene changes.
		Invoke("LoadOnNext",0.3f);
	}
	
	void FadeOutBg()
	{
		GameObject.Find("BgFadeObj").GetComponent<BgFade>().FadeOut();
	}
	
	void LoadOnNext()
	{
		if(PlayerPrefs.GetInt("tutorialDone",0) == 0 && ButtonCanvasEvents.needTutorial == true)
		{
			Loading.nextlevel = "TutorialHelp2";
			Application.LoadLevel("Loading");
		}
		else
		{
			Application.LoadLevel("LevelSelection");
		}
	}
	
	
	IEnumerator ShowStar()
	{
		// Stars appear at 1, 1.6 and 2.2 seconds, each with its particle 0.2 seconds later. Stars
		// 0 and 2 also rotate in from 20 and -20 degrees.
		yield return new WaitForSeconds(1);
		if(starsAchieved >= 1)
		{
			AudioSource.PlayClipAtPoint(starSound,transform.position);
			stars[0].SetActive(true);
			iTween.ScaleFrom(stars [0], iTween.Hash("x",4.5,"y",4.5,"time",0.4f,"easetype",iTween.EaseType.easeOutExpo));
			iTween.RotateFrom(stars [0], iTween.Hash("z",20,"time",0.4f,"easetype",iTween.EaseType.easeOutExpo));
			yield return new WaitForSeconds(0.2f);
			particles[0].SetActive(true);
		}
		
		
		yield return new WaitForSeconds(0.4f);
		
		if(starsAchieved >= 2)
		{
			AudioSource.PlayClipAtPoint(starSound,transform.position);
			stars[1].SetActive(true);
			iTween.ScaleFrom(stars [1], iTween.Hash("x",4.5,"y",4.5,"time",0.4f,"easetype",iTween.EaseType.easeOutExpo));
			yield return new WaitForSeconds(0.2f);
			particles[1].SetActive(true);
		}
		
		yield return new WaitForSeconds(0.4f);
		
		
		if(starsAchieved >= 3)
		{
			AudioSource.PlayClipAtPoint(starSound,transform.position);
			stars[2].SetActive(true);
			iTween.ScaleFrom(stars [2], iTween.Hash("x",4.5,"y",4.5,"time",0.4f,"easetype",iTween.EaseType.easeOutExpo));
			iTween.RotateFrom(stars [2], iTween.Hash("z",-20,"time",0.4f,"easetype",iTween.EaseType.easeOutExpo));
			yield return new WaitForSeconds(0.2f);
			particles[2].SetActive(true);
		}
	}
}
