/*
 * Shows the Google Play connection state both in this object's TextMesh and in SA_StatusBar. Start
 * subscribes to connect, disconnect and connection result events, and fills in the player at once
 * when already connected. OnDestroy unsubscribes unless the connection object is already gone.
 */
using UnityEngine;

public class GooglePlay_Status : MonoBehaviour {
	private TextMesh TextMesh;
	// Use this for initialization
	void Start () {
		TextMesh = GetComponent<TextMesh> ();
		
		GooglePlayConnection.instance.addEventListener("player_connected", OnPlayerConnected);
		GooglePlayConnection.instance.addEventListener("player_disconnected", OnPlayerDisconnected);
		GooglePlayConnection.instance.addEventListener("connection_result_received", OnConnectionResult);
		
		
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			OnPlayerConnected ();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnDestroy() {
		if(!GooglePlayConnection.IsDestroyed) {
			GooglePlayConnection.instance.removeEventListener("player_connected", OnPlayerConnected);
			GooglePlayConnection.instance.removeEventListener("player_disconnected", OnPlayerDisconnected);
			GooglePlayConnection.instance.removeEventListener("connection_result_received", OnConnectionResult);
		}
	}
	
	
	void OnPlayerDisconnected() {
		SA_StatusBar.text = "Player Diconnected";
		TextMesh.text = "Player Diconnected";
	}
	
	void OnPlayerConnected() {
		SA_StatusBar.text = "Player Connected";
		// Shows the player name followed by the account in parentheses, for example Name(account).
		TextMesh.text = GooglePlayManager.instance.player.name + "(" + GooglePlayManager.instance.currentAccount + ")";
	}
	
	
	void OnConnectionResult(CEvent e) {
		GooglePlayConnectionResult result = e.data as GooglePlayConnectionResult;
		SA_StatusBar.text = "ConnectionResul:  " + result.code.ToString ();
		Debug.Log (result.code.ToString ());
	}
	
}
