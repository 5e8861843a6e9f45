using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// One short run of the game with Scenes as its scene files: the engine's frames run, and buttons
/// are pressed by calling the scripts' public handlers, as Unity's UI buttons do.
/// </summary>
public static class Program {
	public static void Main () {
		Engine.Start (Scenes.Build, "loading");
		Engine.Run (8.9f);
		Step ("after 8.9 s of the splash");
		Engine.Run (0.2f);
		Step ("after 9.1 s of the splash");

		// The main menu's button.
		Application.LoadLevel ("levelselection");
		Engine.Run (0.1f);
		Step ("level select");
		Console.WriteLine ("  locks on: " + string.Join (" ", Enumerable.Range (2, 29).Where (n => Scenes.Get (Scenes.levelSelect, "lock" + n).activeInHierarchy)));

		// What car selection would have chosen.
		Car.c2 = true;
		Scenes.levelSelect.level1 ();
		Step ("level 1 pressed, loading panel shown: " + Scenes.levelSelect.loading.activeInHierarchy);
		Engine.Run (4.1f);
		Step ("after 4 s");
		string[] shown = { "level1", "level2", "level30", "scene1", "scene2", "scene3", "scene4", "scene1meterial", "pcar1", "pcar2", "pcar3" };
		Console.WriteLine ("  shown: " + string.Join (" ", shown.Where (name => Scenes.Get (Scenes.game, name).activeInHierarchy)));

		foreach (Collider tyre in Scenes.tyres)
			Scenes.bay.gameObject.SendMessage ("OnTriggerEnter", tyre);
		Step ("four tyres in the bay, park button shown: " + Scenes.bay.parkbtn.activeInHierarchy);
		Engine.Run (3.4f);
		Step ("after 3.4 s, park button shown: " + Scenes.bay.parkbtn.activeInHierarchy);
		Engine.Run (0.2f);
		Step ("after 3.6 s, park button shown: " + Scenes.bay.parkbtn.activeInHierarchy);

		Scenes.bay.Park ();
		Engine.Run (0.1f);
		Step ("parked, l1 = " + PlayerPrefs.GetInt ("l1"));

		Application.LoadLevel ("levelselection");
		Engine.Run (0.1f);
		Step ("level select again, lock2 shown: " + Scenes.levelSelect.lock2.activeInHierarchy);
	}

	static void Step (string what) {
		Console.WriteLine ("[" + Application.loadedLevelName + "] " + what);
	}
}
