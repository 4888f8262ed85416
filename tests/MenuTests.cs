// Jobs 1 to 8 and 20 to 24 of shared/jobs.md: the splash, the menus, the options and the services behind them.
using UnityEngine;
using Xunit;

public class MenuTests {

	static float Fade () {
		return Game.Get<iTween>("iTween Camera Fade").Opacity;
	}

	[Fact]
	public void SplashGoesToTheStartScreenAfter300StepsOrAtOnceOnATap () {
		Game.Open("splash");
		Game.Do("wait 5.5");
		Assert.Equal("splash", Application.loadedLevelName);
		Game.Do("wait 1.6");
		Assert.Equal("start-screen", Application.loadedLevelName);

		Game.Open("splash");
		Game.Do("tap SplashScreen", "wait 0.5");
		Assert.True(Fade() > 0.3f);
		Game.Do("wait 0.6");
		Assert.Equal("start-screen", Application.loadedLevelName);
	}

	[Fact]
	public void MenuButtonsClickSendTheirEventFadeAndLoadTheirScene () {
		Game.Menu();
		Game.Do("tap play");
		Assert.True(Game.Get<AudioSource>("play").isPlaying);
		Assert.Contains("event Button / Pressed / Play", Game.Printed);
		Game.Do("wait 0.5");
		Assert.True(Fade() > 0.3f);
		Assert.True(GameObject.Find("play").transform.localScale.x > 1);
		Game.Do("wait 0.6");
		Assert.Equal("levels", Application.loadedLevelName);

		Game.Do("wait 1", "tap Back", "wait 1.1");
		Assert.Contains("event Button / Press / back", Game.Printed);
		Assert.Equal("start-screen", Application.loadedLevelName);
		Game.Do("tap more-games");
		Assert.Contains("Open url: http://games.example/more", Game.Printed);

		Game.Do("tap unlock", "tap unlock");
		Assert.Equal(2, PlayerPrefs.GetInt("HigherLevel"));
		Assert.Equal("2", Game.Text("unlock"));

		Game.Open("1");
		GameObject Before = GameObject.Find("Player");
		Game.Do("wait 1", "tap replay", "wait 1.1");
		Assert.Equal("1", Application.loadedLevelName);
		Assert.False(Before);
		Assert.True(GameObject.Find("Player"));
	}
}
