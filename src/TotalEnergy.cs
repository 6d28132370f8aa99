/*
 * Shows the saved energy count as "n/maxEnergy" and as a bar fill, setting it to 10 on the first
 * run and capping it at 10.
 */
using UnityEngine;
using UnityEngine.UI;

public class TotalEnergy : MonoBehaviour {
	public Text totalEnergy;
	public Image energyBar;
	public int maxEnergy = 10;
	// Use this for initialization
	void Start ()
	{
		Invoke("AssignHealth",0.1f);
	}
	
	public void AssignHealth()
	{
		if(PlayerPrefs.GetInt("energyAssignKey") == 0)
		{
			
			PlayerPrefs.SetInt("NoOfEnergies",10);
			
			PlayerPrefs.SetInt("energyAssignKey",1);
		}
		
		if(PlayerPrefs.GetInt("NoOfEnergies") >= 10)
		{
			PlayerPrefs.SetInt("NoOfEnergies",10);
		}
		
		
		totalEnergy.text = PlayerPrefs.GetInt("NoOfEnergies").ToString()+"/"+maxEnergy.ToString();
		
		
		// The float cast keeps the division fractional, so 7 energies out of 10 give a fill of
		// 0.7.
		energyBar.fillAmount =  (float) PlayerPrefs.GetInt("NoOfEnergies") / maxEnergy;
	}
}
