/*
 * Holds player health from 100, copies it to the Animator's Vida each frame, and loads GameOver at
 * 0 or below.
 */
using UnityEngine;

public class PlayerVida : MonoBehaviour {
	public int vida;
	private Animator anim;

	void Start () {
		vida = 100;
		anim = GetComponent<Animator>();
		
		
	}
	

	void Update () {
		anim.SetInteger ("Vida", vida);
		if (vida <= 0) {
					Application.LoadLevel ("GameOver");
		}
	}
}
