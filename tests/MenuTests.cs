// The splash, the menus, the options and the services behind them.
using UnityEngine;
using Xunit;

public class MenuTests {

	/// <summary>
	/// Reads the opacity of the camera fade, which the tests use to see that a scene change has
	/// begun before the new scene is loaded.
	/// </summary>
	static float Fade () {
		return Game.Get<iTween>("iTween Camera Fade").Opacity;
	}

	[Fact]
	public void SplashGoesToTheStartScreenAfter300StepsOrAtOnceOnATap () {
		Game.Open("splash");
		// The splash must still be showing after 5.5 seconds and gone by 7.1 seconds, so the
		// switch falls between these two waits.
		Game.Do("wait 5.5");
		Assert.Equal("splash", Application.loadedLevelName);
		Game.Do("wait 1.6");
		Assert.Equal("start-screen", Application.loadedLevelName);

		// a wait that is no number lists the commands, and the next one runs
		Game.Open("splash");
		// A wait with a bad argument makes the runner print its usage line instead of stopping, so
		// the tap after it still runs. Half a second later the fade is past 0.3, but the scene
		// only changes after a further 0.6 seconds.
		Game.Do("wait abc", "tap SplashScreen", "wait 0.5");
		Assert.Contains("(tap, tap NAME, wait SECONDS, back, show)", Game.Printed);
		Assert.True(Fade() > 0.3f);
		Game.Do("wait 0.6");
		Assert.Equal("start-screen", Application.loadedLevelName);
	}

	[Fact]
	public void MenuButtonsClickSendTheirEventFadeAndLoadTheirScene () {
		Game.Menu();
		Game.Do("tap play");
		// With sound at its default, the tap starts the button's own audio source at once, before
		// any fade.
		Assert.True(Game.Get<AudioSource>("play").isPlaying);
		Assert.Contains("event Button / Pressed / Play", Game.Printed);
		Game.Do("wait 0.5");
		Assert.True(Fade() > 0.3f);
		// Half a second after the tap the button has grown past unit scale while the fade runs.
		Assert.True(GameObject.Find("play").transform.localScale.x > 1);
		Game.Do("wait 0.6");
		Assert.Equal("levels", Application.loadedLevelName);

		// The first wait lets the levels scene settle before Back is tapped. Back sends an event
		// worded differently from Play's: Press rather than Pressed, with a lowercase name.
		Game.Do("wait 1", "tap Back", "wait 1.1");
		Assert.Contains("event Button / Press / back", Game.Printed);
		Assert.Equal("start-screen", Application.loadedLevelName);
		Game.Do("tap more-games");
		Assert.Contains("Open url: http://games.example/more", Game.Printed);

		// Two taps leave HigherLevel at 2, and the unlock button's label shows the stored value.
		Game.Do("tap unlock", "tap unlock");
		Assert.Equal(2, PlayerPrefs.GetInt("HigherLevel"));
		Assert.Equal("2", Game.Text("unlock"));

		Game.Open("1");
		// Keeps the old player so the test can check that replay removes it. A destroyed Unity
		// object compares as false, which Assert.False relies on.
		GameObject Before = GameObject.Find("Player");
		Game.Do("wait 1", "tap replay", "wait 1.1");
		Assert.Equal("1", Application.loadedLevelName);
		Assert.False(Before);
		Assert.True(GameObject.Find("Player"));
	}

	[Fact]
	public void TheSoundToggleFlipsWithItsSpriteAndMutesTheEffects () {
		Game.Menu();
		Game.Do("tap sound");
		// In SoundOnOff, 1 means muted and 0 means sound on.
		Assert.Equal(1, PlayerPrefs.GetInt("SoundOnOff"));
		Assert.Equal("sound-off", Game.Sprite("sound"));
		Assert.Contains("event Button / Options / Sound OFF", Game.Printed);
		// This tap sends only the OFF event, so a toggle that also sent ON would fail here.
		Assert.DoesNotContain("Sound ON", Game.Printed);
		Game.Do("tap play");
		Assert.False(Game.Get<AudioSource>("play").isPlaying);

		// Play leaves the menu, so the test must come back from the levels scene before it can tap
		// the toggle again.
		Game.Do("wait 1.1", "tap Back", "wait 1.1", "tap sound");
		Assert.Equal(0, PlayerPrefs.GetInt("SoundOnOff"));
		Assert.Equal("sound-on", Game.Sprite("sound"));
		Assert.Contains("event Button / Options / Sound ON", Game.Printed);
		Game.Do("tap play");
		Assert.True(Game.Get<AudioSource>("play").isPlaying);
	}

