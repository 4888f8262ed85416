// The rules the game rests on: time display, scoring, achievement bands, the mute rule, the chrono, the pool, speed and ad chance.
using UnityEngine;
using Xunit;

public class RuleTests {

	[Fact]
	public void AnAdChanceOfNGivesNInAHundred () {
		Game.Open("1");
		// One frame lets the level's loop component start before its fields are read.
		Host.Frame(0);
		int[] Chances = GameObject.Find("GeneralLoop").GetComponent<LoopGeneral>().AdOnWinPerCentageChange;
		Chances[1] = 0;
		// Only output printed after this point is searched, so interstitials loaded earlier don't
		// count.
		int From = Game.Printed.Length;
		// At a chance of 0, none of 300 reloads may load the interstitial. At 100, a single reload
		// must load it.
		for (int i = 0; i < 300; i++) {
			Host.LoadScene("1");
			Host.Frame(0);
		}
		Assert.DoesNotContain("interstitial interstitial-end-of-level loaded", Game.Printed.Substring(From));
		Chances[1] = 100;
		Host.LoadScene("1");
		Host.Frame(0);
		Assert.Contains("interstitial interstitial-end-of-level loaded", Game.Printed);
	}

	[Fact]
	public void TimesShowAsPairsOfDigitsOrNoTime () {
		Game.Open("1");
		FunctionsGenerals Func = new GameObject("Func").AddComponent<FunctionsGenerals>();
		// Times are packed as minutes × 10000 + seconds × 100 + hundredths, so 10542 reads
		// 01:05:42 and 5 reads 00:00:05. A value of 0 means no time is stored.
		Assert.Equal("No Time", Func.Time2Screen(0));
		Assert.Equal("00:00:05", Func.Time2Screen(5));
		Assert.Equal("01:05:42", Func.Time2Screen(10542));
		Assert.Equal("12:34:56", Func.Time2Screen(1234567));
	}

	[Fact]
	public void StarsFollowTheShareOfBabiesSavedAndTheBestStarsAndTimeAreKept () {
		Game.Open("1");
		Game.Do("wait 3");
		GameLogic Logic = Game.Get<GameLogic>("GameLogic");
		Chrono Clock = Game.Get<Chrono>("Timer");
		// Each row gives total babies, babies found and expected stars. Four of four gives 3,
		// three gives 2, two or none gives 1, and a level with no babies gives 3.
		int[,] Cases = { {4, 4, 3}, {4, 3, 2}, {4, 2, 1}, {4, 0, 1}, {0, 0, 3} };
		for (int i = 0; i < Cases.GetLength(0); i++) {
			Logic.TotalBabies = Cases[i, 0];
			Logic.FoundBabies = Cases[i, 1];
			Logic.ActivateFinish();
			Assert.Equal(Cases[i, 2], PlayerPrefs.GetInt("CurrentStarsLevel-1"));
		}
		// The best stars stay at 3 even though later finishes scored fewer.
		Assert.Equal(3, PlayerPrefs.GetInt("StarsLevel-1"));

		// The timer counts only while TimerOn is set. Two seconds store 200, and a further second
		// gives 300 as the current time while the best keeps the lower 200. After a reload, a 100
		// run replaces it.
		Clock.TimerOn = true;
		Host.Frame(2);
		Logic.ActivateFinish();
		Assert.Equal(200, PlayerPrefs.GetInt("TimeLevel-1"));
		Host.Frame(1);
		Logic.ActivateFinish();
		Assert.Equal(300, PlayerPrefs.GetInt("CurrentTimeLevel-1"));
		Assert.Equal(200, PlayerPrefs.GetInt("TimeLevel-1"));
		Host.LoadScene("1");
		Game.Do("wait 3");
		Game.Get<Chrono>("Timer").TimerOn = true;
		Host.Frame(1);
		Game.Get<GameLogic>("GameLogic").ActivateFinish();
		Assert.Equal(100, PlayerPrefs.GetInt("TimeLevel-1"));
	}

	// the achievement a check reports, or nothing
	static string Unlocked (System.Action Check) {
		// Only output printed during the check is searched.
		int From = Game.Printed.Length;
		Check();
		string Said = Game.Printed.Substring(From);
		int At = Said.IndexOf("achievement id-");
		// Skipping the 12 characters of "achievement " starts the result at the id, which runs up
		// to the next space.
		return At < 0 ? "" : Said.Substring(At + 12).Split(' ')[0];
	}

