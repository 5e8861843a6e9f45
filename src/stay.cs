using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// Bay trigger. It tracks which of the four tagged tyres are inside and shows the park button once
/// all four have entered.
/// </summary>
public class stay : MonoBehaviour {
	public GameObject parkbtn;
	public GameObject loadimg;
	/// <summary>
	/// The tyre flags belong to this bay, so tyres counted in another bay never combine with them.
	/// </summary>
	public bool t1=false,t2=false,t3=false,t4=false;
	
	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		t1=false;t2=false;t3=false;t4=false;

		
		}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag=="tyre1")
		{
			print ("abc1");
			t1=true;
			
		}
		if (col.gameObject.tag=="tyre2")
		{
			print ("abc2");
			
			t2=true;
			
		}
		if (col.gameObject.tag=="tyre3")
		{
			print ("abc3");
			t3=true;
			
		}
		if (col.gameObject.tag=="tyre4")
		{
			print ("abc4");
			t4=true;
			
		}
		// Once all four tyres are in, the button appears 3.5 seconds later if they are still in.
		if (t1&&t2&&t3&t4)
		{
			print ("abc");
			loadimg.SetActive (true);
			StartCoroutine("ShowParkButton");
			
		}
	}
	
	void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag=="tyre1")
		{
			print ("xyz1");
			t1=false;
			
		}
		if (col.gameObject.tag=="tyre2")
		{
			print ("xyz2");
			
			t2=false;
			
		}
		if (col.gameObject.tag=="tyre3")
		{
			print ("xyz3");
			t3=false;
			
		}
		if (col.gameObject.tag=="tyre4")
		{
			print ("xyz4");
			t4=false;
			
		}
		// The button is hidden as soon as a tyre is out of the bay.
		if (t1==false||t2==false||t3==false|t4==false)
		{
			print ("xyz");
			parkbtn.SetActive (false);
			
		}
		
	}
	
	/// <summary>
	/// Pressing park sets gameplay.complete, which gameplay.Update turns into saved progress and a
	/// change to the result scene.
	/// </summary>
	public void Park ()
	{
		parkbtn.SetActive(false);
		gameplay.complete=true;
	}

	IEnumerator ShowParkButton() {
		yield return new WaitForSeconds(3.5f);
		
		parkbtn.SetActive (t1&&t2&&t3&t4);
	}
}
