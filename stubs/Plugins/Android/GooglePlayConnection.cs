// A plain stand-in for the Android plugin's sign-in service: connecting and disconnecting happen at once.
using UnityEngine;

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection> {
	GPConnectionState State = GPConnectionState.STATE_DISCONNECTED;

	// disconnected while the service is not there, so reading it makes nothing
	public static GPConnectionState state {
		get { return IsDestroyed ? GPConnectionState.STATE_DISCONNECTED : instance.State; }
	}

	public void connect() {
		if (State == GPConnectionState.STATE_CONNECTED) {
			return;
		}
		State = GPConnectionState.STATE_CONNECTED;
		Debug.Log("GooglePlay: connected as " + GooglePlayManager.instance.player.name);
		dispatch("player_connected");
		dispatch("connection_result_received", new GooglePlayConnectionResult());
	}

	// signing out while signed out does nothing, so a handler may call it again
	public void disconnect() {
		if (State == GPConnectionState.STATE_DISCONNECTED) {
			return;
		}
		State = GPConnectionState.STATE_DISCONNECTED;
		Debug.Log("GooglePlay: disconnected");
		dispatch("player_disconnected");
	}
}

public class GooglePlayConnectionResult {
	public string code = "SUCCESS";
}
