/*
 * Counts time upward once a second into the static Minutes and Seconds and writes it to timerTxt
 * as minutes:seconds, with seconds padded to two digits.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
	
	public Text timerTxt;

	public static float Minutes;
	public static float Seconds;


	void Start ()
	{
		Minutes = 00;
		Seconds = 0;
		StartTime();
	}
	
	public void StartTime ()
	{
		InvokeRepeating ("CountDown", 0, 1f);
	}

	public void CountDown ()
	{
		if (Minutes >= 0) {
			PlusSeconds ();
		}
		
		if (Seconds >= 60) {
			Seconds = 00;
			PlusMinute ();
		}
		
		if (Minutes <= 00 && Seconds <= 0) {
			Debug.Log ("Time Up");
		}
	}

	public void PlusMinute ()
	{
		Minutes ++;
	}

	public void PlusSeconds ()
	{
		// The label is written before the increment, so the first tick shows "0:00". After "0:59",
		// Seconds reaches 60 and CountDown rolls it to 0 and adds a minute, so the next tick shows
		// "1:00".
		if (Seconds < 10) {
			timerTxt.text = Minutes + ":0" + Seconds;
		}
		
		if (Seconds >= 10) {
			timerTxt.text = Minutes + ":" + Seconds;
		}
		Seconds ++;
	}

	public void MinusMinute ()
	{
		Minutes --;
	}

	public void MinusSeconds ()
	{
		Seconds --;
		if (Seconds < 10) {
			timerTxt.text = Minutes + ":0" + Seconds;
		}
		
		if (Seconds > 9) {
			timerTxt.text = Minutes + ":" + Seconds;
		}
	}
	


	
	public IEnumerator Wait ()
	{
		yield return new WaitForSeconds (1f);
		CountDown ();
		print ("ccc");
		StartCoroutine (Wait ());
	}

	public void StopTimer ()
	{
		CancelInvoke ("CountDown");
		Seconds = 0;
		Minutes = 0;
	}
}
