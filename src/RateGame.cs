/*
 * Shows a rate-the-game popup on click and reports the press to analytics; on start it removes
 * itself until at least 5 levels are won.
 */
using UnityEngine;

public class RateGame : MonoBehaviour {
	
	public string Title;
	
	public string Msg;
	
	public string Url;
	
	// Use this for initialization
	void Start () {
	
	
		if( PlayerPrefs.GetInt("WonLevels") < 5 ) {
		
			Destroy(gameObject);
		
		}
	}
	
	void OnMouseDown () {
		
		
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Button", "Pressed", "Rate Game");
		
		AndroidRateUsPopUp.Create (Title,Msg,Url);
		
	}
}
