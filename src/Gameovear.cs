/*
 * Each frame starts another 23-second timer; the first to finish loads GameOver.
 */
using UnityEngine;
using System.Collections;

public class Gameovear : MonoBehaviour {

	void Start () {
	
	}
	

	void Update () {

		StartCoroutine (contador ());
	}
	IEnumerator contador(){
		yield return new WaitForSeconds (23);
		Application.LoadLevel ("GameOver");
	}
}
