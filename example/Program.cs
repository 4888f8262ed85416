// The example host: builds the game's scenes, then plays them from typed commands, one a line.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {

	// starts in the scene named by the first argument, or the splash
	public static void Main (string[] args) {
		Scenes.Register();
		Host.LoadScene(args.Length > 0 ? args[0] : "splash");

		string Line;
		while (!Host.Quit && (Line = Console.ReadLine()) != null) {
			Do(Line);
		}
	}

	// tap, tap NAME, wait SECONDS, back, show
	public static void Do (string Line) {
		string[] Words = Line.Trim().Split(new char[] {' '}, 2);
		string Arg = Words.Length > 1 ? Words[1].Trim() : string.Empty;
		float Seconds;

		if (Words[0] == "tap" && Arg == string.Empty) {
			Tap(new Vector3(Screen.width / 2f, Screen.height / 2f, 0));
		}else if (Words[0] == "tap") {
			GameObject GO = Visible(Arg);
			if (GO == null) {
				Debug.Log("Nothing to tap named " + Arg);
			}else{
				Tap(Camera.main.WorldToScreenPoint(GO.transform.position));
			}
		}else if (Words[0] == "wait" && float.TryParse(Arg, NumberStyles.Float, CultureInfo.InvariantCulture, out Seconds)) {
			Host.Run(Seconds);
		}else if (Words[0] == "back") {
			Host.PressKey(KeyCode.Escape);
			Host.Frame(1f / 60f);
		}else if (Words[0] == "show") {
			Debug.Log("Scene " + Application.loadedLevelName);
			foreach (GameObject GO in Host.Objects.ToArray()) {
				if (IsVisible(GO)) {
					Debug.Log("  " + GO.name + Looks(GO));
				}
			}
		}else if (Words[0] != string.Empty) {
			Debug.Log("Unknown command " + Words[0] + " (tap, tap NAME, wait SECONDS, back, show)");
		}
	}

	// press and release one frame apart
	static void Tap (Vector3 ScreenPoint) {
		Host.Press(ScreenPoint);
		Host.Frame(1f / 60f);
		Host.Release();
		Host.Frame(1f / 60f);
	}

	// the first visible object of that name, or showing that text
	static GameObject Visible (string Name) {
		foreach (GameObject GO in Host.Objects.ToArray()) {
			TextMesh Text = GO.GetComponent<TextMesh>();
			if (IsVisible(GO) && (GO.name == Name || (Text != null && Text.text == Name))) {
				return GO;
			}
		}
		return null;
	}

	static bool IsVisible (GameObject GO) {
		return GO && GO.activeInHierarchy && (GO.renderer == null || GO.renderer.enabled);
	}

	// its text, else its sprite's name
	static string Looks (GameObject GO) {
		TextMesh Text = GO.GetComponent<TextMesh>();
		SpriteRenderer Sprite = GO.GetComponent<SpriteRenderer>();
		if (Text != null) {
			return " \"" + Text.text + "\"";
		}else if (Sprite != null && Sprite.sprite != null) {
			return " [" + Sprite.sprite.name + "]";
		}
		return string.Empty;
	}
}
