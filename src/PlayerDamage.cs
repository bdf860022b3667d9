/*
 * Hurts the player when its trigger enters the object named Fogo while the dragon plays either
 * attack clip chosen in DragaoBehaviour. GetDamage takes dano from PlayerVida unless
 * PlayerControl.defendendo is set. Start overwrites any Inspector value of dano with 25, so each
 * hit takes a quarter of the starting 100.
 */
using UnityEngine;

public class PlayerDamage : MonoBehaviour {
		private DragaoBehaviour dragao;
		public int dano;
		private PlayerVida vida;
		private PlayerControl player;
		public int tempodedano;
		
		// Use this for initialization
		void Start () {
			dano = 25;
			dragao = FindObjectOfType (typeof(DragaoBehaviour)) as DragaoBehaviour;
			vida = FindObjectOfType (typeof(PlayerVida)) as PlayerVida;
			player = FindObjectOfType (typeof(PlayerControl)) as PlayerControl;
			
			
			
		}
		
		// Update is called once per frame
		void Update () {
			
		}
		void OnTriggerEnter2D(Collider2D col){
			if((col.gameObject.name == "Fogo" && dragao.animation.IsPlaying("dragao atacando...")) || (col.gameObject.name == "Fogo" && dragao.animation.IsPlaying("animacao dragao normal"))){
				
				GetDamage();
				Debug.Log ("AAA");
			}
			
			
		}
		void GetDamage(){
		
			if (!player.defendendo) {
					vida.vida -= dano;
				}

		}
	}
