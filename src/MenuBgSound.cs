/*
 * Keeps one music object alive across scenes and destroys duplicates. When the Loading scene
 * loads, it removes itself and resets the flag.
 */
using UnityEngine;

public class MenuBgSound : MonoBehaviour {
	static bool created = false; 
	
	void Awake() {
		
		if(!created) {
			DontDestroyOnLoad(gameObject);
			created = true;
		} else {
			Destroy(gameObject);
		}
		
	}
	
	void OnLevelWasLoaded(){
        if(Application.loadedLevelName=="Loading")
        { Destroy(gameObject);
          created=false;
        }
		
	}
}
