// A plain stand-in for the Unity engine: assets, time, input, application, prefs and the other static services.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class Material : Object { }
	public class Font : Object { }

	public class TextAsset : Object {
		public TextAsset(string text) { this.text = text; }
		public string text { get; private set; }
	}

	public class Texture2D : Object {
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; }
		public int width { get; private set; }
		public int height { get; private set; }
		/// <summary>
		/// Nothing is copied here, whereas Unity reads pixels from the active render target into
		/// the texture.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }
	}

	public enum TextureFormat { RGB24 }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum KeyCode { None, Escape }
	public enum SystemLanguage { English }

	public class WaitForSeconds {
		internal float Seconds;
		public WaitForSeconds(float seconds) { Seconds = seconds; }
	}

	public class WaitForEndOfFrame { }

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Input {
		internal static bool Down, Up;
		internal static KeyCode Key;

		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// The button number is ignored here, whereas Unity tells the buttons apart.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return Down; }
		public static bool GetMouseButtonUp(int button) { return Up; }
		public static bool GetKeyDown(KeyCode key) { return Key == key; }
	}

	public static class Screen {
		public static int width { get; private set; } = 480;
		public static int height { get; private set; } = 800;
		public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; } = "";
		public static int loadedLevel { get; internal set; }
		/// <summary>
		/// This is always English here, whereas Unity reports the device's language.
		/// </summary>
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }

		// at the end of the frame, as Unity does
		public static void LoadLevel(string name) { Host.PendingLevel = name; }
		public static void Quit() { Host.Quit = true; }
		public static void OpenURL(string url) { Debug.Log("Open url: " + url); }
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, int> Ints = new Dictionary<string, int>();

		public static int GetInt(string key) { int Value; Ints.TryGetValue(key, out Value); return Value; }
		public static void SetInt(string key, int value) { Ints[key] = value; }
		public static bool HasKey(string key) { return Ints.ContainsKey(key); }
		public static void DeleteAll() { Ints.Clear(); }
	}

	public static class Resources {
		public static Object Load(string path) {
			Object Asset;
			Host.Resources.TryGetValue(path, out Asset);
			return Asset;
		}
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
	}

	public struct LayerMask {
		/// <summary>
		/// Only UI is known here, so other names, even Unity's built-in Default, give -1.
		/// </summary>
		public static int NameToLayer(string layerName) { return layerName == "UI" ? 5 : -1; }
	}

	public static class Physics2D {
		// the layer pairs that pass through each other, as the project's physics settings set them
		static HashSet<(int, int)> Ignored = new HashSet<(int, int)>();

		public static void IgnoreLayerCollision(int layer1, int layer2) {
			Ignored.Add((layer1, layer2));
			Ignored.Add((layer2, layer1));
		}

		public static bool GetIgnoreLayerCollision(int layer1, int layer2) { return Ignored.Contains((layer1, layer2)); }

		// with a zero direction, a test of the point against the colliders on the mask's layers
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask) {
			RaycastHit2D Hit = new RaycastHit2D();
			// Direction and distance are ignored, so a nonzero direction still tests only the
			// origin, unlike Unity's ray cast.
			Hit.collider = Host.ColliderAt(origin, layerMask);
			return Hit;
		}
	}
}
