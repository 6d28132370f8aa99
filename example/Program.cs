using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What a UI button is wired to in the scene: its click, pointer-down and pointer-up handlers.
/// </summary>
public class ButtonWire : MonoBehaviour
{
	public Action onClick, onDown, onUp;
}

/// <summary>
/// The console host: the engine's host part. It creates the SDK objects of the first scene, loads
/// Menu, runs a second, then reads the typed commands of DESIGN.md, one a line.
/// </summary>
public static class ConsoleHost
{
	public static void Main ()
	{
		Boot ();
		string line;
		while ((line = Console.ReadLine ()) != null && Execute (line)) {
		}
	}

	public static void Boot ()
	{
		EngineHost.Reset ();
		Scenes.Register ();
		EngineHost.Build (() => {
			new GameObject ("gameConfigs").AddComponent<gameConfigs> ();
			new GameObject ("PlusButtons").AddComponent<PlusButtonsAPIExample> ();
			FBLoginButton fb = new GameObject ("FBLoginButton").AddComponent<FBLoginButton> ();
			fb.fshare = Scenes.Obj ("fshare", fb.gameObject);
		});
		EngineHost.LoadScene ("Menu");
		Wait (1f);
	}

	public static void Wait (float seconds)
	{
		for (int i = 0; i < Math.Round (seconds / EngineHost.FrameTime); i++)
			EngineHost.Frame ();
	}

	/// <summary>Runs one typed command; false once the program is to end.</summary>
	public static bool Execute (string line)
	{
		string[] w = line.Trim ().Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return true;
		string arg = w.Length > 1 ? w [1] : "";
		switch (w [0]) {
		case "click":
		case "press":
		case "release":
			// Where the scene has no button of that name, press and release hold an input button (Jump).
			if (w [0] != "click" && !EngineHost.objects.Exists (go => go.name == arg && go.GetComponent<ButtonWire> () != null)) {
				if (w [0] == "press")
					Input.buttonsHeld.Add (arg);
				else
					Input.buttonsHeld.Remove (arg);
				EngineHost.Frame ();
				break;
			}
			ButtonWire b = FindButton (arg);
			if (b != null) {
				Action handler = w [0] == "click" ? b.onClick : w [0] == "press" ? b.onDown : b.onUp;
				handler?.Invoke ();
			}
			EngineHost.Frame ();
			break;
		case "key":
			KeyCode key;
			if (Enum.TryParse (arg, out key))
				Input.keysDown.Add (key);
			EngineHost.Frame ();
			break;
		case "drag":
			float dx = Number (w, 1), dy = Number (w, 2);
			Input.axes ["Mouse X"] = dx * 0.1f;
			Input.axes ["Mouse Y"] = dy * 0.1f;
			Input.touchList.Add (new Touch { position = new Vector2 (Screen.width / 2, Screen.height / 2), deltaPosition = new Vector2 (dx, dy), phase = TouchPhase.Moved });
			EngineHost.Frame ();
			break;
		case "touch":
			Vector2 p = new Vector2 (Number (w, 1), Number (w, 2));
			Input.touchList.Add (new Touch { position = p, phase = TouchPhase.Began });
			Input.mousePosition = p;
			Input.mouseButtonDown = true;
			EngineHost.Frame ();
			break;
		case "wait":
			Wait (Number (w, 1));
			break;
		case "load":
			// As if the level had been picked: a level scene reads LevelSelection.selectedLevel.
			int level;
			if (arg.StartsWith ("Level", StringComparison.OrdinalIgnoreCase) && int.TryParse (arg.Substring (5), out level))
				LevelSelection.selectedLevel = level;
			EngineHost.LoadScene (arg);
			EngineHost.Frame ();
			break;
		case "screen":
			Console.WriteLine ("scene " + Application.loadedLevelName);
			foreach (GameObject go in EngineHost.objects)
				if (go.transform.parent == null)
					Print (go, 0);
			break;
		case "buttons":
			foreach (GameObject go in EngineHost.objects)
				if (go.GetComponent<ButtonWire> () != null && go.activeInHierarchy)
					Console.WriteLine (go.name);
			break;
		case "quit":
			return false;
		default:
			Console.WriteLine ("unknown command: " + w [0]);
			break;
		}
		return !EngineHost.quitRequested;
	}

	static float Number (string[] w, int i)
	{
		float v;
		return i < w.Length && float.TryParse (w [i], NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0f;
	}

	// The event system reaches a button only while it is shown and its Image takes raycasts.
	static ButtonWire FindButton (string name)
	{
		ButtonWire found = null;
		foreach (GameObject go in EngineHost.objects)
			if (go.name == name && go.GetComponent<ButtonWire> () != null) {
				found = go.GetComponent<ButtonWire> ();
				if (Clickable (go))
					return found;
			}
		Console.WriteLine (found == null ? "no button " + name + " here" : "button " + name + " can't be clicked now");
		return null;
	}

	static bool Clickable (GameObject go)
	{
		Image image = go.GetComponent<Image> ();
		Vector3 s = go.transform.lossyScale;
		return go.activeInHierarchy && s.x != 0 && s.y != 0 && (image == null || (image.enabled && image.raycastTarget));
	}

	static void Print (GameObject go, int depth)
	{
		if (!go.activeSelf || go.transform.localScale.x == 0)
			return;
		Text text = go.GetComponent<Text> ();
		Console.WriteLine (new string (' ', depth * 2) + go.name + (text != null && text.enabled ? ": " + text.text.Replace ("\n", " ") : ""));
		for (int i = 0; i < go.transform.childCount; i++)
			Print (go.transform.GetChild (i).gameObject, depth + 1);
	}
}