	[Fact]
	public void AchievementsFollowTheirBands () {
		Game.Open("1");
		Host.Frame(0);
		GooglePlay_Achievements Achievements = Game.Get<GooglePlay_Achievements>("GeneralLoop");
		// Each count reports the highest band it has reached: 19 still gives the 5 band, 449 the
		// 150 band, and 4 gives nothing.
		int[] Birdies = { 4, 5, 19, 20, 50, 150, 449, 450, 1000, 1999, 2000 };
		string[] Bands = { "", "5", "5", "20", "50", "150", "150", "450", "1000", "1000", "2000" };
		for (int i = 0; i < Birdies.Length; i++) {
			string Id = Bands[i] == "" ? "" : "id-achievement_" + Bands[i] + "_birdies_saved";
			Assert.Equal(Id, Unlocked(() => Achievements.Check_Achievement_Birdies(Birdies[i])));
		}
		// Stages 4 and 28 have achievements; stage 5 has none.
		Assert.Equal("id-achievement_stage_4_victory", Unlocked(() => Achievements.Check_Achievement_Stage(4)));
		Assert.Equal("id-achievement_final_stage_victory", Unlocked(() => Achievements.Check_Achievement_Stage(28)));
		Assert.Equal("", Unlocked(() => Achievements.Check_Achievement_Stage(5)));

		// Three stars on each of levels 1 to 5 earn the three-star achievement. With level 5 at
		// two stars it is no longer reported.
		for (int i = 1; i <= 5; i++) {
			PlayerPrefs.SetInt("CurrentStarsLevel-" + i, 3);
		}
		Assert.Equal("id-achievement_100_3_stars", Unlocked(Achievements.Check_Achievement_3Stars));
		PlayerPrefs.SetInt("CurrentStarsLevel-5", 2);
		Assert.Equal("", Unlocked(Achievements.Check_Achievement_3Stars));
	}

	[Fact]
	public void EffectsPlayOnlyWhileSoundOnOffIsZero () {
		Game.Open("1");
		AudioSource Source = new GameObject("Fx").AddComponent<AudioSource>();
		AudioClip Clip = new AudioClip();
		// With SoundOnOff at its default, the clip plays at the pitch passed in.
		FunctionsGenerals.PlaySoundFx(Source, Clip, 1, 1.2f, false);
		Assert.True(Source.isPlaying);
		Assert.Equal(1.2f, Source.pitch);
		PlayerPrefs.SetInt("SoundOnOff", 1);
		// Once SoundOnOff is 1, this call leaves the pitch at 1.2 rather than 2. After Stop, a
		// call with false leaves the source silent.
		FunctionsGenerals.PlaySoundFx(Source, Clip, 1, 2, true);
		Assert.True(Source.isPlaying);
		Assert.Equal(1.2f, Source.pitch);
		Source.Stop();
		FunctionsGenerals.PlaySoundFx(Source, Clip, 1, 2, false);
		Assert.False(Source.isPlaying);
	}

	[Fact]
	public void TheChronoCountsWhileOnAndGivesItsTimeInBothForms () {
		// Starts from a clean host so only the frames below drive the chrono.
		Host.Reset();
		GameObject Timer = new GameObject("Timer");
		Timer.AddComponent<TextMesh>();
		Chrono Clock = Timer.AddComponent<Chrono>();
		// The first and last frames pass with TimerOn false, so only 65.25 seconds count. That is
		// 1 minute, 5 seconds and 25 hundredths, which ScoreTime packs as 10525.
		Host.Frame(1);
		Clock.TimerOn = true;
		Host.Frame(65.25f);
		Clock.TimerOn = false;
		Host.Frame(1);
		Assert.Equal("01:05:25", Clock.TimerResult);
		Assert.Equal("01:05:25", Timer.GetComponent<TextMesh>().text);
		Assert.Equal(10525, Clock.ScoreTime());
	}

	[Fact]
	public void ThePoolHandsBackWhatWasDespawned () {
		Game.Open("1");
		Host.Frame(0);
		PoolManager Pool = Game.Get<PoolManager>("PoolManager");
		GameObject Feather = Game.Get<PlayerControls>("Player").Plume;
		// The first feather goes inactive within 3.2 seconds. The next Spawn hands that same
		// object back active, and a Spawn while it is in use makes a new one.
		GameObject First = Pool.Spawn(Feather);
		Game.Do("wait 3.2");
		Assert.False(First.activeSelf);
		Assert.Same(First, Pool.Spawn(Feather));
		Assert.True(First.activeSelf);
		Assert.NotSame(First, Pool.Spawn(Feather));
		// An explicit Despawn returns the object to the pool at once.
		Pool.Despawn(First);
		Assert.Same(First, Pool.Spawn(Feather));
	}

	// sideways moves of the bird over the first and the tenth fixed step after a flap
	static float[] Moves (bool ChangeDir) {
		Game.Open("1");
		Game.Do("wait 3");
		PlayerControls Bird = Game.Get<PlayerControls>("Player");
		// Graduated speed with a small acceleration makes the sideways move start small and grow
		// over the following steps.
		Bird.GraduateSpeed = true;
		Bird.AccelerationSpeed = 0.004f;
		Game.Do("tap start", "wait 0.5");
		if (ChangeDir) {
			// Turning before the flap checks that the build-up also happens in the other
			// direction.
			Bird.ChangeDir();
		}
		Game.Do("tap");
		float[] Result = new float[2];
		for (int i = 0; i < 10; i++) {
			float X = Bird.transform.position.x;
			Host.Frame(0.02f);
			// Slot 0 keeps the first step's move. Slot 1 is overwritten on each later step and
			// ends with the tenth.
			Result[i == 0 ? 0 : 1] = Mathf.Abs(Bird.transform.position.x - X);
		}
		return Result;
	}

	[Fact]
	public void GraduatedSpeedBuildsUpInBothDirections () {
		foreach (bool Turned in new bool[] { false, true }) {
			float[] Steps = Moves(Turned);
			// The first step must move less than 0.02 units and the tenth more than 0.025.
			Assert.True(Steps[0] < 0.02f);
			Assert.True(Steps[1] > 0.025f);
		}
	}
}
