using UnityEngine;

public class PlayerAttack : MonoBehaviour {
	public int playerdano;
	private PlayerControl player;
	private DragaoVida dragao;
	// Use this for initialization
	void Start () {
		dragao = FindObjectOfType (typeof(DragaoVida)) as DragaoVida;
		player = GetComponent<PlayerControl> ();

	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnCollisionEnter2D(Collision2D col ){
			// Hits count only on a collider named exactly "Cabeçadano" while Z is held.
			if (col.gameObject.name == "Cabeçadano" && player.atacando) {
						// The dragon may drop below zero; DragaoVida treats any value of 0 or less
						// as dead.
						dragao.vida -= playerdano;
			}


	}
}
