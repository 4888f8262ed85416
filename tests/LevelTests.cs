// The levels, from the start screen to the win and game-over screens, and the services they call.
using System;
using UnityEngine;
using Xunit;

public class LevelTests {

	// up through the gates to the nest: 10 flaps, then the win screen
	static void Win () {
		Game.Do("wait 3", "tap start", "wait 0.5");
		for (int i = 0; i < 10; i++) {
			Game.Do("tap", "wait 0.45");
		}
		Game.Do("wait 2");
	}

	// one flap to the right onto the floor's second hazard, then the game-over screen comes in and settles
	static void Die () {
		Game.Do("wait 3", "tap start", "wait 0.3", "tap", "wait 6");
	}

	[Fact]
	public void APlayShowsTheStageThenTapsFlapTheBirdSidewaysAndTheCameraFollows () {
		Game.Open("1");
		Game.Do("wait 3");
		Assert.Equal("Stage 1", Game.Text("title"));
		Assert.Equal("stars-0", Game.Sprite("stars"));
		Assert.Equal("No Time", Game.Text("time"));
		Assert.Equal("Flap to fly up", Game.Text("msg-1"));
		Assert.Equal("Reach the nest at the top", Game.Text("msg-2"));
		// scrolled down from the nest to its lowest place
		Assert.Equal(0, Camera.main.transform.position.y);

		Game.Do("tap start", "wait 2.2");
		Assert.Equal(1, PlayerPrefs.GetInt("PlayedLevels"));
		Assert.StartsWith("00:02:", Game.Text("Timer"));
		// idle on the ground, it turns every 2 s
		Transform Bird = GameObject.Find("Player").transform;
		Assert.True(Bird.localScale.x < 0);
		Game.Do("wait 2", "tap", "wait 0.45");
		Assert.True(Bird.position.y > -1 && Bird.position.x > -1.5f);
		Assert.Single(Game.All("Plume(Clone)"));
		Assert.True(Bird.GetComponent<AudioSource>().isPlaying);
		// turned at the right wall, framed higher past the camera zone
		Game.Do("tap", "wait 0.45", "tap", "wait 0.45", "tap", "wait 0.45", "tap", "wait 0.45");
		Assert.True(Bird.localScale.x < 0);
		Assert.Equal(0.4f, Game.Get<CameraFollow>("Camera").TargetDelta);
		// over MaxAltitudeFly a tap does not flap, and the camera stops at its highest place
		Game.Do("tap", "wait 0.45", "tap", "wait 0.45", "tap", "wait 0.45", "tap");
		Assert.True(Bird.position.y > 20 && Bird.rigidbody2D.velocity.y < 5);
		Assert.InRange(Camera.main.transform.position.y, 16.9f, 17);
	}

	// on level 3 the floor's second hazard is the missile
	[Fact]
	public void AHazardKillsTheBirdThenTheGameOverScreenRestartsOrQuits () {
		Game.Open("3");
		Game.Do("wait 3", "tap start", "wait 0.3", "tap", "wait 1.8");
		Assert.True(Game.Get<PlayerControls>("Player").IsDied);
		// the flap's feather and 8 of the burst
		Assert.Equal(9, Game.All("Plume(Clone)").Length);
		Assert.True(Game.Get<iTween>("Camera"));
		Assert.Contains("Missile explodes", Game.Printed);
		Assert.Null(GameObject.Find("Missile"));
		Game.Do("wait 2.6");
		Assert.Null(GameObject.FindGameObjectWithTag("LostLevelScreen"));
		Game.Do("wait 1.4");
		Assert.True(GameObject.FindGameObjectWithTag("LostLevelScreen"));

		GameObject Before = GameObject.Find("Player");
		Game.Do("tap restart", "wait 1.1");
		Assert.Equal("3", Application.loadedLevelName);
		Assert.False(Before);
		Die();
		Game.Do("tap quit", "wait 1.1");
		Assert.Equal("start-screen", Application.loadedLevelName);
	}

