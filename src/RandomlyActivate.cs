/*
 * Deactivates every object and the health GUI at the same index, then activates one random pair,
 * so allHealthGui needs at least as many entries.
 */
using UnityEngine;

public class RandomlyActivate : MonoBehaviour {

	public GameObject[] allObjects,allHealthGui;
	int randomObjectNumber;
	void Start () {
		for(int i=0;i<allObjects.Length;i++)
		{
			allObjects[i].SetActive(false);
			allHealthGui[i].SetActive(false);
		}
		randomObjectNumber=Random.Range(0,allObjects.Length);
		allObjects [randomObjectNumber].SetActive (true);
		allHealthGui[randomObjectNumber].SetActive(true);

	}
}