	[Fact]
	public void EachSceneHasItsMusicWhichTheToggleMutes () {
		Game.Menu();
		// The same AudioSource reference is checked after the credits and after level 1 loads, so
		// the emitter survives scene loads.
		AudioSource Music = Game.Get<AudioSource>("Music Emitter");
		Assert.Equal("music-menus", Music.clip.name);
		Assert.Equal(0.2f, Music.volume);
		Assert.True(Music.isPlaying);

		// Half a second is enough for muting to stop playback and drop the volume to zero.
		// Unmuting brings the volume back to 0.2.
		Game.Do("tap music", "wait 0.5");
		Assert.Equal("music-off", Game.Sprite("music"));
		Assert.False(Music.isPlaying);
		Assert.Equal(0f, Music.volume);
		Game.Do("tap music", "wait 0.5");
		Assert.True(Music.isPlaying);
		Assert.Equal(0.2f, Music.volume);

		// The credits silence the menu music. Coming back restores the menu clip at 0.2.
		Game.Do("tap credits", "wait 2");
		Assert.False(Music.isPlaying);
		Game.Do("wait 6", "tap back", "wait 2");
		Assert.Equal("music-menus", Music.clip.name);
		Assert.Equal(0.2f, Music.volume);
		Assert.True(Music.isPlaying);
		// Loading a level swaps the clip on this same emitter.
		Host.LoadScene("1");
		Assert.Equal("music-levels", Music.clip.name);
		Assert.True(Music.isPlaying);
	}

	[Fact]
	public void TheBackKeyQuits () {
		Game.Menu();
		// On the start screen, the back key asks the host to quit.
		Game.Do("back");
		Assert.True(Host.Quit);
	}

	[Fact]
	public void TheFpsCounterShowsWhenOnInItsColourAndGoesWhenOff () {
		Game.Menu();
		// The fps choice is made on the menu and read when level 1 loads.
		Game.Do("tap fps");
		Assert.Equal("fps-on", Game.Sprite("fps"));
		Host.LoadScene("1");
		Game.Do("wait 0.5");
		TextMesh Counter = Game.Get<TextMesh>("FPS");
		// Each frame length sets the reading: 1/64 second gives 64 FPS in green, 1/16 gives
		// yellow, and 1/4 gives 4 FPS in red.
		Host.Frame(1 / 64f);
		Assert.Equal("64 FPS", Counter.text);
		Assert.Equal(Color.green, Counter.color);
		Host.Frame(1 / 16f);
		Assert.Equal(Color.yellow, Counter.color);
		Host.Frame(1 / 4f);
		Assert.Equal("4 FPS", Counter.text);
		Assert.Equal(Color.red, Counter.color);

		// Writing the pref directly, without the menu, is enough to keep the counter from
		// appearing on the next load.
		PlayerPrefs.SetInt("FPSOnOff", 0);
		Host.LoadScene("1");
		Game.Do("wait 0.1");
		Assert.Null(GameObject.Find("FPS"));
	}

	[Fact]
	public void LowQualityDropsTheTrailAndTheFeathers () {
		Game.Menu();
		Game.Do("tap low-quality");
		Assert.Equal("low-quality-on", Game.Sprite("low-quality"));
		Host.LoadScene("1");
		// Three seconds lets the level intro finish. Start and a first tap put the bird in flight,
		// and the feathers are looked for a tenth of a second later.
		Game.Do("wait 3", "tap start", "tap", "wait 0.1");
		// In low quality the player has no trail component and no feather clone exists.
		Assert.Null(Game.Get<TrailRenderer>("Player"));
		Assert.Null(GameObject.Find("Plume(Clone)"));

		PlayerPrefs.SetInt("LowQualityOnOff", 0);
		Host.LoadScene("1");
		Game.Do("wait 3", "tap start", "tap", "wait 0.1");
		Assert.NotNull(Game.Get<TrailRenderer>("Player"));
		Assert.NotNull(GameObject.Find("Plume(Clone)"));
	}

