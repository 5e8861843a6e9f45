/*
 * Runs one play session. Awake hides all thirty level objects and every environment except scene1.
 * Start then reads the static car and level flags set before this scene loaded, and shows one car,
 * the chosen level and its environment. The static fail and complete flags end the session: the
 * boundary trigger sets fail and stay.Park sets complete. Update then loads the "failcomplete"
 * scene and, on completion, saves "lN" = 1 for the active level, which the level selection screen
 * reads to unlock level N+1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using UnityEngine.Advertisements;

public class gameplay : MonoBehaviour {
	/// <summary>
	/// Root objects, one per level. Start activates whichever ones have their levelselection.lvlN
	/// flag set, and Update uses which of them is active to pick the PlayerPrefs key it saves.
	/// </summary>
	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;
	public GameObject level7;
	public GameObject level8;
	public GameObject level9;
	public GameObject level10;
	public GameObject level11;
	public GameObject level12;
	public GameObject level13;
	public GameObject level14;
	public GameObject level15;
	public GameObject level16;
	public GameObject level17;
	public GameObject level18;
	public GameObject level19;
	public GameObject level20;
	public GameObject level21;
	public GameObject level22;
	public GameObject level23;
	public GameObject level24;
	public GameObject level25;
	public GameObject level26;
	public GameObject level27;
	public GameObject level28;
	public GameObject level29;
	public GameObject level30;
	/// <summary>
	/// These are static so stay.Park can set complete without a reference. Statics outlive scene
	/// loads, so Awake resets both on every load; otherwise a restart would read the last run's
	/// result and leave at once.
	/// </summary>
	public static bool fail;
	public static bool complete;
	public GameObject pausepanel;
	/// <summary>
	/// Shown only for levels 11 to 17, alongside scene2; levels 18 to 22 use scene2 without it.
	/// </summary>
	public GameObject scene1meterial;
	/// <summary>
	/// scene1 is the default from Awake for levels 1 to 10. Start switches to scene2 for 11 to 22,
	/// scene3 for 23 to 26 and scene4 for 27 to 30.
	/// </summary>
	public GameObject scene1;
	public GameObject scene2;
	public GameObject scene3;
	public GameObject scene4;

	public GameObject pcar1;
	public GameObject pcar2;
	public GameObject pcar3;


	/// <summary>
	/// Awake runs before Start, so every level and environment is in a known state (only scene1 on)
	/// before Start turns on the chosen ones.
	/// </summary>
	void Awake () {
		level1.SetActive (false);
		level2.SetActive (false);
		level3.SetActive (false);
		level4.SetActive (false);
		level5.SetActive (false);
		level6.SetActive (false);
		level7.SetActive (false);
		level8.SetActive (false);
		level9.SetActive (false);
		level10.SetActive (false);		
		level11.SetActive (false);
		level12.SetActive (false);
		level13.SetActive (false);
		level14.SetActive (false);
		level15.SetActive (false);
		level16.SetActive (false);
		level17.SetActive (false);
		level18.SetActive (false);
		level19.SetActive (false);
		level20.SetActive (false);
		level21.SetActive (false);
		level22.SetActive (false);
		level23.SetActive (false);
		level24.SetActive (false);
		level25.SetActive (false);
		level26.SetActive (false);
		level27.SetActive (false);
		level28.SetActive (false);
		level29.SetActive (false);
		level30.SetActive (false);
		scene1.SetActive (true);
		scene2.SetActive (false);
		scene1meterial.SetActive (false);
		scene3.SetActive (false);
		scene4.SetActive (false);
		fail = false;
		complete = false;

	}
	// Use this for initialization
	void Start () {
		// Time.timeScale is global and survives scene loads, so a restart made while paused at
		// 0.01 would otherwise keep running in slow motion.
		Time.timeScale = 1;
		ADManager.HideNativeBanner("Large");
		ADManager.HideNativeBanner("Large2");
		ADManager.HideNativeBanner("Small");

		// The three checks are independent, so if several Car flags are true the last one wins (c3
		// over c2 over c1). If none is true, the car objects keep the active states they were
		// saved with in the scene.
		if (Car.c1) 
		{
			pcar1.SetActive (true);
			pcar2.SetActive (false);
			pcar3.SetActive (false);
			print ("car 1 scene");

		}
		if (Car.c2) 
		{
			pcar2.SetActive (true);
			pcar1.SetActive (false);
			pcar3.SetActive (false);
			print ("car 2 scene");
		}
		if (Car.c3) 
		{
			pcar3.SetActive (true);
			pcar1.SetActive (false);
			pcar2.SetActive (false);
			print ("car 3 scene");
		}

		// Only the blocks for levels 11 to 30 switch environments, so levels 1 to 10 keep the
		// scene1 default. If no flag is set, for example when this scene is opened on its own, no
		// level is shown at all.
		if (levelselection.lvl1) 
		{
			level1.SetActive (true);
		} 
		if (levelselection.lvl2) 
		{
			level2.SetActive (true);
		} 
		if (levelselection.lvl3) 
		{
			level3.SetActive (true);
		} 
		if (levelselection.lvl4) 
		{
			level4.SetActive (true);
		} 
		if (levelselection.lvl5) 
		{
			level5.SetActive (true);
		} 
		if (levelselection.lvl6) 
		{
			level6.SetActive (true);
		} 
		if (levelselection.lvl7) 
		{
			level7.SetActive (true);
		} 
		if (levelselection.lvl8) 
		{
			level8.SetActive (true);
		} 
		if (levelselection.lvl9) 
		{
			level9.SetActive (true);
		} 
		if (levelselection.lvl10) 
		{
			level10.SetActive (true);
		}
		// Levels 11 to 17 swap scene1 for scene2 and also show scene1meterial.
		if (levelselection.lvl11) 
		{
			level11.SetActive (true);
			scene1meterial.SetActive (true);
			scene1.SetActive (false);
			scene2.SetActive (true);
		} 
		if (levelselection.lvl12) 
		{
			level12.SetActive (true);
			scene1meterial.SetActive (true);
			scene1.SetActive (false);
			scene2.SetActive (true);
		} 
		if (levelselection.lvl13) 
		{
			level13.SetActive (true);
			scene1meterial.SetActive (true);
			scene1.SetActive (false);
			scene2.SetActive (true);
		} 
		if (levelselection.lvl14) 
		{
			level14.SetActive (true);
			scene1meterial.SetActive (true);
			scene1.SetActive (false);
			scene2.SetActive (true);
		} 
		if (levelselection.lvl15) 
		{
			level15.SetActive (true);
			scene1meterial.SetActive (true);
			scene1.SetActive (false);
			scene2.SetActive (true);
		} 
		if (levelselection.lvl16) 
		{
			level16.SetActive (true);
			scene1meterial.SetActive (true);
			scene1.SetActive (false);
			scene2.SetActive (true);
		} 
		if (levelselection.lvl17) 
		{
			level17.SetActive (true);
			scene1meterial.SetActive (true);
			scene1.SetActive (false);
			scene2.SetActive (true);
		} 
		if (levelselection.lvl18) 
		{
			level18.SetActive (true);
			// From level 18 on, the material object is switched off explicitly, even though Awake
			// already hid it.
			scene1meterial.SetActive (false);
			scene1.SetActive (false);
			scene2.SetActive (true);
		} 
		if (levelselection.lvl19) 
		{
			level19.SetActive (true);
			scene1meterial.SetActive (false);
			scene1.SetActive (false);
			scene2.SetActive (true);
		} 
		if (levelselection.lvl20) 
		{
			level20.SetActive (true);
			scene1meterial.SetActive (false);
			scene1.SetActive (false);
			scene2.SetActive (true);
		} 
		if (levelselection.lvl21) 
		{
			level21.SetActive (true);
			scene1meterial.SetActive (false);
			scene1.SetActive (false);
			scene2.SetActive (true);
		} 
		if (levelselection.lvl22) 
		{
			level22.SetActive (true);
			scene1meterial.SetActive (false);
			scene1.SetActive (false);
			scene2.SetActive (true);
		}
		if (levelselection.lvl23) 
		{
			// Levels 23 to 26 use scene3, so scene2 is turned off here as well.
			level23.SetActive (true);
			scene1meterial.SetActive (false);
			scene1.SetActive (false);
			scene2.SetActive (false);
			scene3.SetActive (true);
		} 
		if (levelselection.lvl24) 
		{
			level24.SetActive (true);
			scene1meterial.SetActive (false);
			scene1.SetActive (false);
			scene2.SetActive (false);
			scene3.SetActive (true);
		} 
		if (levelselection.lvl25) 
		{
			level25.SetActive (true);
			scene1meterial.SetActive (false);
			scene1.SetActive (false);
			scene2.SetActive (false);
			scene3.SetActive (true);
		} 
		if (levelselection.lvl26) 
		{
			level26.SetActive (true);
			scene1meterial.SetActive (false);
			scene1.SetActive (false);
			scene2.SetActive (false);
			scene3.SetActive (true);
		} 
		if (levelselection.lvl27) 
		{
			level27.SetActive (true);
			scene1meterial.SetActive (false);
			scene1.SetActive (false);
			scene2.SetActive (false);
			scene3.SetActive (false);
			scene4.SetActive (true);
		} 
		if (levelselection.lvl28) 
		{
			level28.SetActive (true);
			scene1meterial.SetActive (false);
			scene1.SetActive (false);
			scene2.SetActive (false);
			scene3.SetActive (false);
			scene4.SetActive (true);
		} 
		if (levelselection.lvl29) 
		{
			level29.SetActive (true);
			scene1meterial.SetActive (false);
			scene1.SetActive (false);
			scene2.SetActive (false);
			scene3.SetActive (false);
			scene4.SetActive (true);
		} 
		if (levelselection.lvl30) 
		{
			level30.SetActive (true);
			scene1meterial.SetActive (false);
			scene1.SetActive (false);
			scene2.SetActive (false);
			scene3.SetActive (false);
			scene4.SetActive (true);
		} 



	}

	// Update is called once per frame
	void Update () {
		// This is checked every frame, so the result scene is requested in the first frame after
		// either flag is set. The call returns, and the saving checks below still run in this same
		// frame, which is how a completion gets recorded.
		if (fail || complete) {
			Application.LoadLevel ("failcomplete");
		} 

		// activeInHierarchy is true only for the level Start enabled, so the key matches the level
		// played. For example, completing level 5 writes "l5" = 1, and levelselection then hides
		// lock6. Writing it again on later frames changes nothing.
		if (level1.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l1", 1);
		}
		if (level2.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l2", 1);
		}
		if (level3.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l3", 1);
		}
		if (level4.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l4", 1);
		}
		if (level5.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l5", 1);
		}
		if (level6.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l6", 1);
		}
		if (level7.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l7", 1);
		}
		if (level8.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l8", 1);
		}
		if (level9.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l9", 1);
		}
		if (level10.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l10", 1);
		}
		if (level11.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l11", 1);
		}
		if (level12.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l12", 1);
		}
		if (level13.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l13", 1);
		}
		if (level14.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l14", 1);
		}
		if (level15.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l15", 1);
		}
		if (level16.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l16", 1);
		}
		if (level17.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l17", 1);
		}
		if (level18.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l18", 1);
		}
		if (level19.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l19", 1);
		}
		if (level20.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l20", 1);
		}
		if (level21.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l21", 1);
		}
		if (level22.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l22", 1);
		}
		if (level23.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l23", 1);
		}
		if (level24.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l24", 1);
		}
		if (level25.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l25", 1);
		}
		if (level26.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l26", 1);
		}
		if (level27.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l27", 1);
		}
		if (level28.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l28", 1);
		}
		if (level29.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l29", 1);
		}
		if (level30.activeInHierarchy == true && complete) {
			PlayerPrefs.SetInt ("l30", 1);
		}
	
	}

	/// <summary>
	/// Setting fail here makes the next Update load the result scene.
	/// </summary>
	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "boundry") {
			fail = true;
		}
	}
	/// <summary>
	/// Reloads the current scene, so Awake resets fail, complete and the objects. The static level
	/// and car flags are left as they were, so the same level and car are chosen again.
	/// </summary>
	public void restart ()
	{
		ADManager.HideNativeBanner("Large");
		ADManager.HideNativeBanner("Small");
		Application.LoadLevel (Application.loadedLevel);
	}

	public void resume ()
	{
		ADManager.HideNativeBanner("Large");
		ADManager.HideNativeBanner("Small");
		Time.timeScale = 1;
		pausepanel.SetActive (false);
	}


	/// <summary>
	/// Leaves without restoring the time scale. The loading scene's Start sets it back to 1 and its
	/// waits use real time, so leaving from the pause menu still reaches the main menu after nine
	/// seconds.
	/// </summary>
	public void home ()
	{
		Application.LoadLevel ("loading");
	}
	/// <summary>
	/// Slows the game to 1% speed rather than stopping it, so physics and Update keep running at a
	/// crawl. resume or a reload sets the scale back to 1.
	/// </summary>
	public void pause ()
	{
		ADManager.Paused();
		ADManager.ShowNativeBanner_Large(300, 300, 7, "Large");
		ADManager.ShowNativeBanner_Small(280, 80, 3, "Small");
		Time.timeScale = 0.01f;
		pausepanel.SetActive (true);
	}
}
