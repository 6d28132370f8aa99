using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts the example host afresh for each test, with the statics the game keeps reset, and
/// reads what it prints.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter ();
	/// <summary>What the start printed: Menu loaded and a second run.</summary>
	protected readonly string booted;

	protected GameTest ()
	{
		Console.SetOut (output);
		typeof(MenuBgSound).GetField ("created", BindingFlags.Static | BindingFlags.NonPublic).SetValue (null, false);
		LevelFailed.failCount = 0;
		LevelSelection.selectedLevel = 0;
		ButtonCanvasEvents.needTutorial = false;
		GameConfigs2015.ratenew = 0;
		RefillEnergyPopUp.refillPopUpIsShowing = false;
		TutorialCompleteClaim.claimPopUpIshowing = false;
		Loading.nextlevel = null;
		MainMenu.currentSceneLoaded = null;
		ConsoleHost.Boot ();
		booted = output.ToString ();
	}

	/// <summary>Runs typed commands and gives what they printed.</summary>
	protected string Run (params string[] lines)
	{
		int start = output.ToString ().Length;
		foreach (string line in lines)
			ConsoleHost.Execute (line);
		return output.ToString ().Substring (start);
	}

	protected static GameObject Find (string name)
	{
		return GameObject.Find (name);
	}

	protected static string Text (string name)
	{
		return Find (name).GetComponent<UnityEngine.UI.Text> ().text;
	}

	public void Dispose ()
	{
		Console.SetOut (console);
		Assert.Empty (EngineHost.errors);
	}
}
