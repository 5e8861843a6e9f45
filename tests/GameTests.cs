using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// The jobs of shared/JOBS.md, run through the example's scenes and the stand-in's frame loop.
/// </summary>
public class GameTests {
	public GameTests () {
		Car.c1 = Car.c2 = Car.c3 = false;
		ADManager.banners.Clear ();
		ADManager.interstitials = 0;
	}

	/// <summary>Starts on level select and presses level n's button; gameplay is up 4 s later.</summary>
	static void Play (int n) {
		Engine.Start (Scenes.Build, "levelselection");
		Engine.Frame ();
		typeof (levelselection).GetMethod ("level" + n).Invoke (Scenes.levelSelect, null);
		Engine.Run (4.1f);
	}

	static bool Shown (MonoBehaviour script, string field) {
		return Scenes.Get (script, field).activeInHierarchy;
	}

	[Fact]
	public void ParkSavesProgressAndUnlocksTheNextLevel () {
		Play (12);
		foreach (Collider tyre in Scenes.tyres)
			Scenes.bay.gameObject.SendMessage ("OnTriggerEnter", tyre);
		Assert.True (Scenes.bay.loadimg.activeInHierarchy);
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
		Assert.False (Scenes.levelSelect.lock13.activeInHierarchy);
		Assert.True (Scenes.levelSelect.lock14.activeInHierarchy);
	}
}
