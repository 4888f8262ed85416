using UnityEngine;

public class GooglePlay : MonoBehaviour {

	// Ce script sert à connecter Google Play et à gérer son dialogue.
	// Nécessaire pour débloquer les success etc ...


	public string AndroidNativeVersion; 			// Version of the Native AndroidNative installed
	public string ProcessLoginSceneName;			// Scene in which we processing the auth message. We types Login...
	public TextMesh PlayerName;						// the playername

	void Start () {
		
			// Google Play
			AndroidNativeVersion = "4.7";
			// Disconnecting first makes each start a fresh sign-in attempt.
			SA_Singleton<GooglePlayConnection>.instance.disconnect();
			SA_Singleton<GooglePlayConnection>.instance.connect();
			
		
	}
	
	void OnLevelWasLoaded(int level) {
	
	}
	

	void FixedUpdate () {
	
	}



}
