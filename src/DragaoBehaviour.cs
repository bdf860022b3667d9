/*
 * Runs the dragon's legacy Animation clips: a death clip once when DragaoVida reports death, and
 * random attacks while it is alive and Started.start is set. tempoataque waits, then plays one of
 * two attack clips with its sound delayed 1.3 s; PlayerDamage reads those clip names to hurt the
 * player. calculador, started each frame, switches to breathing when a clip nears its end and
 * clears normal 2 s later. temponormal then resets normal and atacando so the next attack can
 * begin.
 */
using UnityEngine;
using System.Collections;

public class DragaoBehaviour : MonoBehaviour {

	
	private bool normal ;
	private bool atacando;
	private AudioSource audio;
	public Animation dragao;
	private int sort;
	private AnimationState info;
	private DragaoVida vida;
	private bool morreu;
	private Started start;
	private bool esperando;
	
	void Start () {
		start = FindObjectOfType (typeof(Started)) as Started;
		audio = GetComponent<AudioSource> ();
		vida = FindObjectOfType (typeof(DragaoVida)) as DragaoVida;
		normal = true;
		dragao = GetComponent<Animation> ();

	}
	
	
	void Update () {

			
			if(vida.morto && !morreu){
				
				dragao.animation.Play("animacao dragao morrendo...");
				morreu = true;
			}
		if (!vida.morto && start.start) {
						// One attack timer waits at a time; normal and atacando let an attack
						// begin only once the last one is over.
						if (!esperando) {
								esperando = true;
								StartCoroutine (tempoataque ());
						}
						temponormal ();
						StartCoroutine (calculador ());


				}

	}
		IEnumerator tempoataque(){


				// Integer Random.Range excludes its upper bound, so the wait is 4 to 7 whole
				// seconds.
				yield return new WaitForSeconds(Random.Range(4,8));
					esperando = false;
					if (normal && !atacando && !vida.morto) {
							sort = Random.Range (1, 3);
							atacando = true;
							if (sort == 1) {
									dragao.animation.Play ("dragao atacando...");
									audio.PlayDelayed(1.3f);
									}
							else if (sort == 2) {
									dragao.animation.Play ("animacao dragao normal");
									audio.PlayDelayed (1.3f);
							}
			
				}

	
		}
		IEnumerator calculador() {


				if(dragao["dragao atacando..."].normalizedTime >= 0.99f){

					dragao.animation.Play ("animacaodragao respirando");
					yield return new WaitForSeconds(2);
					normal = false;
				}
				if(dragao["animacao dragao normal"].normalizedTime >= 0.99f){
					
					dragao.animation.Play ("animacaodragao respirando");
					yield return new WaitForSeconds(2);
					normal = false;
				}
	
		}
	void temponormal(){
		// Both halves need !normal, so this is the same as testing !normal alone.
		if(atacando && !normal || !atacando && !normal){
			Debug.Log ("Porque");
				 normal = true;
				 atacando = false;
					dragao.animation.Play ("animacaodragao respirando");
		
					}

	}

}
