using UnityEngine;

/// <summary>
/// The engine's part that the scene files would hold: the objects of each scene, the scripts'
/// public fields, and what a scene starts hidden. mainmenu, carselection and failcomplete hold no
/// script of this project, so they load empty. The last built scripts and colliders are kept here,
/// so a host can press their buttons and move their colliders.
/// </summary>
public static class Scenes {
	public static loading splash;
	public static rotation spinner;
	public static levelselection levelSelect;
	public static gameplay game;
	public static stay bay;
	public static Collider[] tyres;
	public static Collider boundary;
	public static loadcolider delayedText;

	public static void Build (string scene) {
		switch (scene) {
		case "loading":
			splash = new GameObject ("splash").AddComponent<loading> ();
			spinner = new GameObject ("spinner").AddComponent<rotation> ();
			break;
		case "levelselection":
			levelSelect = new GameObject ("levelselection").AddComponent<levelselection> ();
			for (int n = 2; n <= 30; n++)
				Set (levelSelect, "lock" + n, new GameObject ("lock" + n));
			levelSelect.loading = Hidden ("loading panel");
			break;
		case "gameplay":
			game = new GameObject ("gameplay").AddComponent<gameplay> ();
			foreach (string name in new[] { "scene1", "scene2", "scene3", "scene4", "scene1meterial", "pcar1", "pcar2", "pcar3" })
				Set (game, name, new GameObject (name));
			for (int n = 1; n <= 30; n++)
				Set (game, "level" + n, new GameObject ("level" + n));
			game.pausepanel = Hidden ("pausepanel");
			bay = new GameObject ("bay").AddComponent<stay> ();
			bay.parkbtn = Hidden ("parkbtn");
			bay.loadimg = Hidden ("loadimg");
			tyres = new Collider[4];
			for (int n = 1; n <= 4; n++)
				tyres [n - 1] = Tagged ("tyre" + n);
			boundary = Tagged ("boundry");
			delayedText = new GameObject ("loadcolider").AddComponent<loadcolider> ();
			delayedText.text = Hidden ("text");
			break;
		}
	}

	/// <summary>Sets a script's public field by name, as the scene file's references do.</summary>
	public static void Set (MonoBehaviour script, string field, GameObject value) {
		script.GetType ().GetField (field).SetValue (script, value);
	}

	/// <summary>Reads a script's public field by name.</summary>
	public static GameObject Get (MonoBehaviour script, string field) {
		return (GameObject)script.GetType ().GetField (field).GetValue (script);
	}

	public static GameObject Hidden (string name) {
		GameObject hidden = new GameObject (name);
		hidden.SetActive (false);
		return hidden;
	}

	static Collider Tagged (string tag) {
		GameObject tagged = new GameObject (tag);
		tagged.tag = tag;
		return tagged.AddComponent<Collider> ();
	}
}
