// The game's scenes for the example host, built from the scripts in src/ with blank placeholder sprites, clips and fonts.
using System.Collections.Generic;
using UnityEngine;

public static class Scenes {

	public const int Levels = 5;		// the numbered levels, scenes "1" to "5"
	const float Ground = -3;			// top of a numbered level's floor
	const float Top = 17;				// highest place of a numbered level's camera, where its intro starts

	// the two lines of each level's description: the infinite level's, then one per level
	static string[] Texts = {
		"Endless sky|Pass as many gates as you can",
		"Flap to fly up|Reach the nest at the top",
		"Mind the electric floor|Save the babies on the way",
		"Enemies hide in the wall|Do not touch the missile",
		"Ride the lift|Clouds come and go",
		"Pipes jump ahead|The last stage",
	};

	// the scenes in build order, then what Resources.Load finds: the GeneralLoop prefab and the sounds
	public static void Register () {
		Host.AddScene("splash", Splash);
		Host.AddScene("start-screen", StartScreen);
		Host.AddScene("levels", Grid);
		for (int i = 1; i <= Levels; i++) {
			int Number = i;
			Host.AddScene(Number.ToString(), () => Level(Number));
		}
		Host.AddScene("1001", () => Level(1001));
		Host.AddScene("credits", Credits);
		// the background birds fly through each other
		Physics2D.IgnoreLayerCollision(12, 12);

		Host.AddResource("Prefabs/GeneralLoop", GeneralLoop(Host.Prefab("GeneralLoop")));
		foreach (string Name in new string[] {"BabyCall", "clickmenu", "playerflap", "playerdie", "tile1"}) {
			Host.AddResource("Sounds/" + Name, new AudioClip() { name = Name });
		}
	}

	// SCENES

	// the splash: a tap or 300 fixed steps go on to the start screen; the GeneralLoop starts here and lives on
	static void Splash () {
		View(0, 0);
		GameObject GO = Draw(Make("SplashScreen", null, 0, 0), "splash");
		Box(GO, 6, 10, 0);
		GO.AddComponent<SplashScreen>();
		GeneralLoop(new GameObject("GeneralLoop"));
	}

