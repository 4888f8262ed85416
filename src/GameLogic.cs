using UnityEngine;

public class GameLogic : MonoBehaviour {

	public int TotalBabies;					// Total Number a babies in the level
	public int FoundBabies;					// Number of A babies the player Found In the current level						
	public int CurrentLevel;				// Current Level
	public int NextLevel;					// next Level
	private string[] Msg;					// lines of the level description
	// *** MENUS SCREENS
	public Sprite[] Stars;					// sprites of the stars
	public GameObject GameOverScreen;		// Game Over screen
	public GameObject StartScreen;			// Intro of the Level screen
	public GameObject WinScreen;			// end of level screen

	private Transitions T;					// for the transition efffect
	private Chrono ChronoData;				// for talking with the chrono
	private FunctionsGenerals Func;			// misc functions


	// For Start screen
	public bool HasStartScreen;				// check if the start screen is displayed, active etc
	public bool IsHideStartScreen;			// check if the start screen is stored, inactive etc
	public bool IsShowStartScreen = true;	// check to see if I need to display the start screen 
	// End For Start screen

	// For GameOver screen
	public bool IsGameOverScreen;			// check if the Game Over screen is displayed, active etc
	public bool HasGameOverScreen;			// check if the game over screen is displayed, active etc
	public bool IsHideGameOverScreen;		// check if the Game Over screen is stored, inactive etc
	// End For GameOver screen

	// for WinScreen
	public bool IsWinScreen;				// check if the Win screen is displayed, active etc
	public bool HasWinScreen;				// check if the win screen is displayed, active etc
	public bool IsHideWinScreen;			// check if the Win Screen is stored, inactive etc
	// end for WinScreen 
	private float TopMargeMenu;				// top marge of the displayed menu
	private Vector3 velocity = Vector3.zero;// velocity of the menu
	
	private Vector3 PreviousCamPos;			// used to check

	public float DelayGameOverScreen;		// time after which the Game Over screen is displayed
	// for delayer
	private float DelayerDisable;			// how much time to wait
	private float DelayerDisableTimer;		// Current that will decrease to zero
	
	// For pause menu
	private GameObject Pause;				// pause
	private GameObject Menu;				// menu shadow
							
	// FOR INFINITE LEVEL ON GATES
	public bool IsInfiniteLevel;			// do I have infinite level
	
	// STATIC
	public static float PreviousPipeY;		// previous pipe y register for eggs
	
	// AUDIO
	private AudioClip AudioClip_Click;
	private AudioSource AudioSource;

	// obtain data for the current loop
	private LoopGeneral LoopGeneral;

	// GOOGLE PLAY
	public string LeaderBoardName;
	private GooglePlay_Leaderboards GooglePlay_Leaderboards;
	private GooglePlay_Achievements GooglePlay_Achievements;
	
	// ADMOB
	private AdMob AdMob;
	private bool ShowAdMob = true;

