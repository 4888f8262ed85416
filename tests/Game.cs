// The tests' shared steps: each test starts from an empty scene, prefs and clock, and plays through the example host.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game {
	static bool Registered;
	static StringWriter Output = new StringWriter();

	// loads the scene from an empty start; what the game prints from here on is kept
	public static void Open (string Scene) {
		if (!Registered) {
			Scenes.Register();
			Registered = true;
		}
		Host.Reset();
		Output = new StringWriter();
		Console.SetOut(Output);
		Host.LoadScene(Scene);
	}

	// from the splash, skipped by a tap, to the start screen
	public static void Menu () {
		Open("splash");
		Do("tap", "wait 1.5");
	}

	// typed commands, as the example takes them
	public static void Do (params string[] Lines) {
		foreach (string Line in Lines) {
			Program.Do(Line);
		}
	}

	public static string Printed {
		get { return Output.ToString(); }
	}

	public static T Get<T> (string Name) where T : Component {
		return GameObject.Find(Name).GetComponent<T>();
	}

	// every live object of that name
	public static GameObject[] All (string Name) {
		return Array.FindAll(Host.Objects.ToArray(), GO => GO.name == Name);
	}

	public static string Text (string Name) {
		return Get<TextMesh>(Name).text;
	}

	public static string Sprite (string Name) {
		return Get<SpriteRenderer>(Name).sprite.name;
	}
}
