/*
 * Kept across scene loads, it maps leaderboard names to Google Play IDs by index in two parallel
 * arrays. An unknown name returns an empty string.
 */
using UnityEngine;

public class GooglePlay_Leaderboards : MonoBehaviour {

	
	public string[] LeaderBoardsUnity;
	public string[] LeaderBoardsGooglePlay;
	
	void Awake () {

		DontDestroyOnLoad (this);
		
	}
	
	public string ReturnGP_Id (string Search ){
		
		for (int i = 0; i < LeaderBoardsUnity.Length; i++) {
			if (Search == LeaderBoardsUnity [i]) {
				return LeaderBoardsGooglePlay [i];
			}
		}
		return string.Empty;
		
	}
	
}
