/*
 * Damages the tree when this collider hits an object named arvore while the player holds attack:
 * it lowers the first arvorevida found by dano and plays cortador's sound.
 */
using UnityEngine;

public class CortarArvore : MonoBehaviour {
		public int dano;
		private arvorevida arvore;
		private PlayerControl player;
		public GameObject cortador;
		
		void Start () {
			arvore = FindObjectOfType (typeof(arvorevida)) as arvorevida;
			player = FindObjectOfType (typeof(PlayerControl)) as PlayerControl;

		}
		
		void Update () {
				
		}
		void OnCollisionEnter2D(Collision2D col){
				if(col.gameObject.name == "arvore" && player.atacando){
						arvore.vida -= dano;
					cortador.audio.Play();
				}

		}
}