	// the start screen: play, infinite mode, options, sign-in and its pages, rate, credits, more games, unlock, a banner, background birds
	static void StartScreen () {
		View(0, 0);
		// the buttons stand in front of the background birds (z -5)
		Transform UI = Make("Buttons", null, 0, 0, -6).transform;
		Draw(Make("Logo", UI, 0, 3.8f), "logo");
		// with ads on, the thanks go and the offer stays
		Draw(Make("NoAdsThanks", UI, 2.3f, 4.4f), "no-ads-thanks").AddComponent<DestroyOnNotRemovedAds>();
		Draw(Make("RemoveAds", UI, -2.3f, 4.4f), "remove-ads").AddComponent<DestroyOnRemovedAds>();

		ButtonLoadScene Play = Loader("play", UI, 0, 2.6f, "Play", "levels");
		Play.FX = true;
		Play.Even_Stats_Name = "Play";

		// the infinite mode opens from HigherLevel 3
		GameObject Infinite = Make("InfiniteModes", UI, 0, 1.7f);
		InfiniteModesLocker Locker = Infinite.AddComponent<InfiniteModesLocker>();
		Locker.LevelUnlocker = 3;
		Locker.On = Loader("infinite", Infinite.transform, 0, 0, "Infinite", "1001").gameObject;
		Locker.Off = Button("infinite-locked", Infinite.transform, 0, 0, "Locked");

		// options
		SoundOnOff Sound = Button("sound", UI, -2.1f, 0.6f, null).AddComponent<SoundOnOff>();
		Sound.On = Art("sound-on");
		Sound.Off = Art("sound-off");
		MusicOnOff Music = Button("music", UI, -0.7f, 0.6f, null).AddComponent<MusicOnOff>();
		Music.On = Art("music-on");
		Music.Off = Art("music-off");
		FPSOnOff Fps = Button("fps", UI, 0.7f, 0.6f, null).AddComponent<FPSOnOff>();
		Fps.On = Art("fps-on");
		Fps.Off = Art("fps-off");
		LowQualityOnOff Low = Button("low-quality", UI, 2.1f, 0.6f, null).AddComponent<LowQualityOnOff>();
		Low.On = Art("low-quality-on");
		Low.Off = Art("low-quality-off");

		// sign-in, then its pages (found by these names)
		GooglePlay_Connect Connect = Button("sign-in", UI, -2.1f, -0.5f, null).AddComponent<GooglePlay_Connect>();
		Connect.SpriteRenderer = Connect.GetComponent<SpriteRenderer>();
		Connect.SpriteConnected = Art("signed-in");
		Connect.SpriteDisconnected = Art("sign-in");
		GooglePlay_Goto_Achievements Achievements = Button("GooglePlay_Goto_Achievements", UI, -0.7f, -0.5f, null).AddComponent<GooglePlay_Goto_Achievements>();
		Achievements.SpriteRenderer = Achievements.GetComponent<SpriteRenderer>();
		Achievements.SpriteConnected = Art("achievements");
		Achievements.SpriteDisconnected = Art("achievements-off");
		GooglePlay_Goto_Leaderboards Boards = Button("GooglePlay_Goto_Leaderboards", UI, 0.7f, -0.5f, null).AddComponent<GooglePlay_Goto_Leaderboards>();
		Boards.SpriteRenderer = Boards.GetComponent<SpriteRenderer>();
		Boards.SpriteConnected = Art("leaderboards");
		Boards.SpriteDisconnected = Art("leaderboards-off");
		TextMesh Status = Write(Make("status", UI, 0, -2.6f), "");
		Status.gameObject.AddComponent<GooglePlay_Status>();
		Button("disconnect", UI, 2.1f, -0.5f, "Sign out").AddComponent<GooglePlay_Disconnect>().Status = Status;
		Button("accounts", UI, -2.1f, -1.6f, "Accounts").AddComponent<GooglePlay_AvailableAccounts>().Status = Status;

		RateGame Rate = Button("rate", UI, -0.7f, -1.6f, "Rate").AddComponent<RateGame>();
		Rate.Title = "Rate us";
		Rate.Msg = "Do you like flapping? Tell us!";
		Rate.Url = "market://details?id=com.example.flap";
		Loader("credits", UI, 0.7f, -1.6f, "Credits", "credits");
		Button("more-games", UI, 2.1f, -1.6f, "More").AddComponent<OpenUrl>().url = "http://games.example/more";
		// adds one to HigherLevel and shows it: opens levels and the infinite mode
		ButtonIntEditor Unlock = Button("unlock", UI, 2.1f, -3.5f, "").AddComponent<ButtonIntEditor>();
		Unlock.VisualValue = Unlock.GetComponent<TextMesh>();
		Unlock.StoredPlayerDataName = "HigherLevel";
		Unlock.ToAdd = 1;
		Banner(UI);

		// background birds, one for every multiple of 5 below HigherLevel + PopulationBoost, on their own floor
		FakePlayerSpawner Spawner = Make("FakePlayerSpawner", null, 0, 0).AddComponent<FakePlayerSpawner>();
		GameObject Fake = Draw(Host.Prefab("FakePlayer"), "bird");
		Box(Fake, 1, 1, 12);
		Fake.AddComponent<Rigidbody2D>().fixedAngle = true;
		Fake.AddComponent<Animator>();
		Fake.AddComponent<FakePlayerControls>();
		Spawner.FakePlayer = Fake;
		Spawner.PopulationBoost = 4;
		// walls and a ceiling round the birds' whole spawn range
		Floor(-4, -5, 30, 6.5f);
		Box(Draw(Make("Ceiling", null, 0, 16.5f, -5), "ground"), 14, 1, 21);
	}