	// the best stars and a slower best time stored before
	[Fact]
	public void AWinStoresProgressStarsAndTheBestTimeShowsThemAndGoesOn () {
		Game.Open("1");
		PlayerPrefs.SetInt("StarsLevel-1", 3);
		PlayerPrefs.SetInt("TimeLevel-1", 9999);
		Win();
		Assert.Equal(2, PlayerPrefs.GetInt("HigherLevel"));
		Assert.Equal(1, PlayerPrefs.GetInt("WonLevels"));
		// one baby of two gives one star, both three (the flying one is sometimes met on the way)
		int Stars = Game.Get<GameLogic>("GameLogic").FoundBabies == 2 ? 3 : 1;
		Assert.Equal(Stars, PlayerPrefs.GetInt("CurrentStarsLevel-1"));
		Assert.Equal(3, PlayerPrefs.GetInt("StarsLevel-1"));
		int Time = PlayerPrefs.GetInt("CurrentTimeLevel-1");
		Assert.InRange(Time, 300, 600);
		Assert.Equal(Time, PlayerPrefs.GetInt("TimeLevel-1"));

		Assert.Equal("Stage 1", Game.Text("title"));
		Assert.Equal("stars-" + Stars, Game.Sprite("current-stars"));
		Assert.Equal("stars-3", Game.Sprite("stars"));
		string Shown = Game.Get<FunctionsGenerals>("GameLogic").Time2Screen(Time);
		Assert.Equal(Shown, Game.Text("current-time"));
		Assert.Equal(Shown, Game.Text("time"));
		Game.Do("tap next-lvl", "wait 3.1");
		Assert.Equal("2", Application.loadedLevelName);
	}

	[Fact]
	public void ABabyIsFoundOnceNearTheBirdThenFollowsItTheOthersHover () {
		Game.Open("1");
		Game.Do("wait 0.02");
		GameObject Bird = GameObject.Find("Player"), Still = GameObject.Find("Baby"), Flying = GameObject.Find("Baby(Clone)");
		Vector3 Place = Flying.transform.position;
		Game.Do("wait 3", "tap start", "wait 0.5", "tap", "wait 0.45", "tap", "wait 0.45", "tap", "wait 0.45");
		Assert.Equal(new Vector3(1.2f, 9, 0), Still.transform.position);
		Game.Do("tap", "wait 0.45");
		Assert.True(Still.GetComponent<Baby>().WasFound);
		Assert.Equal(1, Game.Get<GameLogic>("GameLogic").FoundBabies);
		Assert.True(Still.GetComponent<AudioSource>().isPlaying);
		Game.Do("tap", "wait 0.45");
		Assert.Equal(1, PlayerPrefs.GetInt("SavedBabies"));
		Assert.InRange(Vector3.Distance(Still.transform.position, Bird.transform.position), 0, 2);
		Assert.False(Flying.GetComponent<Baby>().WasFound);
		Assert.InRange(Vector3.Distance(Flying.transform.position, Place), 0.01f, 2.4f);
	}

	[Fact]
	public void ALevelBuildsItsGatesBabyAndEnemiesThatComeOutAfterTheirDelay () {
		Game.Open("3");
		Game.Do("wait 0.4");
		// Total 6: 5 gates, each a ledge and its upper half turned over, Opening 1.2 above
		GameObject[] Ledges = Game.All("Ledge(Clone)");
		Assert.Equal(10, Ledges.Length);
		for (int i = 0; i < 10; i += 2) {
			Transform Lower = Ledges[i].transform, Upper = Ledges[i + 1].transform;
			Assert.InRange(Lower.position.y, -3 + 3.5f * (i / 2 + 1) - 0.3f, -3 + 3.5f * (i / 2 + 1) + 0.3f);
			Assert.InRange(Upper.position.y - Lower.position.y, 1.199f, 1.201f);
			Assert.Equal(-1, Upper.localScale.x);
			Assert.Equal(180, Upper.eulerAngles.z, 3);
		}
		Assert.True(Game.All("Baby(Clone)")[0].GetComponent<Baby>().StartFlying);

		// hidden behind the right wall, none out before their delay, about one slot in four
		GameObject[] Enemies = Game.All("Enemy(Clone)");
		Assert.InRange(Enemies.Length, 1, 63);
		foreach (GameObject Enemy in Enemies) {
			Assert.Equal(Enemy.transform.position, Enemy.transform.FindChild("Enemy1").position);
		}
		Game.Do("wait 2");
		Assert.Contains(Enemies, Enemy => Enemy.transform.FindChild("Enemy1").position.y > Enemy.transform.position.y + 0.9f);
	}

