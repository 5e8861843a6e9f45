/*
 * Drives the level selection screen. Start shows a padlock over each level from 2 to 30 unless the
 * previous level's completion key ("l1" to "l29") is saved as 1, then clears every static lvlN
 * flag. A level button sets its flag, shows the loading overlay and schedules the gameplay scene
 * four seconds later. Update shows an interstitial and a second native banner on the frame after
 * the press. The gameplay scene reads the flag to decide which level to build, and writes the
 * completion key this screen reads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class levelselection : MonoBehaviour {
	/// <summary>
	/// These are static so the choice survives the load of the gameplay scene, whose Start reads
	/// them. Only the level buttons below set them, and Start clears them.
	/// </summary>
	public static bool lvl1;
	public static bool lvl2;
	public static bool lvl3;
	public static bool lvl4;
	public static bool lvl5;
	public static bool lvl6;
	public static bool lvl7;
	public static bool lvl8;
	public static bool lvl9;
	public static bool lvl10;
	public static bool lvl11;
	public static bool lvl12;
	public static bool lvl13;
	public static bool lvl14;
	public static bool lvl15;
	public static bool lvl16;
	public static bool lvl17;
	public static bool lvl18;
	public static bool lvl19;
	public static bool lvl20;
	public static bool lvl21;
	public static bool lvl22;
	public static bool lvl23;
	public static bool lvl24;
	public static bool lvl25;
	public static bool lvl26;
	public static bool lvl27;
	public static bool lvl28;
	public static bool lvl29;
	public static bool lvl30;
	/// <summary>
	/// lockN covers level N, and level 1 has none. Each lock is shown while "l(N-1)" is not 1.
	/// </summary>
	public GameObject lock2;
	public GameObject lock3;
	public GameObject lock4;
	public GameObject lock5;
	public GameObject lock6;
	public GameObject lock7;
	public GameObject lock8;
	public GameObject lock9;
	public GameObject lock10;
	public GameObject lock11;
	public GameObject lock12;
	public GameObject lock13;
	public GameObject lock14;
	public GameObject lock15;
	public GameObject lock16;
	public GameObject lock17;
	public GameObject lock18;
	public GameObject lock19;
	public GameObject lock20;
	public GameObject lock21;
	public GameObject lock22;
	public GameObject lock23;
	public GameObject lock24;
	public GameObject lock25;
	public GameObject lock26;
	public GameObject lock27;
	public GameObject lock28;
	public GameObject lock29;
	public GameObject lock30;
	/// <summary>
	/// Overlay shown from the button press until the gameplay scene replaces this one.
	/// </summary>
	public GameObject loading;
	/// <summary>
	/// Set by a level button and consumed in the next Update, so the interstitial and Large2 banner
	/// appear once per press instead of every frame.
	/// </summary>
	bool once = false;

	// Use this for initialization
	void Start () {
		once = false;
		ADManager.ShowNativeBanner_Large(300, 300, 7, "Large");

		loading.SetActive (false);
		// Time.timeScale persists across scene loads. Resetting it here makes the scaled
		// four-second Invoke below last four real seconds, even when arriving from a slowed scene.
		Time.timeScale = 1;
		// PlayerPrefs.GetInt returns 0 for a key that was never set, so on a fresh install every
		// lock from 2 to 30 is shown. Once level 1 is completed, "l1" is 1, lock2 is hidden and
		// level 2 opens.
		if (PlayerPrefs.GetInt ("l1") == 1) 
		{
			lock2.SetActive (false);
		}
		else 
		{
			lock2.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l2") == 1) 
		{
			lock3.SetActive (false);
		} 
		else 
		{
			lock3.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l3") == 1) 
		{
			lock4.SetActive (false);
		} 
		else 
		{
			lock4.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l4") == 1) 
		{
			lock5.SetActive (false);
		} 
		else 
		{
			lock5.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l5") == 1) 
		{
			lock6.SetActive (false);
		} 
		else 
		{
			lock6.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l6") == 1) 
		{
			lock7.SetActive (false);
		} 
		else 
		{
			lock7.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l7") == 1) 
		{
			lock8.SetActive (false);
		} 
		else 
		{
			lock8.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l8") == 1) 
		{
			lock9.SetActive (false);
		} 
		else 
		{
			lock9.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l9") == 1) 
		{
			lock10.SetActive (false);
		} 
		else 
		{
			lock10.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l10") == 1) 
		{
			lock11.SetActive (false);
		} 
		else 
		{
			lock11.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("l11") == 1) 
		{
			lock12.SetActive (false);
		}
		else 
		{
			lock12.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l12") == 1) 
		{
			lock13.SetActive (false);
		} 
		else 
		{
			lock13.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l13") == 1) 
		{
			lock14.SetActive (false);
		} 
		else 
		{
			lock14.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l14") == 1) 
		{
			lock15.SetActive (false);
		} 
		else 
		{
			lock15.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l15") == 1) 
		{
			lock16.SetActive (false);
		} 
		else 
		{
			lock16.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l16") == 1) 
		{
			lock17.SetActive (false);
		} 
		else 
		{
			lock17.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l17") == 1) 
		{
			lock18.SetActive (false);
		} 
		else 
		{
			lock18.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l18") == 1) 
		{
			lock19.SetActive (false);
		} 
		else 
		{
			lock19.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l19") == 1) 
		{
			lock20.SetActive (false);
		} 
		else 
		{
			lock20.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l20") == 1) 
		{
			lock21.SetActive (false);
		} 
		else 
		{
			lock21.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("l21") == 1) 
		{
			lock22.SetActive (false);
		}
		else 
		{
			lock22.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l22") == 1) 
		{
			lock23.SetActive (false);
		} 
		else 
		{
			lock23.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("l23") == 1) 
		{
			lock24.SetActive (false);
		} 
		else 
		{
			lock24.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l24") == 1) 
		{
			lock25.SetActive (false);
		} 
		else 
		{
			lock25.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l25") == 1) 
		{
			lock26.SetActive (false);
		} 
		else 
		{
			lock26.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("l26") == 1) 
		{
			lock27.SetActive (false);
		} 
		else 
		{
			lock27.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l27") == 1) 
		{
			lock28.SetActive (false);
		} 
		else 
		{
			lock28.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("l28") == 1) 
		{
			lock29.SetActive (false);
		} 
		else 
		{
			lock29.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("l29") == 1) 
		{
			lock30.SetActive (false);
		} 
		else 
		{
			lock30.SetActive (true);
		}

		// The gameplay scene activates every level whose flag is true. Clearing them all on return
		// keeps an earlier choice from being built again alongside the next pick.
		lvl1 = false;
		lvl2 = false;
		lvl3 = false;
		lvl4 = false;
		lvl5 = false;
		lvl6 = false;
		lvl7 = false;
		lvl8 = false;
		lvl9 = false;
		lvl10 = false;
		lvl11 = false;
		lvl12 = false;
		lvl13 = false;
		lvl14 = false;
		lvl15 = false;
		lvl16 = false;
		lvl17 = false;
		lvl18 = false;
		lvl19 = false;
		lvl20 = false;
		lvl21 = false;
		lvl22 = false;
		lvl23 = false;
		lvl24 = false;
		lvl25 = false;
		lvl26 = false;
		lvl27 = false;
		lvl28 = false;
		lvl29 = false;
		lvl30 = false;

	}
	void Update ()
	{
		// Runs in the frame after a button press, so the ad calls come after the loading overlay
		// is shown. Resetting the flag stops them repeating during the four-second wait.
		if (once==true) {
			
			ADManager.ShowInterstitial ();
			ADManager.ShowNativeBanner_Large2(300, 300, 9, "Large2");
			once = false;
		}

	}
	/// <summary>
	/// Called by name through Invoke, so renaming this method breaks level loading without a
	/// compile error.
	/// </summary>
	public void load()
	{
		Application.LoadLevel ("gameplay");
	}
	/// <summary>
	/// All thirty buttons follow this pattern. The flag is set at once and the scene load is only
	/// scheduled, so lvl1 is already true when gameplay's Start runs four seconds later.
	/// </summary>
	public void level1() {
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl1 = true;
	}

	public void level2() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl2 = true;
	}	

	public void level3() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl3 = true;
	}	

	public void level4() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl4 = true;
	}	

	public void level5() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl5 = true;

	}	

	public void level6() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl6 = true;
	}	

	public void level7() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl7 = true;
	}	

	public void level8() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl8 = true;
	}	

	public void level9() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl9 = true;
	}	

	public void level10() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl10 = true;
	}	
	public void level11() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl11 = true;
	}	

	public void level12() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl12 = true;
	}	

	public void level13() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl13 = true;
	}	

	public void level14() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl14 = true;
	}	

	public void level15() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl15 = true;

	}	

	public void level16() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl16 = true;
	}	

	public void level17() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl17 = true;
	}	

	public void level18() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl18 = true;
	}	

	public void level19() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl19 = true;
	}	

	public void level20() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl20 = true;
	}	

	public void level21() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl21 = true;
	}	

	public void level22() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl22 = true;
	}	

	public void level23() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl23 = true;
	}	

	public void level24() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl24 = true;
	}	

	public void level25() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl25 = true;
	}	

	public void level26() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl26 = true;
	}	
	public void level27() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl27 = true;

	}	

	public void level28() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl28 = true;
	}	
	public void level29() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl29 = true;
	}	
	public void level30() 
	{
		once = true;
		loading.SetActive (true);
		Invoke ("load", 4);
		lvl30 = true;
	}	

	/// <summary>
	/// Goes to the car selection scene without clearing the lvl flags; Start clears them the next
	/// time this screen opens.
	/// </summary>
	public void back()
	{
		ADManager.BackPress ();
		Application.LoadLevel ("carselection");
	}

}