	// the level grid: open levels show their best and load on a tap, locked ones do not
	static void Grid () {
		View(0, 0);
		LevelsGrid Board = Make("LevelsGrid", null, -1.65f, 2.5f).AddComponent<LevelsGrid>();
		Board.Bouton = LevelButton("Bouton", true);
		Board.Bouton_Off = LevelButton("Bouton_Off", false);
		Board.BoutonsPerLine = 3;
		Board.BoutonsTotal = Levels;
		Board.BoutonMargin = 0.1f;
		Draw(Make("Hand", null, -1.05f, 1.2f), "hand");
		Loader("back", null, 0, -3.5f, "Back", "start-screen");
		Banner(null);
	}

	// the credits: the lines scroll up, then the back button shows
	static void Credits () {
		View(0, 0);
		GameObject Back = Loader("back", null, 0, 0, "Back", "start-screen").gameObject;
		CreditsScript Roll = Make("Credits", null, 0, 0).AddComponent<CreditsScript>();
		Roll.TextFile = new TextAsset("Credits\n\nGame\nThe flock\n\nMusic\nThe birds\n\nThanks for playing\n");
		Roll.Font = new Font() { name = "font" };
		Roll.Material = new Material() { name = "font-material" };
		Roll.Color = Color.white;
		Roll.ActiveGOAfter = Back;
		Roll.ScrollSpeed = 2;
		Roll.DelayDelete = 1;
	}

	// a numbered level, or above 1000 the infinite one; the player, the display and the level are made before GameLogic,
	// so their scripts start while Pause and Menu are still on and its babies are counted
	static void Level (int Number) {
		bool Infinite = Number > 1000;
		// the infinite level stands higher, so its recycled walls start under the bird
		float Y = Infinite ? 9 : Ground;

		GameObject Cam = View(0, Infinite ? Y + 2 : Top);
		Cam.AddComponent<ControllingCameraAspectScript>();
		GameObject Bird = Player(Y, Infinite ? 100000 : 20);
		if (Infinite) {
			CameraFollowSimple Follow = Cam.AddComponent<CameraFollowSimple>();
			Follow.target = Bird.transform;
			Follow.dampTime = 3;
			Follow.Active_Tracking = true;
		}else{
			// the intro scrolls down from the finish to the bird; a tap skips it
			CameraFollow Follow = Cam.AddComponent<CameraFollow>();
			Follow.target = Bird.transform;
			Follow.CameraEndTarget = Make("CameraStart", null, 0, 0, -10).transform;
			Follow.IntroScrollSpeed = 10;
			Follow.MaxUpPos = Top;
		}
		Display(Cam.transform, Infinite);

		if (Infinite) {
			InfinitePieces(Bird, Y);
		}else{
			Pieces(Number);
		}

		Make("PoolManager", null, 0, 0).AddComponent<PoolManager>();
		GameObject Logic = Make("GameLogic", null, 0, 0);
		Logic.tag = "GameLogic";
		GameLogic Game = Logic.AddComponent<GameLogic>();
		Game.Stars = Stars();
		Game.IsInfiniteLevel = Infinite;
		// after GameLogic, which makes the GeneralLoop when the level is started directly
		Screens(Infinite ? Y + 2 : Top + 1, !Infinite);
	}

	// PARTS OF THE SCENES

