using UnityEngine;

public class OnDestroyEnemy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Counts each destroyed enemy and asks the train, if one is tagged in the scene, to recheck
	/// its targets.
	/// </summary>
	void OnDestroy(){
		TrainMovement.enemyCount++;
		if(GameObject.FindGameObjectWithTag("enemiesTrain")){
			GameObject.FindGameObjectWithTag("enemiesTrain").GetComponent<TrainMovement>().CheckTargets();
		}
	}

}
