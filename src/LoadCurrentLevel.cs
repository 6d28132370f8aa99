/*
 * A level button stores its number in LevelSelection.selectedLevel, fades the background, then
 * opens GunSelection after 0.3 s.
 */
using UnityEngine;

public class LoadCurrentLevel : MonoBehaviour {
	
	public int currentLevel;
	
	void LoadNext(){
		Application.LoadLevel("GunSelection");
		print("clicked");
		
	}
	
	public void LoadLevel(){
		
		LevelSelection.selectedLevel = currentLevel;
		
		GameObject.Find("BgFadeObj").GetComponent<BgFade>().FadeOut();
		Debug.Log("LockImage Unlocked");
		Invoke("LoadNext", 0.3f);
			
			
		
	}
	

	
}
