/*
 * Settings screen for look sensitivity. An index picks a preset value stored under "sensitivity",
 * the index itself is saved as "playerIndx", and a dot marker moves to the x position in dotPos
 * for that index. The plus and minus buttons shift the index within bounds and call
 * SwitchSensitivity to store the result.
 */
using UnityEngine;

using UnityEngine.UI;

public class Settings : MonoBehaviour {

	public Text totalMoneyTxt;
	public GameObject dot;
	public float[] dotPos ;
	int indx;
	void Start () {
		totalMoneyTxt.text=PlayerPrefs.GetInt("totalMoney").ToString();
		print("sensitivity "+PlayerPrefs.GetFloat("sensitivity"));
		// A missing sensitivity reads as 0, so a first visit starts at index 4, which stores 3;
		// dotPos needs at least five entries for this.
		if(PlayerPrefs.GetFloat("sensitivity")==0)
		{
			indx=4;
		}
		else{
			indx=PlayerPrefs.GetInt("playerIndx");
		}
		SwitchSensitivity();
	}
	public void SensisitivityPlus(){
		print ("++++");
		indx++;
		// Capped at the last dotPos entry: with eight entries the top index is 7, which stores 6.
		if (indx >= dotPos.Length - 1) {
			indx = dotPos.Length-1;
		}
		dot.transform.GetComponent<RectTransform> ().transform.localPosition = new Vector3 (dotPos [indx], dot.transform.GetComponent<RectTransform> ().transform.localPosition.y, 0);
		SwitchSensitivity ();
	}
	 public void SensisitivityMinus(){
		indx--;
		// The floor is 1, so these buttons never select index 0, and the lowest preset they reach
		// is 0.1.
		if (indx <= 1) {
			indx = 1;
		}
		 dot.transform.GetComponent<RectTransform> ().transform.localPosition = new Vector3 (dotPos [indx], dot.transform.GetComponent<RectTransform> ().transform.localPosition.y, 0);
		SwitchSensitivity ();
	}
	/// <summary>
	/// Index 1 stores 0.1 and index 2 stores 1, then each step up adds 1, up to 6 at index 7. Index
	/// 0 stores 3 without saving playerIndx. Indices above 7 store nothing and leave the dot where
	/// the caller put it.
	/// </summary>
	void SwitchSensitivity(){
		switch(indx){
		case 0:
			PlayerPrefs.SetFloat ("sensitivity", 3f);
			dot.transform.GetComponent<RectTransform> ().transform.localPosition = new Vector3 (dotPos [indx], dot.transform.GetComponent<RectTransform> ().transform.localPosition.y, 0);
			break;
		case 1:
			PlayerPrefs.SetFloat ("sensitivity", 0.1f);
			PlayerPrefs.SetInt ("playerIndx", 1);
			dot.transform.GetComponent<RectTransform> ().transform.localPosition = new Vector3 (dotPos [indx], dot.transform.GetComponent<RectTransform> ().transform.localPosition.y, 0);
			break;
		case 2:
			PlayerPrefs.SetFloat ("sensitivity", 1f);
			PlayerPrefs.SetInt ("playerIndx", 2);
			dot.transform.GetComponent<RectTransform> ().transform.localPosition = new Vector3 (dotPos [indx], dot.transform.GetComponent<RectTransform> ().transform.localPosition.y, 0);
			break;
		case 3:
			PlayerPrefs.SetFloat ("sensitivity",2f);
			PlayerPrefs.SetInt ("playerIndx", 3);
			dot.transform.GetComponent<RectTransform> ().transform.localPosition = new Vector3 (dotPos [indx], dot.transform.GetComponent<RectTransform> ().transform.localPosition.y, 0);
			break;
		case 4:
			PlayerPrefs.SetFloat ("sensitivity", 3f);
			PlayerPrefs.SetInt ("playerIndx", 4);
			dot.transform.GetComponent<RectTransform> ().transform.localPosition = new Vector3 (dotPos [indx], dot.transform.GetComponent<RectTransform> ().transform.localPosition.y, 0);
			break;
		case 5:
			PlayerPrefs.SetFloat ("sensitivity",4f);
			PlayerPrefs.SetInt ("playerIndx", 5);
			dot.transform.GetComponent<RectTransform> ().transform.localPosition = new Vector3 (dotPos [indx], dot.transform.GetComponent<RectTransform> ().transform.localPosition.y, 0);
			break;
		case 6:
			PlayerPrefs.SetFloat ("sensitivity", 5f);
			PlayerPrefs.SetInt ("playerIndx", 6);
			dot.transform.GetComponent<RectTransform> ().transform.localPosition = new Vector3 (dotPos [indx], dot.transform.GetComponent<RectTransform> ().transform.localPosition.y, 0);
			break;
		case 7:
			PlayerPrefs.SetFloat ("sensitivity",6f);
			PlayerPrefs.SetInt ("playerIndx", 7);
			dot.transform.GetComponent<RectTransform> ().transform.localPosition = new Vector3 (dotPos [indx], dot.transform.GetComponent<RectTransform> ().transform.localPosition.y, 0);
			break;
		}
	}
}
