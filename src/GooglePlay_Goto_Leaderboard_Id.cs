/*
 * Button that opens one Google Play leaderboard. In Start, LeaderBoardName (or the loaded scene
 * name when the field is empty) is resolved through the GooglePlay_Leaderboards lookup on
 * "GeneralLoop". The resulting ID is stored back into the same field.
 */
using UnityEngine;

public class GooglePlay_Goto_Leaderboard_Id : MonoBehaviour {
	
	public string LeaderBoardName;
	GooglePlay_Leaderboards GooglePlay_Leaderboards;
	// Use this for initialization
	void Start () {
		GooglePlay_Leaderboards = GameObject.Find ("GeneralLoop").GetComponent <GooglePlay_Leaderboards>();
		if (LeaderBoardName == string.Empty) {
			LeaderBoardName = Application.loadedLevelName;
		}
		LeaderBoardName = GooglePlay_Leaderboards.ReturnGP_Id (LeaderBoardName); 
	}
	
	void OnMouseDown() {
		
		print ("Show LeaderBoard " + LeaderBoardName);
		GooglePlayManager.instance.showLeaderBoardById(LeaderBoardName);
	}
}
