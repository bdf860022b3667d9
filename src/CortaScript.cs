/*
 * Shows colisor only while Z is held: on at key down, off at key up.
 */
using UnityEngine;

public class CortaScript : MonoBehaviour {
	public GameObject colisor;

	void Start () {
	
	}
	

	void Update () {
	
		if (Input.GetKeyDown (KeyCode.Z)) {
				colisor.SetActive(true);
		}
		if (Input.GetKeyUp (KeyCode.Z)) {

			colisor.SetActive(false);
		}
	}
}
