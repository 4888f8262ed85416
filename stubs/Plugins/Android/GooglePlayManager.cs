// A plain stand-in for the Android plugin's leaderboards, achievements and device accounts, kept in memory.
using UnityEngine;
using System.Collections.Generic;

public class GooglePlayManager : SA_Singleton<GooglePlayManager> {
	public GooglePlayerTemplate player = new GooglePlayerTemplate();
	public List<string> deviceGoogleAccountList = new List<string>();
	Dictionary<string, GPLeaderBoard> LeaderBoards = new Dictionary<string, GPLeaderBoard>();
	List<string> Achievements = new List<string>();

	public string currentAccount {
		get { return player.name + "@example.com"; }
	}

	// the last score sent is the one kept
	public void submitScoreById(string leaderboardId, long score) {
		if (!LeaderBoards.ContainsKey(leaderboardId)) {
			LeaderBoards[leaderboardId] = new GPLeaderBoard();
		}
		LeaderBoards[leaderboardId].Score.score = score;
		Debug.Log("GooglePlay: score " + score + " on board " + leaderboardId);
	}

	public GPLeaderBoard GetLeaderBoard(string leaderboardId) {
		GPLeaderBoard Board;
		LeaderBoards.TryGetValue(leaderboardId, out Board);
		return Board;
	}

	public void reportAchievementById(string achievementId) {
		if (!Achievements.Contains(achievementId)) {
			Achievements.Add(achievementId);
		}
		Debug.Log("GooglePlay: achievement " + achievementId + " unlocked");
	}

	public void showAchievementsUI() {
		Debug.Log("GooglePlay: achievements page, unlocked: " + string.Join(", ", Achievements));
	}

	public void showLeaderBoardsUI() {
		Debug.Log("GooglePlay: leaderboards page");
		foreach (string Id in LeaderBoards.Keys) {
			showLeaderBoardById(Id);
		}
	}

	public void showLeaderBoardById(string leaderboardId) {
		GPLeaderBoard Board = GetLeaderBoard(leaderboardId);
		Debug.Log("GooglePlay: board " + leaderboardId + ": " + player.name + " " + (Board == null ? "no score" : Board.Score.score.ToString()));
	}

	public void RetriveDeviceGoogleAccounts() {
		deviceGoogleAccountList.Clear();
		// Only one made-up account, built from the machine's user name, is listed here, where the
		// plugin lists the Google accounts found on the device.
		deviceGoogleAccountList.Add(currentAccount);
		dispatch("avaliable_device_account_loaded");
	}
}

public class GPLeaderBoard {
	public GPScore Score = new GPScore();

	// one score per player here, whatever the span and collection
	public GPScore GetCurrentPlayerScore(GPBoardTimeSpan span, GPCollectionType collection) {
		return Score;
	}
}

public class GPScore {
	public long score;
}

public class GooglePlayerTemplate {
	public string name = System.Environment.UserName;
}