	[Fact]
	public void TheGridOpensReachedLevelsWithTheirBestAndLocksTheRest () {
		Game.Menu();
		Game.Do("tap play", "wait 1.1");
		// On a fresh save one level button is open and four are locked. With no best time, the
		// label reads No Time.
		Assert.Single(Game.All("Bouton(Clone)"));
		Assert.Equal(4, Game.All("Bouton_Off(Clone)").Length);
		Assert.Equal("No Time", Game.Text("timed"));
		// Tapping 2 while only one level is open leaves the levels scene loaded.
		Game.Do("tap 2", "wait 2.5");
		Assert.Equal("levels", Application.loadedLevelName);

		// HigherLevel 4 opens four buttons. Level 1's stored stars and time show on its button,
		// with 10542 read as 01:05:42.
		PlayerPrefs.SetInt("HigherLevel", 4);
		PlayerPrefs.SetInt("StarsLevel-1", 3);
		PlayerPrefs.SetInt("TimeLevel-1", 10542);
		Host.LoadScene("levels");
		Game.Do("wait 0.1");
		GameObject[] Open = Game.All("Bouton(Clone)");
		Assert.Equal(4, Open.Length);
		// The fourth open button sits below the third.
		Assert.True(Open[3].transform.position.y < Open[2].transform.position.y);
		Assert.Equal("stars-3", Open[0].transform.FindChild("stars").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("01:05:42", Open[0].transform.FindChild("timed").GetComponent<TextMesh>().text);
		Assert.Equal(10, GameObject.Find("Hand").transform.position.x);
		Game.Do("tap 2", "wait 2.1");
		Assert.Equal("2", Application.loadedLevelName);

		Host.LoadScene("levels");
		// Setting Reset on the grid clears progress within a frame, dropping HigherLevel to 0.
		Game.Get<LevelsGrid>("LevelsGrid").Reset = true;
		Game.Do("wait 0.1");
		Assert.Equal(0, PlayerPrefs.GetInt("HigherLevel"));
	}

	[Fact]
	public void TheRateButtonComesAfterFiveWinsAndOpensThePopup () {
		Game.Menu();
		// The rate button is absent until WonLevels reaches 5 and the start screen is reloaded.
		Assert.Null(GameObject.Find("rate"));
		PlayerPrefs.SetInt("WonLevels", 5);
		Host.LoadScene("start-screen");
		Game.Do("tap rate");
		Assert.Contains("Android: rate us popup Rate us: Do you like flapping? Tell us! (market://details?id=com.example.flap)", Game.Printed);
	}

	[Fact]
	public void AnalyticsTracksWithItsIdAndSendsAViewPerScene () {
		Game.Menu();
		// Tracking starts, and a view named after the scene is sent as soon as the menu opens.
		Assert.Contains("Analytics: tracking started", Game.Printed);
		Assert.Contains("Analytics UA-00000000-0: view start-screen", Game.Printed);
	}

	[Fact]
	public void TheCreditsScrollTheirLinesThenShowBackAndGo () {
		Game.Menu();
		Game.Do("tap credits", "wait 1.1");
		// The credits have six text lines, and the back button stays hidden while they scroll.
		Assert.Equal(6, Game.All("Text").Length);
		Assert.Null(GameObject.Find("back"));
		float Y = GameObject.Find("Credits").transform.position.y;
		Game.Do("wait 1");
		// The credits rise about two units in one second, compared to one decimal place.
		Assert.Equal(Y + 2, GameObject.Find("Credits").transform.position.y, 1);
		Game.Do("wait 4.5");
		// Back appears by 6.6 seconds after the credits open, and the credits object is gone 1.1
		// seconds after that without any tap.
		Assert.NotNull(GameObject.Find("back"));
		Game.Do("wait 1.1");
		Assert.Null(GameObject.Find("Credits"));
	}

	[Fact]
	public void BackgroundBirdsComeWithProgressAndFlapOnTaps () {
		Game.Menu();
		Assert.Null(GameObject.Find("FakePlayer(Clone)"));
		// With HigherLevel at 12 the start screen shows three fake birds. At the default progress
		// it shows none.
		PlayerPrefs.SetInt("HigherLevel", 12);
		Host.LoadScene("start-screen");
		Game.Do("wait 3");
		GameObject[] Birds = Game.All("FakePlayer(Clone)");
		Assert.Equal(3, Birds.Length);
		float[] Y = System.Array.ConvertAll(Birds, Bird => Bird.transform.position.y);
		// One tap on the logo lifts every bird more than half a unit within 0.2 seconds.
		Game.Do("tap Logo", "wait 0.2");
		for (int i = 0; i < Birds.Length; i++) {
			Assert.True(Birds[i].transform.position.y > Y[i] + 0.5f);
		}
		// a tap every half second for 30 seconds, and every bird stays between the walls and above the floor
		for (int t = 0; t < 60; t++) {
			Game.Do("tap Logo", "wait 0.5");
			foreach (GameObject Bird in Birds) {
				Assert.InRange(Bird.transform.position.x, -6f, 6f);
				Assert.True(Bird.transform.position.y > -4f);
			}
		}
	}

	[Fact]
	public void AFullCollectionRunsEveryFrameFreqFrames () {
		Game.Menu();
		// At least four full collections of the oldest generation must happen in one second of
		// menu time.
		int Before = System.GC.CollectionCount(System.GC.MaxGeneration);
		Game.Do("wait 1");
		Assert.True(System.GC.CollectionCount(System.GC.MaxGeneration) - Before >= 4);
	}
}
