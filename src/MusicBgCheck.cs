/*
 * Plays the attached AudioSource on Start when musicKey is 0, which also covers a missing key.
 */
using UnityEngine;

public class MusicBgCheck : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		print(PlayerPrefs.GetInt("musicKey"));
		if(PlayerPrefs.GetInt("musicKey") == 0) {
			gameObject.GetComponent<AudioSource>().Play();
		}
	}
	
}
