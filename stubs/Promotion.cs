// Stand-ins for the ads and promotion SDK (gameConfigs, GameConfigs2015, PlusButtonsAPIExample).
// The two SDK objects set mee in Awake and are kept across scenes; every request is printed.
using System;
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public static gameConfigs mee;
	public const string MENU_page = "MENU_page";
	public const string INGAME_page = "INGAME_page";
	public const string LEVELCOMPLETE_page = "LEVELCOMPLETE_page";

	void Awake ()
	{
		mee = this;
		DontDestroyOnLoad (gameObject);
	}

	public void runActions (string page, int count)
	{
		Console.WriteLine ("[ad] runActions " + page + " " + count);
	}

	public void jarToast (string message)
	{
		Console.WriteLine ("[toast] " + message);
	}
}

public static class GameConfigs2015
{
	public static int ratenew = 0;
}

public class PlusButtonsAPIExample : MonoBehaviour
{
	public static PlusButtonsAPIExample mee;

	void Awake ()
	{
		mee = this;
		DontDestroyOnLoad (gameObject);
	}

	public void HideButtons ()
	{
		Console.WriteLine ("[promotion] HideButtons");
	}

	public void ShoweButtons ()
	{
		Console.WriteLine ("[promotion] ShowButtons");
	}
}
