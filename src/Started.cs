/*
 * Holds play for 5 seconds: Start turns off player input, and the countdown started on each Update
 * then hides texto and sets both start flags. The first countdown to finish sets them.
 */
using UnityEngine;
using System.Collections;

public class Started : MonoBehaviour {

	public bool start ;
	public GameObject texto;
	public PlayerControl player;
	// Use this for initialization
	void Start () {
		start = false;
		player = FindObjectOfType (typeof(PlayerControl)) as PlayerControl;
		player.start = false;

	}
	
	// Update is called once per frame
	void Update () {
			StartCoroutine (contador ());

	}

	IEnumerator contador(){
		yield return new WaitForSeconds(5);
		texto.SetActive (false);
		player.start = true;
		start = true;
	}

}