	// the loop kept across scenes: music by scene, level texts, ad chances, sign-in, analytics, leaderboards, achievements
	static GameObject GeneralLoop (GameObject GO) {
		List<string> Names = new List<string>() {"splash", "start-screen", "levels"};
		for (int i = 1; i <= Levels; i++) {
			Names.Add(i.ToString());
		}
		Names.Add("1001");
		Names.Add("credits");

		AudioClip Menus = new AudioClip() { name = "music-menus" };
		AudioClip Play = new AudioClip() { name = "music-levels" };
		LoopGeneral Loop = GO.AddComponent<LoopGeneral>();
		Loop.AppAndroidId = "com.example.flap";
		Loop.SceneName = Names.ToArray();
		Loop.MusicName = new AudioClip[Names.Count];
		Loop.LevelDescription = new string[Names.Count];
		for (int i = 0; i < Names.Count; i++) {
			int Number;
			bool IsLevel = int.TryParse(Names[i], out Number);
			// the credits have no music
			Loop.MusicName[i] = Names[i] == "credits" ? null : (IsLevel ? Play : Menus);
			Loop.LevelDescription[i] = IsLevel ? Texts[Number > 1000 ? 0 : Number] : string.Empty;
		}
		// entry 0 for the infinite levels, then one per level
		Loop.AdOnWinPerCentageChange = new int[] {50, 20, 30, 30, 40, 50};

		GooglePlay_Leaderboards Boards = GO.AddComponent<GooglePlay_Leaderboards>();
		Boards.LeaderBoardsUnity = new string[] {"1", "2", "3", "4", "5", "1001", "games_won", "saved_birdies"};
		Boards.LeaderBoardsGooglePlay = Ids("board-", Boards.LeaderBoardsUnity);
		GooglePlay_Achievements Achievements = GO.AddComponent<GooglePlay_Achievements>();
		Achievements.AchievementsName = new string[] {
			"achievement_5_birdies_saved", "achievement_20_birdies_saved", "achievement_50_birdies_saved", "achievement_150_birdies_saved",
			"achievement_450_birdies_saved", "achievement_1000_birdies_saved", "achievement_2000_birdies_saved",
			"achievement_stage_4_victory", "achievement_stage_8_victory", "achievement_stage_12_victory", "achievement_stage_16_victory",
			"achievement_stage_20_victory", "achievement_stage_24_victory", "achievement_final_stage_victory", "achievement_100_3_stars",
		};
		Achievements.AchievementsGooglePlay = Ids("id-", Achievements.AchievementsName);
		Achievements.TotalLevels = Levels;

		AdMob Ads = GO.AddComponent<AdMob>();
		Ads.AdMob_Interstisials_Name = new string[] {"End Of Level"};
		Ads.AdMob_Interstisials_Id = new string[] {"interstitial-end-of-level"};
		GO.AddComponent<GooglePlay>().ProcessLoginSceneName = "start-screen";
		GO.AddComponent<xxxGoogleAnalystics>();
		GO.AddComponent("GarbageCollectManager");
		return GO;
	}

	// the bird: flaps on taps, drifts sideways, dies on hazards, wins at the finish
	static GameObject Player (float Y, float MaxAltitude) {
		GameObject GO = Draw(Make("Player", null, -1.5f, Y + 0.3f), "bird");
		GO.tag = "Player";
		Box(GO, 1, 1, 11);
		GO.AddComponent<Rigidbody2D>().fixedAngle = true;
		GO.AddComponent<Animator>();
		GO.AddComponent<TrailRenderer>();
		PlayerControls Controls = GO.AddComponent<PlayerControls>();
		Controls.IsDied = false;
		Controls.JumpPower = 400;
		Controls.PlayerSpeed = 0.04f;
		Controls.PlayerScale = 0.6f;
		Controls.TimerOnGroundChangeDir = 2;
		Controls.StartDirectRight = true;
		Controls.UseMaxAltitudeFly = true;
		Controls.MaxAltitudeFly = MaxAltitude;
		Controls.Plume = Draw(Host.Prefab("Plume"), "feather");
		Controls.Plume.AddComponent<Plume>().Scale = 0.3f;
		return GO;
	}

	// the display, on the camera: chrono, counters, FPS, pause and the in-game menu; the menu's panel is made
	// before the menu, so Pause finds it on at its Start
	static void Display (Transform Cam, bool Infinite) {
		Write(Make("Timer", Cam, 0, 5.4f, 1), "").gameObject.AddComponent<Chrono>();
		Write(Make("TimerShadow", Cam, 0.05f, 5.35f, 1.1f), "");
		Write(Make("BabiesCounter", Cam, -1.2f, 5.4f, 1), "");
		Write(Make("BabiesCounterShadow", Cam, -1.15f, 5.35f, 1.1f), "");
		Draw(Make("BabyLogo", Cam, -1.7f, 5.4f, 1), "baby");
		GameObject Fps = Write(Make("FPS", Cam, 0, 0, 1), "").gameObject;
		Fps.AddComponent<HUDFPS>();
		Fps.AddComponent<OnScreenPosition>().ScreenPos = new Vector2(0.5f, 0.04f);
		if (Infinite) {
			Write(Make("GatesCounter", Cam, 0, 4.5f, 1), "0").gameObject.AddComponent<GatesCounter>();
			Write(Make("GatesShadow", Cam, 0.05f, 4.45f, 1.1f), "0").gameObject.AddComponent<GatesShadow>();
		}
		Pause Pause = Button("Pause", Cam, 2.3f, 5.4f, null).AddComponent<Pause>();
		Pause.SPause = Art("pause");
		Pause.SStart = Art("resume");
		GameObject Panel = Draw(Make("MenuLevel", Cam, 0, 0, 2), "menu-panel");
		Button("continue", Panel.transform, 0, -1, "Continue").AddComponent<ButtonContinue>();
		Button("Menu", Cam, -2.3f, 5.4f, null).AddComponent<InGameMenu>();
	}