	void Start () {

		// if I don't have the GeneralLoop active in this scene, star it to inherit needed variable and to setup playable music during game
		if (GameObject.Find("GeneralLoop") == null){
			print ("GeneralLoop Not Found! So it will be created");
			GameObject GO;
			GO = Instantiate (Resources.Load("Prefabs/GeneralLoop")) as GameObject;
			GO.name = "GeneralLoop";
		}

		// Add the component Transisition to the GameLogic object
		T = gameObject.AddComponent("Transitions") as Transitions;
		// link the Chrono to this script
		ChronoData = GameObject.Find("Timer").GetComponent("Chrono") as Chrono;
		// link the Function general
		Func = gameObject.AddComponent("FunctionsGenerals") as FunctionsGenerals;

		// Scene names of gameplay levels must be plain integers; int.Parse throws on any other
		// name, so this script only works in numbered scenes.
		CurrentLevel = int.Parse(Application.loadedLevelName);
		NextLevel = CurrentLevel + 1; 

		// count up the total of baby I have to save (That's better to avoid searching again!)
		TotalBabies = GameObject.FindGameObjectsWithTag("baby").Length;

		T.TransitionIn (1f);

		// obtain data for the current loop
		LoopGeneral = GameObject.Find("GeneralLoop").GetComponent("LoopGeneral") as LoopGeneral;



		// GOOGLE PLAY

		// link the Google Play Class
		GooglePlay_Leaderboards = GameObject.Find("GeneralLoop").GetComponent<GooglePlay_Leaderboards>();

		// the player didn't input his own LeaderboardName
		if (LeaderBoardName == string.Empty){
			// An unset name falls back to the scene number, so each level gets its own leaderboard
			// key.
			LeaderBoardName = Application.loadedLevelName;
		}
		// build the GP Id
		LeaderBoardName = GooglePlay_Leaderboards.ReturnGP_Id(LeaderBoardName);

		// link the Google Play Achievements
		GooglePlay_Achievements = GameObject.Find("GeneralLoop").GetComponent<GooglePlay_Achievements>();


		// ADMOB
		AdMob = GameObject.Find("GeneralLoop").GetComponent<AdMob>();

		// check with the adOnWin %age
			int AdPercentage = Random.Range (0,100);
			// Levels above 1000 read entry 0, so AdOnWinPerCentageChange must hold at least as
			// many entries as the highest ordinary level number plus one, or this index throws.
			int IsAdMobLevel = int.Parse(Application.loadedLevelName);
			// levels above 1000 use the first entry
			if (IsAdMobLevel > 1000){
				IsAdMobLevel = 0;
			}
			// Random.Range(0,100) yields 0..99, so a value of 30 gives 30 chances in 100, 0 none
			// and 100 always preloads an ad.
			if (AdPercentage < LoopGeneral.AdOnWinPerCentageChange[IsAdMobLevel]){
				ShowAdMob = true;
				AdMob.PreloadInterstitialAd("End Of Level");
			}else{
				ShowAdMob = false;
			}

		// set my screen assets
		StartScreen = GameObject.FindGameObjectWithTag("IntroLevelScreen");
		// Runs before the screens are scaled to zero; it only writes text and sprites, so the
		// order does not hide anything it fills.
		DataStartScreen ();
		
		GameOverScreen = GameObject.FindGameObjectWithTag("LostLevelScreen");		
		WinScreen = GameObject.FindGameObjectWithTag("WinLevelScreen");

		// reset by default their scale to nothing, so to be invisible to them, then use the right function to scale them up
		StartScreen.transform.localScale = new Vector3(0,0,0);
		GameOverScreen.transform.localScale = new Vector3(0,0,0);
		WinScreen.transform.localScale = new Vector3(0,0,0);

		HideShowTimer (false);
		HideShowBabiesCounter (false);
		PreviousCamPos = new Vector3 (0,0,0);
		DelayerDisable = 2f;

		// pause
		Pause = GameObject.Find ("Pause");
		Pause.SetActive (false);

		// menu shadow
		Menu = GameObject.Find ("Menu");
		Menu.SetActive (false);

		// audio
		AudioSource = gameObject.AddComponent<AudioSource>();
		AudioClip_Click = Resources.Load("Sounds/clickmenu")as AudioClip;

		// split elements of lvldescripiton
		Msg = LoopGeneral.Return_LevelDescription().Split('|');
		// The description must contain at least one '|'; with no separator Msg has one element and
		// Msg[1] throws.
		StartScreen.transform.FindChild("msg-1").GetComponent<TextMesh>().text = Msg[0];
		StartScreen.transform.FindChild("msg-2").GetComponent<TextMesh>().text = Msg[1];


	}
	
