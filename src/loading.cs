using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
/// <summary>
/// Splash scene that moves on to the main menu.
/// </summary>
public class loading : MonoBehaviour {

	// Use this for initialization
	void Start () {

		Time.timeScale = 1;
		StartCoroutine ("Loading");
	}

	// Update is called once per frame
	void Update () {

	}

	IEnumerator Loading() 
	{
		// The two realtime waits add up to 9 seconds and are not affected by the time scale.
		yield return new WaitForSecondsRealtime (3f);

		yield return new WaitForSecondsRealtime (6f);
		Application.LoadLevel ("mainmenu");

	}
		
}
