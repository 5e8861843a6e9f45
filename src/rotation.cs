using UnityEngine;

/// <summary>
/// Spins the object around its local Z axis at 100 degrees per second, independent of frame rate.
/// </summary>
public class rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		transform.Rotate(0, 0, 100 * Time.deltaTime);
	}
}