	// a numbered level: hazards on the floor but for the bird's pad, ledges and babies on the way up, the nest at the top;
	// from level 2 an electric floor, from 3 enemies and a missile, from 4 a lift and a cloud, from 5 a pipe that jumps ahead
	static void Pieces (int Number) {
		Floor(Ground, 0, 30, 3);
		Box(Draw(Make("Spikes", null, 0.05f, Ground + 0.15f), "spikes"), 1.7f, 0.3f, 18);
		if (Number == 1) {
			Box(Draw(Make("Spikes", null, 1.7f, Ground + 0.15f), "spikes"), 1.6f, 0.3f, 18);
		}else if (Number == 2) {
			Box(Draw(Make("Electric", null, 1.7f, Ground + 0.15f), "electric"), 1.6f, 0.3f, 19).isTrigger = true;
		}else{
			GameObject Rocket = Draw(Make("Missile", null, 1.7f, Ground + 0.15f), "missile");
			Box(Rocket, 1.6f, 0.3f, 16);
			Rocket.AddComponent<Missile>();
		}

		// gates of ledges from the left wall, the upper one Opening above, a flying baby at the fifth
		FlappyLevel Gates = Make("Gates", null, -2, Ground).AddComponent<FlappyLevel>();
		Gates.GO = Box(Draw(Host.Prefab("Ledge"), "ledge"), 1, 0.3f, 21).gameObject;
		Gates.Baby = Chick(Host.Prefab("Baby"));
		Gates.BottomPipeDeco = Draw(Host.Prefab("Grass"), "grass");
		Gates.Total = 6;
		Gates.SpacingV = 3.5f;
		Gates.MaxMarge = 0.3f;
		Gates.MaxMargeX = 0.2f;
		Gates.Opening = 1.2f;
		Chick(Make("Baby", null, 1.2f, 9));

		GameObject Finish = Draw(Make("Finish", null, 0, 22), "nest");
		Finish.tag = "Finish";
		Box(Finish, 5, 1, 14);
		// higher up, the camera frames the bird a bit higher
		trigger_editcam Zone = Make("CameraZone", null, 0, 10).AddComponent<trigger_editcam>();
		Box(Zone.gameObject, 5, 0.3f, 0).isTrigger = true;
		Zone.CanChangeTargetDelta = true;
		Zone.TargetDelta = 0.4f;

		if (Number >= 3) {
			// enemies behind the right wall, out of the bird's reach, come out as it nears
			GameObject Enemy = Host.Prefab("Enemy");
			Box(Draw(Make("Enemy1", Enemy.transform, 0, 0), "enemy"), 0.6f, 0.6f, 18).gameObject.AddComponent<Enemy1>();
			GameObjectsArray Enemies = Make("Enemies", null, 3.6f, Ground).AddComponent<GameObjectsArray>();
			Enemies.GO = Enemy;
			Enemies.Margins = new Vector3(0, 0.4f, 0);
		}
		if (Number >= 4) {
			// a lift going up and keeping its x; the bird rides it while standing on it
			GameObject Lift = Draw(Make("Lift", null, -1.8f, Ground + 5), "lift");
			Box(Lift, 1.2f, 0.3f, 21);
			Lift.AddComponent<SimpleMover>().Speeds = new Vector3(0, 0.6f, 0);
			Lift.AddComponent<SepPosition>().X = -1.8f;
			Lift.AddComponent<OnContactMakeParent>();
			// a cloud by the nest, fading in and drifting right: put back on the left past the wall, at the origin once off camera
			GameObject Cloud = Draw(Make("Cloud", null, -1, Top + 3), "cloud");
			Cloud.AddComponent<Rigidbody2D>().isKinematic = true;
			Box(Cloud, 1, 0.5f, 0).isTrigger = true;
			Cloud.AddComponent<SimpleMover>().Speeds = new Vector3(0.5f, 0, 0);
			Cloud.AddComponent<FlappyV2>();
			fade Fade = Cloud.AddComponent<fade>();
			Fade.FadeStart = 0.2f;
			Fade.FadeEnd = 0.8f;
			Fade.FadeSpeed = 0.1f;
			RePositionObjectOnTrigger Edge = Make("CloudEdge", null, 3.8f, Ground + 12).AddComponent<RePositionObjectOnTrigger>();
			Box(Edge.gameObject, 0.5f, 40, 0).isTrigger = true;
			Edge.ObjectsName = new string[] {"Cloud"};
			Edge.ReposXMin = -3.2f;
			Edge.ReposXMax = -2.2f;
			Edge.ReposXInc = 0.1f;
			Edge.ReposXMinVal = -3;
		}
		if (Number >= 5) {
			// a pipe that jumps 4 up, anywhere near its first x, once the bird passes the line above it
			GameObject Pipe = Draw(Make("Pipe", null, -1, Ground + 12), "pipe");
			Box(Pipe, 1.4f, 0.3f, 21);
			RelocOnTrigger Line = Make("PipeLine", null, 0, Ground + 13.5f).AddComponent<RelocOnTrigger>();
			Box(Line.gameObject, 5, 0.3f, 0).isTrigger = true;
			Line.ToMove = Pipe;
			Line.NewLoc = new Vector3(0, 4, 0);
			Line.Randomic = new Vector3(1, 0, 0);
			Line.RelocOnXOrigin = true;
		}
	}