	[Fact]
	public void MovingPiecesMoveCarryTheBirdJumpAheadAndFade () {
		Game.Open("5");
		GameObject Cloud = GameObject.Find("Cloud");
		Game.Do("wait 1");
		// off camera while it scrolls down, back at the origin, fading in
		Assert.Equal(Vector3.zero, Cloud.transform.position);
		Assert.InRange(Cloud.GetComponent<SpriteRenderer>().color.a, 0.28f, 0.32f);
		// drifting right to the edge, then put back on the left
		Game.Do("wait 6.5");
		Assert.InRange(Cloud.transform.position.x, -3, -1.5f);
		Assert.InRange(Cloud.GetComponent<SpriteRenderer>().color.a, 0.79f, 0.8f);
		// the pipe jumps 4 up, near its x, as the bird passes the line above it
		Game.Do("tap start", "wait 0.5", "tap", "wait 0.45", "tap", "wait 0.45", "tap", "wait 0.45", "tap", "wait 0.45", "tap", "wait 0.45");
		Transform Pipe = GameObject.Find("Pipe").transform;
		Assert.Equal(13, Pipe.position.y);
		Assert.InRange(Pipe.position.x, -2, 0);

		// the lift goes up at 0.6 a second, keeps its x, and carries the bird standing on it
		Game.Open("5");
		Transform Lift = GameObject.Find("Lift").transform, Bird = GameObject.Find("Player").transform;
		Bird.position = Lift.position + new Vector3(0, 0.5f, 0);
		Game.Do("wait 1");
		Assert.Equal(Lift, Bird.parent);
		Assert.Equal(2.6f, Lift.position.y, 1);
		Assert.Equal(Lift.position.y + 0.45f, Bird.position.y, 2);
		Lift.position = new Vector3(0, Lift.position.y, 0);
		Game.Do("wait 0.05");
		Assert.Equal(-1.8f, Lift.position.x);
	}

	[Fact]
	public void TheInfiniteModeOpensAtLevelUnlockerCountsGatesAndKeepsTheBestScore () {
		Game.Menu();
		Assert.Null(GameObject.Find("infinite"));
		PlayerPrefs.SetInt("HigherLevel", 3);
		Game.Do("wait 0.05");
		Assert.Null(GameObject.Find("infinite-locked"));
		Assert.False(PlayerPrefs.HasKey("PaidInfinityModes"));
		Game.Do("tap infinite", "wait 1.1");
		Assert.Equal("1001", Application.loadedLevelName);

		// two gates passed, the lowest walls put on top, then the third gate's block
		Game.Do("wait 3.5", "tap start", "wait 0.3");
		for (int i = 0; i < 6; i++) {
			Game.Do("tap", "wait 0.35");
		}
		Assert.Equal("2", Game.Text("GatesCounter"));
		Assert.Equal("2", Game.Text("GatesShadow"));
		Assert.Contains(Game.All("WallPiece(Clone)"), Piece => Piece.transform.position.y == 40);
		// fallen back to the floor, the walls come down again, one a slot; then flaps up to the third gate's block
		Game.Do("wait 3");
		float[] Heights = Array.ConvertAll(Game.All("WallPiece(Clone)"), Piece => Piece.transform.position.y);
		Array.Sort(Heights);
		Assert.Equal(new float[] {0, 8, 16, 24}, Heights);
		for (int i = 0; i < 8; i++) {
			Game.Do("tap", "wait 0.3");
			Assert.InRange(GameObject.Find("Player").transform.position.x, -2.5f, 2.5f);
		}
		Game.Do("wait 5");
		Assert.True(GameObject.FindGameObjectWithTag("LostLevelScreen"));
		Assert.Equal("2", Game.Text("Score"));
		Assert.Equal("2", Game.Text("BestScore"));
		Assert.Equal(2, PlayerPrefs.GetInt("GatesLevel-1001"));
	}

