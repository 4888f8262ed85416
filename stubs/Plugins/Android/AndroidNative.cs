// A plain stand-in for the Android plugin's phone services: dialogs, store page, share sheet, rate popup and status bar print what they would show.
using UnityEngine;

public class AndroidNative {
	public static void showMessage(string title, string message) {
		Debug.Log("Android: message " + title + ": " + message);
	}

	public static void OpenAppRatePage(string url) {
		Debug.Log("Android: open store page " + url);
	}
}

public class AndroidSocialGate {
	// the image size is read now, as the caller frees the texture right after
	public static void StartShareIntentWithSubject(string caption, string message, string subject, Texture2D texture, string packageNamePattern) {
		Debug.Log("Android: share to " + packageNamePattern + ": " + caption + " | " + subject + " | " + message + " | image " + texture.width + "x" + texture.height);
	}
}

public class AndroidRateUsPopUp {
	public static AndroidRateUsPopUp Create(string title, string message, string url) {
		Debug.Log("Android: rate us popup " + title + ": " + message + " (" + url + ")");
		return new AndroidRateUsPopUp();
	}
}

public class SA_StatusBar {
	static string Text = "";

	public static string text {
		get { return Text; }
		set {
			Text = value;
			Debug.Log("Android: status " + value);
		}
	}
}
