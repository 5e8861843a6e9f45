/*
 * Resets the time scale to 1, then after 5.4 seconds of game time shows the assigned text object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class loadcolider : MonoBehaviour {
	
	public GameObject text;

	void Start () {
		Time.timeScale = 1;
		StartCoroutine ("ShowText");
	}

	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator ShowText() {
	yield return new WaitForSeconds(5.4f);
	text.SetActive (true);
   }

}
