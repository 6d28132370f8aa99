// Stand-in for the Facebook sign-in button of a sign-in SDK (FBLoginButton): no sign-in, only
// the instance and its share object, which the menu hides.
using UnityEngine;

public class FBLoginButton : MonoBehaviour
{
	public static FBLoginButton instance;
	public GameObject fshare;

	void Awake ()
	{
		instance = this;
		DontDestroyOnLoad (gameObject);
	}
}
