// A plain stand-in for the Android plugin's analytics service: each hit is printed with the tracker id.
using UnityEngine;

public class AndroidGoogleAnalytics : SA_Singleton<AndroidGoogleAnalytics> {
	string TrackerID = "";

	public void StartTracking() {
		Debug.Log("Analytics: tracking started");
	}

	public void SetTrackerID(string trackingId) {
		TrackerID = trackingId;
		Debug.Log("Analytics: tracker " + trackingId);
	}

	public void SendView(string screen) {
		Debug.Log("Analytics " + TrackerID + ": view " + screen);
	}

	public void SendEvent(string category, string action, string label) {
		Debug.Log("Analytics " + TrackerID + ": event " + category + " / " + action + " / " + label);
	}
}
