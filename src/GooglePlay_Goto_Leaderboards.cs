/*
 * Button that opens the Google Play leaderboards screen and logs an analytics event, but only
 * while IsActive is true. GooglePlay_Connect sets IsActive and calls SetOn and SetOff to swap
 * between the connected and disconnected sprites.
 */
using UnityEngine;

public class GooglePlay_Goto_Leaderboards : MonoBehaviour {
	public SpriteRenderer SpriteRenderer;
	public Sprite SpriteConnected;
	public Sprite SpriteDisconnected;
	public bool IsActive;

	void Start () {
		if (IsActive == true) {
			SetOn ();
		} else {
			SetOff ();
		}
	}

	void OnMouseDown() {
		if (IsActive == true) {
			SA_Singleton<AndroidGoogleAnalytics>.instance .SendEvent("Button", "GooglePlay", "Visiting LeaderBoards Page");
			print ("Connect Clicked");
			GooglePlayManager.instance.showLeaderBoardsUI();
			
		}
	}
	
	public void SetOn (){
		SpriteRenderer.sprite = SpriteConnected;
	}
	
	public void SetOff (){
		SpriteRenderer.sprite = SpriteDisconnected;
	}
	
}