	// the infinite level: walls recycled around the bird, and gates that count once passed and jump ahead
	static void InfinitePieces (GameObject Bird, float Y) {
		Box(Draw(Make("Ground", null, 0, Y - 0.5f), "ground"), 12, 1, 21);
		Box(Draw(Make("Spikes", null, 0.85f, Y + 0.15f), "spikes"), 3.3f, 0.3f, 18);
		GameObject Piece = Host.Prefab("WallPiece");
		Box(Draw(Make("WallLeft", Piece.transform, -3, 0), "wall"), 1, 8, 21);
		Box(Draw(Make("WallRight", Piece.transform, 3, 0), "wall"), 1, 8, 21);
		FlappyLevelInfinite Walls = Make("Walls", null, 0, 0).AddComponent<FlappyLevelInfinite>();
		Walls.GO = Piece;
		Walls.SpacingY = 8;
		Walls.NGO = new GameObject[4];
		Walls.IndexNext = 4;
		Walls.Player = Bird.transform;

		// the first one on the right, out of the first flaps' way
		for (int i = 1; i <= 3; i++) {
			GameObject Gate = Make("Gate", null, 0, Y + 6 * i);
			Box(Draw(Make("block", Gate.transform, i % 2 == 0 ? -1.5f : 1.5f, 0), "block"), 2, 0.4f, 18);
			GameObject Score = Make("score", Gate.transform, 0, 0.6f);
			BoxCollider2D ScoreBox = Box(Score, 5, 0.3f, 0);
			ScoreBox.isTrigger = true;
			Score.AddComponent<TriggerScore>();
			RelocOnTrigger Reloc = Score.AddComponent<RelocOnTrigger>();
			Reloc.ToMove = Gate;
			Reloc.NewLoc = new Vector3(0, 18, 0);
			Reloc.Randomic = new Vector3(1, 0, 0);
			Reloc.RelocOnXOrigin = true;
			Reloc.ScoreBoxCollider2D = ScoreBox;
		}
	}

