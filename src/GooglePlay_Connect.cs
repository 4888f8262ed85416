/*
 * Drives a Google Play sign-in button. It shows a connected or disconnected sprite and turns the
 * achievements and leaderboards buttons on or off to match. Start finds those buttons and
 * LoopGeneral by object name, then tries to sign in. A tap while connected or connecting logs an
 * analytics event and opens the app's store page; otherwise the tap retries sign-in. Listeners are
 * added on each login attempt and removed as events arrive or when the object is destroyed.
 */
using UnityEngine;

public class GooglePlay_Connect : MonoBehaviour {
	public SpriteRenderer SpriteRenderer;
	public Sprite SpriteConnected;
	public Sprite SpriteDisconnected;
	GooglePlay_Goto_Achievements GooglePlay_Goto_Achievements;
	GooglePlay_Goto_Leaderboards GooglePlay_Goto_Leaderboards;
	LoopGeneral LoopGeneral;
	
	void Start () {
		// Objects named "GeneralLoop", "GooglePlay_Goto_Achievements" and
		// "GooglePlay_Goto_Leaderboards" must exist when Start runs, because later code uses these
		// fields without checks.
		LoopGeneral = GameObject.Find ("GeneralLoop").GetComponent <LoopGeneral>();
		GooglePlay_Goto_Achievements = GameObject.Find ("GooglePlay_Goto_Achievements").GetComponent <GooglePlay_Goto_Achievements>();
		GooglePlay_Goto_Leaderboards = GameObject.Find ("GooglePlay_Goto_Leaderboards").GetComponent <GooglePlay_Goto_Leaderboards>();
		ProcessLogin ();
	}
	
	void OnDestroy() {
		if(!GooglePlayConnection.IsDestroyed) {
			GooglePlayConnection.instance.removeEventListener("player_connected", OnPlayerConnected);
			GooglePlayConnection.instance.removeEventListener("player_disconnected", OnPlayerDisconnected);
		}
	}
	
	
	void OnMouseDown() {
		
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED || GooglePlayConnection.state == GPConnectionState.STATE_CONNECTING)
		{
			SA_Singleton<AndroidGoogleAnalytics>.instance .SendEvent("Button", "GooglePlay", "Visiting APP Page");
			AndroidNative.OpenAppRatePage("market://details?id=" + LoopGeneral.AppAndroidId.ToString());
		
		}else{
			ProcessLogin ();
			
		}

		
	}
	
	void ProcessLogin () {
		//Doing Login
		GooglePlayConnection.instance.addEventListener("player_connected", OnPlayerConnected);
		GooglePlayConnection.instance.addEventListener("player_disconnected", OnPlayerDisconnected);
		
		// When already connected, the handler is called directly instead of asking for a new
		// connection.
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			OnPlayerConnected ();
		} else {
			GooglePlayConnection.instance.connect ();
		}
		
	}
	
	
	void OnPlayerConnected() {
		// Drops its connect listener so one connect does not set the buttons again later; the
		// disconnect listener stays to turn them off.
		GooglePlayConnection.instance.removeEventListener("player_connected", OnPlayerConnected);
		
		SpriteRenderer.sprite = SpriteConnected;
		GooglePlay_Goto_Achievements.IsActive = true;
		GooglePlay_Goto_Leaderboards.IsActive = true;
		
		GooglePlay_Goto_Achievements.SetOn ();
		GooglePlay_Goto_Leaderboards.SetOn ();
		
	}
	
	void OnPlayerDisconnected() {
		SpriteRenderer.sprite = SpriteDisconnected;
		
		// A drop ends the session fully and drops this listener, so a new tap begins a clean sign
		// in with a new pair.
		GooglePlayConnection.instance.removeEventListener("player_disconnected", OnPlayerDisconnected);
		GooglePlayConnection.instance.disconnect ();
		GooglePlay_Goto_Achievements.IsActive = false;
		GooglePlay_Goto_Leaderboards.IsActive = false;
		
		GooglePlay_Goto_Achievements.SetOff ();
		GooglePlay_Goto_Leaderboards.SetOff ();
		
		
	}
	
	
}