	void Update () {

		// if I can Display the start screen
		HideShowStartScreen (IsShowStartScreen);

		// if I can display the Gameover screen after a delay
		if (Time.time > DelayGameOverScreen && DelayGameOverScreen != 0){
			IsGameOverScreen = true;
		}

		// BE CAREFULL : animate here the menu

		HideShowGameOverScreen (IsGameOverScreen);
		HideShowWinScreen (IsWinScreen);

		// if mouse 
		if(Input.GetMouseButtonDown(0)) {
			// a ray to check if I hit a start screen
			int layerMask = 1 << LayerMask.NameToLayer("UI");
			
			// A zero direction makes this a point test under the touch, limited to colliders on
			// the UI layer.
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero, Mathf.Infinity, layerMask);
			if(hit.collider != null) {
				
				// touched the start button
				if (hit.collider.gameObject.transform.name == "start"){
					ChronoData.TimerOn = true;
					HideShowTimer(true);
					HideShowBabiesCounter(true);
					IsShowStartScreen = false;
					FunctionsGenerals.AddPlayedLevels();
					FunctionsGenerals.PlaySoundFx(AudioSource, AudioClip_Click, 1 , Random.Range(1f, 1.3f), false);
				}

				// touched the quit button (GameOver , WinScreen)
				if (hit.collider.gameObject.transform.name == "quit"){
					// timeScale is restored because a pause may have set it to zero, which would
					// stall the transition.
					Time.timeScale = 1;
					FunctionsGenerals.PlaySoundFx(AudioSource, AudioClip_Click, 1 , Random.Range(1f, 1.3f), false);
					StartCoroutine(T.LoadLevel ("start-screen", 1,false));
				}

				// touched the restart button (GameOver , WinScreen)
				if (hit.collider.gameObject.transform.name == "restart"){
					Time.timeScale = 1;
					FunctionsGenerals.PlaySoundFx(AudioSource, AudioClip_Click, 1 , Random.Range(1f, 1.3f), false);
					StartCoroutine(T.LoadLevel (Application.loadedLevelName, 1,false));
				}

				// touched the next-lvl button (WinScreen)
				if (hit.collider.gameObject.transform.name == "next-lvl"){
					FunctionsGenerals.PlaySoundFx(AudioSource, AudioClip_Click, 1 , Random.Range(1f, 1.3f), false);
					StartCoroutine(T.LoadLevel (NextLevel.ToString(), 3,false));
				}

			}
		}
		// Stored after the show check so next frame can tell whether the camera is still moving.
		PreviousCamPos = Camera.main.transform.position;