	// the three screens GameLogic fills and shows; it reads the taps on their buttons (layer UI) by name
	static void Screens (float Y, bool Replay) {
		GameObject Intro = Panel("IntroLevelScreen", Y);
		Write(Make("title", Intro.transform, 0, 3), "");
		Draw(Make("stars", Intro.transform, 0, 2.2f), "stars-0");
		Write(Make("time", Intro.transform, 0, 1.5f), "");
		Write(Make("BestScore", Intro.transform, 0, 1.5f), "");
		Write(Make("msg-1", Intro.transform, 0, 0.6f), "");
		Write(Make("msg-2", Intro.transform, 0, 0), "");
		UI("start", Intro.transform, 0, -1.4f, "Start");
		if (Replay) {
			// RestartOnClick puts itself at y 15 on Start, 3 under this screen's first place
			Button("replay", Intro.transform, 0, 0, "Replay intro").AddComponent<RestartOnClick>();
		}

		GameObject Lost = Panel("LostLevelScreen", Y);
		Write(Make("title", Lost.transform, 0, 3), "Game Over");
		Write(Make("Score", Lost.transform, 0, 1.8f), "");
		Write(Make("BestScore", Lost.transform, 0, 1), "");
		UI("restart", Lost.transform, -1.3f, -1, "Restart");
		UI("quit", Lost.transform, 1.3f, -1, "Quit");

		GameObject Win = Panel("WinLevelScreen", Y);
		Write(Make("title", Win.transform, 0, 3.5f), "");
		Draw(Make("current-stars", Win.transform, -1.2f, 2.5f), "stars-0");
		Write(Make("current-time", Win.transform, -1.2f, 1.8f), "");
		Draw(Make("stars", Win.transform, 1.2f, 2.5f), "stars-0");
		Write(Make("time", Win.transform, 1.2f, 1.8f), "");
		GameObject[] Hide = new GameObject[] {
			UI("next-lvl", Win.transform, 0, 0.6f, "Next"),
			UI("restart", Win.transform, -1.3f, -0.6f, "Restart"),
			UI("quit", Win.transform, 1.3f, -0.6f, "Quit"),
		};
		Button("leaderboard", Win.transform, 0, -1.8f, "Leaderboard").AddComponent<GooglePlay_Goto_Leaderboard_Id>();

		// for the capture the buttons hide, a line shows and the share row moves away
		GameObject[] Show = new GameObject[] { Write(Make("share-text", Win.transform, 0, 4.3f), "Can you beat me?").gameObject };
		Show[0].SetActive(false);
		GameObject Row = Make("share", Win.transform, 0, -3);
		Share_ScreenShot_FB Fb = Button("share-fb", Row.transform, -1.3f, 0, "Share FB").AddComponent<Share_ScreenShot_FB>();
		Fb.ToHide = Hide;
		Fb.ToShow = Show;
		Fb.ToMove = Row;
		Share_ScreenShot_GP Gp = Button("share-gp", Row.transform, 0, 0, "Share GP").AddComponent<Share_ScreenShot_GP>();
		Gp.ToHide = Hide;
		Gp.ToShow = Show;
		Gp.ToMove = Row;
		Share_ScreenShot_TW Tw = Button("share-tw", Row.transform, 1.3f, 0, "Share TW").AddComponent<Share_ScreenShot_TW>();
		Tw.ToHide = Hide;
		Tw.ToShow = Show;
		Tw.ToMove = Row;
	}

	// a level button of the grid: its number first (LevelsGrid writes the first text), then best stars and time when open
	static GameObject LevelButton (string Name, bool Open) {
		GameObject GO = Draw(Host.Prefab(Name), Open ? "level" : "level-locked");
		Box(GO, 1, 1, 0);
		Write(Make("number", GO.transform, 0, 0.1f), "");
		if (Open) {
			Draw(Make("stars", GO.transform, 0, -0.2f), "stars-0");
			Write(Make("timed", GO.transform, 0, -0.4f), "");
			GO.AddComponent<LevelLoader>().Stars = Stars();
		}else{
			GO.AddComponent<LevelLoader_off>().Stars = Stars();
		}
		return GO;
	}

