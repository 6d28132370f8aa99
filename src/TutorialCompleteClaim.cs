/*
 * Grants the tutorial reward: it marks "rewardClaimed", shows a particle, adds 500 coins,
 * refreshes the level selection coin label and hides this popup.
 */
using UnityEngine;

public class TutorialCompleteClaim : MonoBehaviour
{
	public GameObject claimParticle;
	public static TutorialCompleteClaim _instance = null;
	public static bool claimPopUpIshowing;
	// Use this for initialization
	void Start ()
	{
		_instance = this;
	}
	
	public void ClaimReward()
	{
		PlayerPrefs.SetInt("rewardClaimed",1);
		
		claimParticle.SetActive(true);
		
		PlayerPrefs.SetInt("totalMoney",PlayerPrefs.GetInt("totalMoney") + 500);
		// LevelSelection._instance must already be set when this runs.
		LevelSelection._instance.totalCoinsTxt.text = PlayerPrefs.GetInt("totalMoney").ToString();
		
		gameObject.SetActive(false);
		claimPopUpIshowing = false;
	}
}