		// if I need to disable the start screen 
		if (IsHideStartScreen){
			DelayerDisableTimer -= Time.deltaTime;
			// The start screen is deactivated only after DelayerDisable seconds, leaving time for
			// it to be moved away first.
			if (DelayerDisableTimer < 0){
				StartScreen.SetActive(false);
			}
		}
		
	}

	// make the score by ratio FoundBabies/TotalBabies
	void CalculScore(){
		float Ratio;
		int Score = ChronoData.ScoreTime ();

		// I have some babies and found some
		if (FoundBabies > 0 && TotalBabies > 0){
			Ratio = (float)FoundBabies / TotalBabies;
		}else if (TotalBabies == 0){	// I didn't have any babies
			Ratio = 1;
		}else{							// either I didn't wait for babies or End of the game (time out !)
			Ratio = 0;
		}

		// STARS
		// 100%
		if (Ratio == 1){
			PlayerPrefs.SetInt ("CurrentStarsLevel-" + CurrentLevel.ToString(), 3);
			
		}else if (Ratio > 0.5f){		// 50% - 90%
				PlayerPrefs.SetInt ("CurrentStarsLevel-" + CurrentLevel.ToString(), 2);
		}else{							// Under 50%
				PlayerPrefs.SetInt ("CurrentStarsLevel-" + CurrentLevel.ToString(), 1);
		}

		// check if the current stars within the level is stronger than the stars stored in the level progress, then store it
		if (PlayerPrefs.GetInt ("CurrentStarsLevel-" + CurrentLevel.ToString()) > PlayerPrefs.GetInt ("StarsLevel-" + CurrentLevel.ToString())){
			PlayerPrefs.SetInt ("StarsLevel-" + CurrentLevel.ToString(), PlayerPrefs.GetInt ("CurrentStarsLevel-" + CurrentLevel.ToString()));
		}


		// TIME
		// if TimeLevel is blank ie: the first time I pass this level, then store and display it
		if (PlayerPrefs.GetInt("TimeLevel-" + CurrentLevel.ToString()) == 0){
			PlayerPrefs.SetInt("TimeLevel-" + CurrentLevel.ToString(), Score);
		}
		// check the current progress
		PlayerPrefs.SetInt("CurrentTimeLevel-" + CurrentLevel.ToString(), Score);
		// Lower time is better, so the best time is replaced only by a smaller one.
		if (PlayerPrefs.GetInt("CurrentTimeLevel-" + CurrentLevel.ToString()) < PlayerPrefs.GetInt("TimeLevel-" + CurrentLevel.ToString())){
			PlayerPrefs.SetInt ("TimeLevel-" + CurrentLevel.ToString(), PlayerPrefs.GetInt ("CurrentTimeLevel-" + CurrentLevel.ToString()));
		}

		// GOOGLE PLAY 
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			// INTERNE TIMER
			string[] tmpTimer = ChronoData.TimerResult.Split(':');
			int MinutesTime = int.Parse(tmpTimer[0]);
			int SecondsTime = int.Parse(tmpTimer[1]);
			int CentsTime = int.Parse(tmpTimer[2]);
			// TimerResult is "m:s:c" with c in hundredths; 1:05:42 gives (65*1000)+(42*10) = 65420
			// milliseconds.
			CentsTime = ((((SecondsTime) + (MinutesTime*60)) * 1000) + (CentsTime*10));
			// leaderboards	time of the level
				if (LeaderBoardName != string.Empty){
					SA_Singleton<GooglePlayManager>.instance.submitScoreById(LeaderBoardName, CentsTime);
				}
			// leaderboards	"games won"
				string GP_IdGWon = GooglePlay_Leaderboards.ReturnGP_Id("games_won");
				int tmpScore = 0;
				
				// If the board is not loaded the count restarts from zero, so the submitted total
				// can be lower than the real one.
				GPLeaderBoard LD = SA_Singleton<GooglePlayManager>.instance.GetLeaderBoard(GP_IdGWon);
				if(LD != null) {
					tmpScore = (int) LD.GetCurrentPlayerScore(GPBoardTimeSpan.ALL_TIME, GPCollectionType.GLOBAL).score;
				}
			tmpScore++;
				// push the score to the Leaderboards
				SA_Singleton<GooglePlayManager>.instance.submitScoreById(GP_IdGWon, tmpScore);

			// leaderboards	"saved birdies"
				if (FoundBabies > 0){
					// obtain the saved birdies and add the ones found
					string GP_IdBird = GooglePlay_Leaderboards.ReturnGP_Id("saved_birdies");
					int BirdiesScore = 0;
					
					GPLeaderBoard LDBirdies = SA_Singleton<GooglePlayManager>.instance.GetLeaderBoard(GP_IdBird);
					if(LDBirdies != null) {
						BirdiesScore = (int) LDBirdies.GetCurrentPlayerScore(GPBoardTimeSpan.ALL_TIME, GPCollectionType.GLOBAL).score;
					}
					BirdiesScore += FoundBabies;
					// push the score to the Leaderboards
					SA_Singleton<GooglePlayManager>.instance.submitScoreById(GP_IdBird, BirdiesScore);
					
					// ACHIEVEMENTS
					GooglePlay_Achievements.Check_Achievement_Birdies(BirdiesScore);
				}
				// link with achievement system
				GooglePlay_Achievements.Check_Achievement_Stage(CurrentLevel);
				GooglePlay_Achievements.Check_Achievement_3Stars();

		}

	}

	// when a baby is caught, check if we saved all the babies so then activate the collision with the finish to end this level
	public void ActivateFinish (){

		// obtain and activate the finish
		GameObject Finish = GameObject.FindGameObjectWithTag("Finish");
		// Making the finish a trigger lets the player pass through it to end the level.
		Finish.transform.collider2D.isTrigger = true;

		// check this progress
		if (PlayerPrefs.GetInt("HigherLevel") < NextLevel){
			PlayerPrefs.SetInt("HigherLevel",NextLevel);
		}
		// add a counter for wonlevels
		FunctionsGenerals.AddWonLevels();
			CalculScore();
		}

		
	// WARNING - AVOID CALCULATING CONSTANTLY SHOW AND HIDE STUFF !, PRE CALCUL WITH A VARIABLE !
	public void HideShowStartScreen(bool Show){

		// here I have both Startscreen and maintain its position for the next menu to be displayed
		if (StartScreen != false){

			// if I need to show this menu
			if (Show){
				// The screen only opens once the camera has moved less than 0.1 units since the
				// last frame, so it does not appear mid-scroll.
				if ((Vector3.Distance(Camera.main.transform.position, PreviousCamPos) < 0.1f) && HasStartScreen == false){
					// STOP CHRONO
					ChronoData.TimerOn = false;
					HideShowTimer(false);
					HideShowBabiesCounter(false);
					
					HasStartScreen = true;
					// start show fx
					MenuShowFX(StartScreen);
					// Grrr hide the pauze ;D
					Pause.SetActive (false);
				Menu.SetActive (false);
				
				// Parenting to the camera keeps the screen in view while the camera moves.
				StartScreen.transform.parent = Camera.main.transform;
				
				}
				// follow the camera
				StartScreen.transform.position = new Vector3(Camera.main.transform.position.x,Camera.main.transform.position.y,StartScreen.transform.position.z); 
				

			}else if (!Show){
				// if not displayed, put the Startscreen at its point, so when next displayed, it starts from there
				HasStartScreen = false;
				
				// IsHideStartScreen is never reset here, so the hide step happens once per scene
				// load.
				if (IsHideStartScreen == false){
					MenuHideFX(StartScreen);
					IsHideStartScreen = true;
					DelayerDisableTimer = DelayerDisable;
					Pause.SetActive (true);
				Menu.SetActive (true);
				
				// un-link from the camera
				StartScreen.transform.parent = null;
				}
			}
		}
	}


	// show or hide the Game Over screen
	// verifiy also if ShowAdMob
	public void HideShowGameOverScreen(bool Show){

		// if I need to show this menu
		if (Show){
			// HasGameOverScreen guards the ad, the chrono stop and scoring so they happen once,
			// though this runs every frame.
			if (HasGameOverScreen == false){
				if (ShowAdMob == true){
					AdMob.Show_AdMob_Interstisials();
				}
				GameOverScreen.SetActive (true);
				// STOP CHRONO
				ChronoData.TimerOn = false;
				HideShowTimer(false);
				HideShowBabiesCounter(false);
				
				HasGameOverScreen = true;
				if (IsInfiniteLevel == true){
					// Must run before MenuShowFX so the score text is filled when the screen
					// appears.
					DataInfiniteLevel();
				}
				// start show fx
				MenuShowFX(GameOverScreen);
				// Grrr hide the pauze ;D
				Pause.SetActive (false);
				Menu.SetActive (false);
			}

			// to move smoothly
			GameOverScreen.transform.position = Vector3.SmoothDamp(GameOverScreen.transform.position, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y + TopMargeMenu, GameOverScreen.transform.position.z), ref velocity, 0.1f); 

		}else if(!Show){
			GameOverScreen.SetActive (false);
			HasGameOverScreen = false;
			if (IsHideGameOverScreen == false){
				IsHideGameOverScreen = true;
			}
		}
	}


	// show or hide the Win screen
	// verifiy also if ShowAdMobAtEnd
	public void HideShowWinScreen(bool Show){
		
		// if I need to show this menu
		if (Show){
			if (HasWinScreen == false){
				if (ShowAdMob == true){
					AdMob.Show_AdMob_Interstisials();
				}
				WinScreen.SetActive (true);
				
				// STOP CHRONO
				ChronoData.TimerOn = false;
				HideShowTimer(false);
				HideShowBabiesCounter(false);
				
				HasWinScreen = true;
				// DataWinScreen reads the PlayerPrefs keys written by CalculScore, so CalculScore
				// must have run before the win screen opens.
				DataWinScreen();
				// start show fx
				MenuShowFX(WinScreen);
				// Grrr hide the pauze ;D
				Pause.SetActive (false);
				Menu.SetActive (false);
			}
			
			// to move smoothly
			WinScreen.transform.position = Vector3.SmoothDamp(WinScreen.transform.position, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y + TopMargeMenu, WinScreen.transform.position.z), ref velocity, 0.1f); 
			
		}else if(!Show){
			WinScreen.SetActive(false);
			HasWinScreen = false;
			if (IsHideWinScreen == false){
				IsHideWinScreen = true;
			}
		}
	}

	// fill the start screen
	public void DataStartScreen(){
		// for displaying "No Time"
		string Time = "None";

		// For the infinite level
		if (IsInfiniteLevel == true){
			StartScreen.transform.FindChild("BestScore").GetComponent<TextMesh>().text = PlayerPrefs.GetInt("GatesLevel-" + CurrentLevel.ToString()).ToString();

		}else if (IsInfiniteLevel == false){
			// stars treatment first
			StartScreen.transform.FindChild("title").GetComponent<TextMesh>().text = "Stage " + CurrentLevel.ToString();
			
			// recover the proper stars stored in playerprefs
			StartScreen.transform.FindChild("stars").GetComponent<SpriteRenderer>().sprite = Stars[PlayerPrefs.GetInt("StarsLevel-" + CurrentLevel.ToString())];
			
			// Now the Time is recovered into playerpref, time is in MS and converted to the right time String in Time
			Time = Func.Time2Screen(PlayerPrefs.GetInt("TimeLevel-" + CurrentLevel.ToString()));
			StartScreen.transform.FindChild("time").GetComponent<TextMesh>().text = Time;

		}

		print ("Start LeaderBoardName " + LeaderBoardName);

	}

	// fill the win screen
	public void DataWinScreen(){
		// stars and time of the current play
		WinScreen.transform.FindChild("title").GetComponent<TextMesh>().text = "Stage " + CurrentLevel.ToString();
		WinScreen.transform.FindChild("current-stars").GetComponent<SpriteRenderer>().sprite = Stars[PlayerPrefs.GetInt("CurrentStarsLevel-" + CurrentLevel.ToString())];
		WinScreen.transform.FindChild("current-time").GetComponent<TextMesh>().text = Func.Time2Screen(PlayerPrefs.GetInt("CurrentTimeLevel-" + CurrentLevel.ToString()));

		// stars and the time storeded for the level
		WinScreen.transform.FindChild("stars").GetComponent<SpriteRenderer>().sprite = Stars[PlayerPrefs.GetInt("StarsLevel-" + CurrentLevel.ToString())];
		WinScreen.transform.FindChild("time").GetComponent<TextMesh>().text = Func.Time2Screen(PlayerPrefs.GetInt("TimeLevel-" + CurrentLevel.ToString()));

	}

	// for the infinite level
	public void DataInfiniteLevel(){
		// obtain score and displays it
		int IGatesScore = GameObject.Find("GatesCounter").GetComponent<GatesCounter>().Score;
		GameOverScreen.transform.FindChild("Score").GetComponent<TextMesh>().text = IGatesScore.ToString();
		
		// if It's the first time I play
		if (PlayerPrefs.GetInt("GatesLevel-" + CurrentLevel.ToString()) == 0){
			PlayerPrefs.SetInt ("GatesLevel-" + CurrentLevel.ToString() , IGatesScore);
			//Leaderboard : fist time to play
			if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED && LeaderBoardName != string.Empty){
				SA_Singleton<GooglePlayManager>.instance.submitScoreById(LeaderBoardName, IGatesScore);
			}
		}
		PlayerPrefs.SetInt ("CurrentGatesLevel-" + CurrentLevel.ToString() , IGatesScore);
		// if the current play is better then the older then replace it!
		if (PlayerPrefs.GetInt("CurrentGatesLevel-" + CurrentLevel.ToString()) > PlayerPrefs.GetInt("GatesLevel-" + CurrentLevel.ToString())){
			PlayerPrefs.SetInt ("GatesLevel-" + CurrentLevel.ToString() , PlayerPrefs.GetInt("CurrentGatesLevel-" + CurrentLevel.ToString()));
			// leaderboards
			if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED && IGatesScore > 1 && LeaderBoardName != string.Empty){
				SA_Singleton<GooglePlayManager>.instance.submitScoreById(LeaderBoardName, IGatesScore);
			}
		}
		// display
		GameOverScreen.transform.FindChild("BestScore").GetComponent<TextMesh>().text = PlayerPrefs.GetInt("GatesLevel-" + CurrentLevel.ToString()).ToString();
		
		// hide the gates counter, leave my Game Over Screen
		HideShowGatesCounter(false);
		
	}

	// show a menu by scaling it up
	public void MenuShowFX(GameObject Stuff){
		Stuff.transform.localScale = new Vector3(1f,1f,1f);
	}

	// hide a menu by moving it away
	public void MenuHideFX(GameObject Stuff){
		// Hiding moves the menu far off screen instead of deactivating it, so it keeps its state
		// until disabled.
		Stuff.transform.position = new Vector3(4000,4000,Stuff.transform.position.z);
	}

	// public methods for the Chrono
	public void HideShowTimer(bool Show){
		GameObject.Find("Timer").transform.renderer.enabled = Show;
		GameObject.Find("TimerShadow").transform.renderer.enabled = Show;
	}

	public void HideShowBabiesCounter(bool Show){
		GameObject.Find("BabiesCounter").transform.renderer.enabled = Show;
		GameObject.Find("BabiesCounterShadow").transform.renderer.enabled = Show;
		GameObject.Find("BabyLogo").transform.renderer.enabled = Show;
	}
	// public methods for the Chrono infinite level
	public void HideShowGatesCounter(bool Show){
		GameObject.Find("GatesCounter").transform.renderer.enabled = Show;
		GameObject.Find("GatesShadow").transform.renderer.enabled = Show;
	}

}
