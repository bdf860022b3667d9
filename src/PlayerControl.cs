/*
 * Reads the player's keyboard input, but only while start is set by Started, Startedfase2 or
 * arvorevida. Arrows move at modificador units per second and Space jumps. Z holds atacando for
 * the hit scripts, and X holds defendendo, which blocks damage in CobraBehaviour and PlayerDamage
 * and blocks walking here. Attack and defence each refuse to start while the other is active.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour {

	public int modificador ;
	private  Animator player;
	private bool Onground;
	public int distanciamin;
	public bool defendendo;
	public bool atacando;
	private AudioSource playeraudio;
	public int modificadordano;
	public bool start;
	

	void Start () {
		start = false;
		modificador = 5;
		playeraudio = GetComponent<AudioSource>();
		player = GetComponentInChildren<Animator>();
		
	}

	void Update () {
		if (start) {
			Move ();
			
			
			Pulo ();
			Ataque ();
			Defende ();
			if(defendendo){
				modificadordano = 0;
			}
			if(!defendendo){
				modificadordano = 1;
			}
				
		}



	}

	void Move(){
					if (Input.GetKey (KeyCode.RightArrow) && !defendendo) {
						player.SetBool ("Andaresquerda", false);
						player.SetBool ("Andar", true);
						// With modificador = 5 and a 60 fps frame of about 0.0167 s, this is about
						// 0.083 units per frame.
						var move = Time.deltaTime * modificador;
					transform.Translate (move, 0, 0);
				
						}

					if (Input.GetKey (KeyCode.LeftArrow) && !defendendo) {
						player.SetBool ("Andar", false);
						player.SetBool ("Andaresquerda", true);
						var move = Time.deltaTime * -modificador;
					transform.Translate (move, 0, 0);
				}
					if(!Input.anyKey){
						Allfalse();
					player.SetTrigger("Parado");
				}

				}
	void Pulo(){
					// An exact zero vertical speed counts as standing; the flag is cleared on the
					// jump, so one Space press gives one impulse.
					if (rigidbody2D.velocity.y == 0)
							Onground = true; 
					if (Input.GetKeyDown (KeyCode.Space) && Onground == true) {
							rigidbody2D.AddRelativeForce (Vector2.up * 20, ForceMode2D.Impulse);
							Onground = false;
					}	
				
		}
	void Ataque(){
				if( Input.GetKeyDown(KeyCode.Z) && !defendendo){
					atacando = true;

					playeraudio.Play();
					player.SetTrigger ("Ataque");
				}
				else if(Input.GetKeyUp( KeyCode.Z)){
					atacando = false;

				}
		}
	void Defende(){

				if(Input.GetKey(KeyCode.X) && !atacando){
						defendendo =true;
						player.SetBool( "Defendendo", true);
				}
				else if(Input.GetKeyUp(KeyCode.X) && !atacando){
						defendendo = false;
						Allfalse();
				}
		}
	void Allfalse(){
		player.SetBool ("Andaresquerda", false);
		player.SetBool ("Andar", false);
		player.SetBool("Parado", false);
		player.SetBool("Defendendo", false);
	}
	
}
