/*
 * Drives a snake enemy's Animator from the player's x position and lets it strike on a random
 * timer. Update turns it left when the player is past x = -2 and right past x = 3, then starts the
 * attack coroutine if none is waiting. The coroutine strikes only inside those bounds, takes 20
 * from PlayerVida.vida unless PlayerControl.defendendo is set, and holds ataque for a random pause
 * before clearing esperando so Update can start the next one.
 */
using UnityEngine;
using System.Collections;

public class CobraBehaviour : MonoBehaviour {

	public GameObject cobra;
	public GameObject player;
	public float distancia;
	public Animator cobranim;
	private PlayerVida vida;
	private PlayerControl playerc;
	private bool ataque;	
	private bool esperando;
	// Use this for initialization
	void Start () {
			vida = FindObjectOfType (typeof(PlayerVida)) as PlayerVida;
			playerc = FindObjectOfType (typeof(PlayerControl)) as PlayerControl;
	}
	
	// Update is called once per frame
	void Update () {
			
			Debug.Log (player.transform.position.x);
			// Between -2 and 3 the facing bools are left as they were; for example, at x = -1
			// nothing is set here.
			if (player.transform.position.x < 0) {
					if (player.transform.position.x < -2.0f) {
							Allfalse ();
							cobranim.SetBool ("esquerda", true);
					}
			}

			if (player.transform.position.x > 0) {
					if (player.transform.position.x > 3.0f) {
							Allfalse ();
							cobranim.SetBool ("direita", true);
					}

			}
			// One coroutine at a time waits 1 to 5 whole seconds, then may strike.
			Ataque();
	}

	void Ataque (){

		if (!esperando) {
			esperando = true;
			StartCoroutine(atacando());
		}
	}
	void Allfalse(){
		cobranim.SetBool ("esquerda", false);
		cobranim.SetBool ("ataqueesquerda", false);
		cobranim.SetBool ("direita", false);
		cobranim.SetBool ("ataquedireita", false);

	}
	IEnumerator atacando(){
		yield return new WaitForSeconds(Random.Range(1,6));
		// An x of exactly 0 matches neither side, so no strike happens there.
		if (player.transform.position.x < 0 && !ataque) {
						
						if (player.transform.position.x > -2.0f  ) {
								ataque = true;
								Allfalse ();
								cobranim.SetBool ("ataqueesquerda", true);
								if(!playerc.defendendo){
									vida.vida -= 20;
								}

						}
			
				
		}
		if (player.transform.position.x > 0 && !ataque) {
			
			if (player.transform.position.x < 3.0f) {
				ataque = true;
				Allfalse ();
				cobranim.SetBool ("ataquedireita", true);
				if(!playerc.defendendo){
					vida.vida -= 20;
				}

			}

		}
		// After a strike the coroutine waits 1 to 7 more seconds before clearing ataque, so the
		// pause between strikes is random.
		if (!cobranim.GetCurrentAnimatorStateInfo (0).IsName ("cobra atack esquerda") && ataque) {
			yield return new WaitForSeconds(Random.Range(1,8));
			ataque=false;
		}
		if (!cobranim.GetCurrentAnimatorStateInfo (0).IsName ("cobra atack") && ataque) {
			yield return new WaitForSeconds(Random.Range(1,8));
			ataque = false;
		}
		esperando = false;
	}
}
