using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// The jobs of shared/JOBS.md, run through the example's scenes and the stand-in's frame loop.
/// </summary>
public class GameTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so these resets run before every test.
	/// </summary>
	public GameTests () {
		Car.c1 = Car.c2 = Car.c3 = false;
		ADManager.banners.Clear ();
		ADManager.interstitials = 0;
	}

	/// <summary>Starts on level select and presses level n's button; gameplay is up 4 s later.</summary>
	static void Play (int n) {
		Engine.Start (Scenes.Build, "levelselection");
		// One frame gives the level-select script its Awake and Start before its handler is
		// called.
		Engine.Frame ();
		// The handler is found by name, so n outside the levelselection methods makes GetMethod
		// return null and Invoke throw.
		typeof (levelselection).GetMethod ("level" + n).Invoke (Scenes.levelSelect, null);
		// Round(4.1 / 0.02) gives 205 frames. The tests expect gameplay to load within them, with
		// frames left over for its scripts' Start.
		Engine.Run (4.1f);
	}

	static bool Shown (MonoBehaviour script, string field) {
		// GetField returns null for a name the script lacks, so a wrong field name throws here.
		return Scenes.Get (script, field).activeInHierarchy;
	}

	static void TyresIn () {
		// Uses the bay and tyres of the last built gameplay scene, so Play must come first.
		foreach (Collider tyre in Scenes.tyres)
			Scenes.bay.gameObject.SendMessage ("OnTriggerEnter", tyre);
	}

	[Fact]
	public void SplashLoadsTheMainMenuAfterNineSecondsOfRealTimeEvenWhenSlowed () {
		Engine.Start (Scenes.Build, "loading");
		// Start runs at full speed. The slowed scale afterwards shows the splash waits on
		// Time.realtime, which each Frame advances by 0.02 s whatever the scale: 0.02 + 8.9 = 8.92
		// s, then 9.12 s.
		Engine.Frame ();
		Time.timeScale = 0.01f;
		Engine.Run (8.9f);
		Assert.Equal ("loading", Application.loadedLevelName);
		Engine.Run (0.2f);
		Assert.Equal ("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectUnlocksEachLevelAfterTheOneBeforeIsFinished () {
		// Pass 0 saves the even levels and pass 1 the odd ones. Lock n+1 must be hidden exactly
		// when level n is saved.
		for (int finished = 0; finished <= 1; finished++) {
			Engine.Start (Scenes.Build, "levelselection");
			for (int n = 1; n <= 30; n++) {
				// Set true first, so the check below shows that opening level select resets every
				// flag.
				typeof (levelselection).GetField ("lvl" + n).SetValue (null, true);
				if (n % 2 == finished)
					PlayerPrefs.SetInt ("l" + n, 1);
			}
			Engine.Frame ();
			for (int n = 1; n <= 29; n++)
				Assert.Equal (n % 2 != finished, Shown (Scenes.levelSelect, "lock" + (n + 1)));
			for (int n = 1; n <= 30; n++)
				Assert.False ((bool)typeof (levelselection).GetField ("lvl" + n).GetValue (null));
			Assert.Contains ("Large", ADManager.banners);
		}
	}

	[Fact]
	public void ChoosingALevelShowsTheAdsOnceAndLoadsGameplayFourSecondsLater () {
		Engine.Start (Scenes.Build, "levelselection");
		Engine.Frame ();
		Scenes.levelSelect.level5 ();
		Assert.True (Scenes.levelSelect.loading.activeInHierarchy);
		Engine.Frame ();
		// The later check that this is still 1 shows the interstitial is not repeated each frame.
		Assert.Equal (1, ADManager.interstitials);
		Assert.Contains ("Large2", ADManager.banners);
		// 191 frames after the press is 3.82 s, short of the 4 s wait. Ten more frames reach 4.02
		// s.
		Engine.Run (3.8f);
		Assert.Equal (1, ADManager.interstitials);
		Assert.Equal ("levelselection", Application.loadedLevelName);
		Engine.Run (0.2f);
		Assert.Equal ("gameplay", Application.loadedLevelName);
		// The lvl flags are static, so this one is still readable after the load clears level
		// select.
		Assert.True (levelselection.lvl5);
	}

	[Fact]
	public void BackLoadsCarSelection () {
		Engine.Start (Scenes.Build, "levelselection");
		Engine.Frame ();
		Scenes.levelSelect.back ();
		Engine.Frame ();
		Assert.Equal ("carselection", Application.loadedLevelName);
	}

	[Fact]
	public void GameplayShowsOnlyTheChosenLevelAndCarAndHidesTheBanners () {
		Car.c2 = true;
		ADManager.banners.Add ("Small");
		Play (3);
		for (int n = 1; n <= 30; n++)
			Assert.Equal (n == 3, Shown (Scenes.game, "level" + n));
		Assert.True (Scenes.game.scene1.activeInHierarchy);
		Assert.False (Scenes.game.pcar1.activeInHierarchy);
		Assert.True (Scenes.game.pcar2.activeInHierarchy);
		Assert.False (Scenes.game.pcar3.activeInHierarchy);
		Assert.Empty (ADManager.banners);
	}

	[Fact]
	public void EachLevelGetsItsEnvironment () {
		for (int n = 1; n <= 30; n++) {
			Play (n);
			for (int other = 1; other <= 30; other++)
				Assert.Equal (n == other, Shown (Scenes.game, "level" + other));
			// For example, n = 15 expects scene2 and scene1meterial shown and scene1, scene3 and
			// scene4 hidden.
			string shown = n <= 10 ? "scene1" : n <= 17 ? "scene2 scene1meterial" : n <= 22 ? "scene2" : n <= 26 ? "scene3" : "scene4";
			foreach (string scene in new[] { "scene1", "scene2", "scene3", "scene4", "scene1meterial" })
				Assert.Equal (shown.Split (' ').Contains (scene), Shown (Scenes.game, scene));
		}
	}

	[Fact]
	public void TheLaterCarWinsAndNoneSetLeavesAllThree () {
		bool[][] choices = { new[] { true, true, true }, new[] { true, true, false }, new[] { true, false, false }, new[] { false, false, false } };
		// When several flags are set, the highest-numbered car is shown. With none set, all three
		// stay as built.
		string[] shown = { "pcar3", "pcar2", "pcar1", "pcar1 pcar2 pcar3" };
		for (int i = 0; i < choices.Length; i++) {
			Car.c1 = choices [i] [0];
			Car.c2 = choices [i] [1];
			Car.c3 = choices [i] [2];
			Play (1);
			foreach (string car in new[] { "pcar1", "pcar2", "pcar3" })
				Assert.Equal (shown [i].Split (' ').Contains (car), Shown (Scenes.game, car));
		}
	}

	[Fact]
	public void TouchingTheBoundaryFailsWithoutProgress () {
		Play (2);
		// A tyre touching gameplay's object must leave the scene alone. Only the collider tagged
		// "boundry" fails the level.
		Scenes.game.gameObject.SendMessage ("OnTriggerEnter", Scenes.tyres [0]);
		Engine.Frame ();
		Assert.Equal ("gameplay", Application.loadedLevelName);
		Scenes.game.gameObject.SendMessage ("OnTriggerEnter", Scenes.boundary);
		Engine.Frame ();
		Assert.Equal ("failcomplete", Application.loadedLevelName);
		Assert.Equal (0, PlayerPrefs.GetInt ("l2"));
	}

	[Fact]
	public void ParkSavesProgressAndUnlocksTheNextLevel () {
		Play (12);
		TyresIn ();
		Assert.True (Scenes.bay.loadimg.activeInHierarchy);
		// The button is expected between 3.4 and 3.6 s after the tyres entered.
		Engine.Run (3.4f);
		Assert.False (Scenes.bay.parkbtn.activeInHierarchy);
		Engine.Run (0.2f);
		Assert.True (Scenes.bay.parkbtn.activeInHierarchy);

		Scenes.bay.Park ();
		Engine.Frame ();
		Assert.Equal (1, PlayerPrefs.GetInt ("l12"));
		Assert.Equal ("failcomplete", Application.loadedLevelName);

		Application.LoadLevel ("levelselection");
		Engine.Run (0.1f);
		// Level 12 is saved, so lock13 goes. Level 13 has no save in this fresh run, so lock14
		// stays.
		Assert.False (Scenes.levelSelect.lock13.activeInHierarchy);
		Assert.True (Scenes.levelSelect.lock14.activeInHierarchy);
	}

	[Fact]
	public void ATyreGoingOutHidesTheParkButtonUntilAllFourAreInOneBay () {
		Play (1);
		TyresIn ();
		Engine.Run (1);
		Scenes.bay.gameObject.SendMessage ("OnTriggerExit", Scenes.tyres [0]);
		// Four seconds after the first entry, the button must still be hidden because a tyre left
		// in between.
		Engine.Run (3);
		Assert.False (Scenes.bay.parkbtn.activeInHierarchy);
		Scenes.bay.gameObject.SendMessage ("OnTriggerEnter", Scenes.tyres [0]);
		Engine.Run (3.6f);
		Assert.True (Scenes.bay.parkbtn.activeInHierarchy);
		Scenes.bay.gameObject.SendMessage ("OnTriggerExit", Scenes.tyres [1]);
		// Checked without a frame: the exit must hide the button at once.
		Assert.False (Scenes.bay.parkbtn.activeInHierarchy);

		Play (1);
		stay other = new GameObject ("bay2").AddComponent<stay> ();
		other.loadimg = Scenes.Hidden ("loadimg2");
		// The frame gives the second bay its Awake and Start. Two tyres in each bay must show
		// neither load image.
		Engine.Frame ();
		for (int n = 0; n < 4; n++)
			(n < 2 ? Scenes.bay : other).gameObject.SendMessage ("OnTriggerEnter", Scenes.tyres [n]);
		Assert.False (Scenes.bay.loadimg.activeInHierarchy || other.loadimg.activeInHierarchy);
	}

	[Fact]
	public void PauseResumeRestartAndHome () {
		Play (4);
		Scenes.game.pause ();
		Assert.True (Scenes.game.pausepanel.activeInHierarchy);
		// Pause sets timeScale to 0.01, and resume must restore 1 and hide every banner.
		Assert.Equal (0.01f, Time.timeScale);
		Assert.Contains ("Large", ADManager.banners);
		Assert.Contains ("Small", ADManager.banners);

		Scenes.game.resume ();
		Assert.False (Scenes.game.pausepanel.activeInHierarchy);
		Assert.Equal (1, Time.timeScale);
		Assert.Empty (ADManager.banners);

		gameplay before = Scenes.game;
		before.restart ();
		Engine.Run (0.1f);
		// Restart reloads gameplay, so Build makes a new script, and level 4 must still be shown.
		Assert.NotSame (before, Scenes.game);
		Assert.True (Scenes.game.level4.activeInHierarchy);

		Scenes.game.home ();
		Engine.Frame ();
		Assert.Equal ("loading", Application.loadedLevelName);
	}

	[Fact]
	public void PauseSlowsGameTimeWaits () {
		Play (1);
		TyresIn ();
		Scenes.game.pause ();
		// At 0.01, 180 frames move game time only 0.036 s, so the wait cannot end until after
		// resume.
		Engine.Run (3.6f);
		Assert.False (Scenes.bay.parkbtn.activeInHierarchy);
		Scenes.game.resume ();
		Engine.Run (3.6f);
		Assert.True (Scenes.bay.parkbtn.activeInHierarchy);
	}

	[Fact]
	public void DelayedTextShowsAfterFivePointFourSeconds () {
		Engine.Start (Scenes.Build, "gameplay");
		// 265 frames is 5.3 s, and ten more reach 5.5 s.
		Engine.Run (5.3f);
		Assert.False (Scenes.delayedText.text.activeInHierarchy);
		Engine.Run (0.2f);
		Assert.True (Scenes.delayedText.text.activeInHierarchy);
	}

	[Fact]
	public void SpinnerTurnsAHundredDegreesPerSecondOfGameTime () {
		Engine.Start (Scenes.Build, "loading");
		Engine.Run (1);
		// 50 frames at 0.02 s give 100 degrees. At scale 0.5, deltaTime is 0.01, so the next
		// second adds only 50. The precision of 2 allows for float rounding.
		Assert.Equal (100, Scenes.spinner.transform.localEulerAngles.z, 2);
		Time.timeScale = 0.5f;
		Engine.Run (1);
		Assert.Equal (150, Scenes.spinner.transform.localEulerAngles.z, 2);
	}
}