	[Fact]
	public void PauseAndTheInGameMenuStopTimeAndResumeWithoutAFlap () {
		Game.Open("1");
		Game.Do("wait 3", "tap start", "wait 0.5", "tap Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("resume", Game.Sprite("Pause"));
		string Chrono = Game.Text("Timer");
		Game.Do("wait 0.5");
		Assert.Equal(Chrono, Game.Text("Timer"));
		Game.Do("tap Pause");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("pause", Game.Sprite("Pause"));

		Game.Do("tap Menu");
		Assert.True(GameObject.Find("MenuLevel"));
		Assert.Equal(0, Time.timeScale);
		Game.Do("tap continue");
		Assert.Null(GameObject.Find("MenuLevel"));
		Assert.Equal(1, Time.timeScale);
		Game.Do("tap Menu", "tap Menu");
		Assert.Null(GameObject.Find("MenuLevel"));
		Assert.Equal(1, Time.timeScale);
		Game.Do("wait 0.3");
		Assert.Equal(-2.7f, GameObject.Find("Player").transform.position.y, 2);
	}

	// level 2's chance set to none, then to always
	[Fact]
	public void AnInterstitialComesWithItsChanceAndBannersShowOncePerScene () {
		Game.Open("splash");
		int[] Chance = Game.Get<LoopGeneral>("GeneralLoop").AdOnWinPerCentageChange;
		Chance[2] = 0;
		Host.LoadScene("2");
		Die();
		Assert.True(GameObject.FindGameObjectWithTag("LostLevelScreen"));
		Assert.DoesNotContain("interstitial", Game.Printed);
		Chance[2] = 100;
		Game.Do("tap restart", "wait 1.1");
		Assert.Contains("AdMob: interstitial interstitial-end-of-level loaded", Game.Printed);
		Assert.DoesNotContain("interstitial-end-of-level shown", Game.Printed);
		Die();
		Assert.Contains("AdMob: interstitial interstitial-end-of-level shown", Game.Printed);

		Game.Menu();
		Assert.Null(GameObject.Find("NoAdsThanks"));
		Assert.True(GameObject.Find("RemoveAds"));
		Game.Do("tap play", "wait 1.1");
		int Mark = Game.Printed.Length;
		Game.Do("tap Back", "wait 1.1");
		string Back = Game.Printed.Substring(Mark);
		Assert.Contains("AdMob: banner banner-menus SMART_BANNER at LowerCenter hidden", Back);
		Assert.Contains("AdMob: banner banner-menus SMART_BANNER at LowerCenter shown", Back);
		Assert.DoesNotContain("loaded", Back);
		Assert.False(PlayerPrefs.HasKey("remove_ads"));
	}

	// 6 games won and 4 birdies saved before
	[Fact]
	public void GooglePlayTakesTheWinsScoresAndItsButtonsOpenItsPages () {
		Game.Open("4");
		GooglePlayManager.instance.submitScoreById("board-games_won", 6);
		GooglePlayManager.instance.submitScoreById("board-saved_birdies", 4);
		Win();
		string[] Time = Game.Text("current-time").Split(':');
		int Ms = (int.Parse(Time[0]) * 60 + int.Parse(Time[1])) * 1000 + int.Parse(Time[2]) * 10;
		int Birdies = 4 + Game.Get<GameLogic>("GameLogic").FoundBabies;
		Assert.Contains("GooglePlay: score " + Ms + " on board board-4", Game.Printed);
		Assert.Contains("GooglePlay: score 7 on board board-games_won", Game.Printed);
		Assert.Contains("GooglePlay: score " + Birdies + " on board board-saved_birdies", Game.Printed);
		Assert.Contains("GooglePlay: achievement id-achievement_5_birdies_saved unlocked", Game.Printed);
		Assert.Contains("GooglePlay: achievement id-achievement_stage_4_victory unlocked", Game.Printed);
		Assert.Contains("Check_Achievement_3Stars Call", Game.Printed);
		Game.Do("tap leaderboard");
		Assert.Contains("GooglePlay: board board-4: ", Game.Printed);

		// signed in from the splash
		Game.Menu();
		Assert.Equal("signed-in", Game.Sprite("sign-in"));
		Assert.Equal("achievements", Game.Sprite("GooglePlay_Goto_Achievements"));
		Assert.Equal("leaderboards", Game.Sprite("GooglePlay_Goto_Leaderboards"));
		Assert.EndsWith("@example.com)", Game.Text("status"));
		Game.Do("tap GooglePlay_Goto_Achievements", "tap GooglePlay_Goto_Leaderboards", "tap sign-in", "tap accounts");
		Assert.Contains("GooglePlay: achievements page", Game.Printed);
		Assert.Contains("GooglePlay: leaderboards page", Game.Printed);
		Assert.Contains("Android: open store page market://details?id=com.example.flap", Game.Printed);
		Assert.Contains("Android: message Accounts Loaded: Device contains following google accounts:", Game.Printed);

		// signed out, the sign-in and both pages are off, and so again after a visit to the level grid
		for (int i = 0; i < 2; i++) {
			Game.Do("tap disconnect");
			Assert.Equal("Player Diconnected", Game.Text("status"));
			Assert.Equal(GPConnectionState.STATE_DISCONNECTED, GooglePlayConnection.state);
			Assert.Equal("sign-in", Game.Sprite("sign-in"));
			Assert.Equal("achievements-off", Game.Sprite("GooglePlay_Goto_Achievements"));
			Assert.Equal("leaderboards-off", Game.Sprite("GooglePlay_Goto_Leaderboards"));
			int Seen = Game.Printed.Length;
			Game.Do("tap GooglePlay_Goto_Achievements");
			Assert.DoesNotContain("achievements page", Game.Printed.Substring(Seen));
			Game.Do("tap sign-in");
			Assert.Equal(GPConnectionState.STATE_CONNECTED, GooglePlayConnection.state);
			Assert.Equal("signed-in", Game.Sprite("sign-in"));
			Assert.Equal("achievements", Game.Sprite("GooglePlay_Goto_Achievements"));
			Assert.Equal("leaderboards", Game.Sprite("GooglePlay_Goto_Leaderboards"));
			Game.Do("tap play", "wait 1.1", "tap back", "wait 1.1");
		}
	}

	[Fact]
	public void ShareButtonsCaptureTheWinScreenForTheirAppThenPutItBack () {
		Game.Open("1");
		Win();
		Vector3 Row = GameObject.Find("share").transform.position;
		Game.Do("tap share-fb", "tap share-gp", "tap share-tw");
		Assert.Matches("Android: share to facebook.katana: Share My Score \\|.* Stage 1 .*\\| image 480x800", Game.Printed);
		Assert.Matches("Android: share to com.google.android.apps.plus: Share My Score \\|.* Stage 1 .*\\| image 480x800", Game.Printed);
		Assert.Matches("Android: share to twi: Share My Score \\|.* Stage 1 .*\\| image 480x800", Game.Printed);
		Assert.True(GameObject.Find("next-lvl"));
		Assert.Null(GameObject.Find("share-text"));
		Assert.Equal(Row, GameObject.Find("share").transform.position);
	}
}