	// a baby to save: found when the bird comes near, then it follows
	static GameObject Chick (GameObject GO) {
		Draw(GO, "baby");
		GO.tag = "baby";
		GO.AddComponent<Animator>();
		GO.AddComponent<Baby>().Scale = 0.3f;
		return GO;
	}

	// a floor with its top at Y, and a wall on each side at WallX
	static void Floor (float Y, float Z, float Height, float WallX) {
		Box(Draw(Make("Ground", null, 0, Y - 0.5f, Z), "ground"), 4 * WallX, 1, 21);
		Box(Draw(Make("WallLeft", null, -WallX, Y + Height / 2, Z), "wall"), 1, Height, 21);
		Box(Draw(Make("WallRight", null, WallX, Y + Height / 2, Z), "wall"), 1, Height, 21);
	}

	// an ad banner at the bottom, shown at once
	static void Banner (Transform Parent) {
		AdMobBannerPrefab Banner = Make("Banner", Parent, 0, -4.5f).AddComponent<AdMobBannerPrefab>();
		Banner.BannersUnityId = "banner-menus";
		Banner.AutoActive = true;
	}

	// HELPERS

	// a new object placed under a parent, or in the world without one
	static GameObject Make (string Name, Transform Parent, float X, float Y, float Z = 0) {
		GameObject GO = new GameObject(Name);
		GO.transform.parent = Parent;
		GO.transform.localPosition = new Vector3(X, Y, Z);
		return GO;
	}

	static GameObject View (float X, float Y) {
		GameObject GO = Make("Camera", null, X, Y, -10);
		GO.tag = "MainCamera";
		GO.AddComponent<Camera>();
		return GO;
	}

	static Sprite Art (string Name) {
		return new Sprite() { name = Name };
	}

	static Sprite[] Stars () {
		return new Sprite[] { Art("stars-0"), Art("stars-1"), Art("stars-2"), Art("stars-3") };
	}

	static GameObject Draw (GameObject GO, string SpriteName) {
		GO.AddComponent<SpriteRenderer>().sprite = Art(SpriteName);
		return GO;
	}

	static TextMesh Write (GameObject GO, string Text) {
		TextMesh Mesh = GO.AddComponent<TextMesh>();
		Mesh.text = Text;
		return Mesh;
	}

	// a box on a layer: 5 UI, 11 player, 14 finish, 16 missile, 18 hazard, 19 electric, 21 ground
	static BoxCollider2D Box (GameObject GO, float Width, float Height, int Layer) {
		BoxCollider2D Collider = GO.AddComponent<BoxCollider2D>();
		Collider.size = new Vector2(Width, Height);
		GO.layer = Layer;
		return Collider;
	}

	// a sprite to tap, with its label when given
	static GameObject Button (string Name, Transform Parent, float X, float Y, string Label) {
		BoxCollider2D Collider = Box(Draw(Make(Name, Parent, X, Y), Name), 1.2f, 0.6f, 0);
		// a trigger, so that the birds fly through it
		Collider.isTrigger = true;
		GameObject GO = Collider.gameObject;
		if (Label != null) {
			Write(GO, Label);
		}
		return GO;
	}

	// a button that loads a scene
	static ButtonLoadScene Loader (string Name, Transform Parent, float X, float Y, string Label, string Scene) {
		ButtonLoadScene Load = Button(Name, Parent, X, Y, Label).AddComponent<ButtonLoadScene>();
		Load.SceneName = Scene;
		return Load;
	}

	// a button GameLogic reads, on layer UI
	static GameObject UI (string Name, Transform Parent, float X, float Y, string Label) {
		GameObject GO = Button(Name, Parent, X, Y, Label);
		GO.layer = 5;
		return GO;
	}

	static GameObject Panel (string Tag, float Y) {
		GameObject GO = Draw(Make(Tag, null, 0, Y, -2), "panel");
		GO.tag = Tag;
		return GO;
	}

	static string[] Ids (string Prefix, string[] Names) {
		string[] Result = new string[Names.Length];
		for (int i = 0; i < Names.Length; i++) {
			Result[i] = Prefix + Names[i];
		}
		return Result;
	}
}
