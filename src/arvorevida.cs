/*
 * Holds the tree's health, which starts at 100 and is lowered by CortarArvore, and runs the scene
 * after the tree falls. At 0 the morta flag starts timer once: it plays arvored's sound, after 2 s
 * sets the cut-tree and falling-cat animations, and after 1 s more stops player input and opens
 * the choice by setting ativar. escolhadopersonagem then runs each frame until E. Both choices
 * restore control and load Fase3 after 5 s, and choice 2 also sets menina's chorando.
 */
using UnityEngine;
using System.Collections;

public class arvorevida : MonoBehaviour {
		public int vida;
		public Animator arvore;
		public Animator gato;
		public GameObject arvored;
		private bool morta;
		private PlayerControl player;
		public GameObject texto;
		public int escolha;
		public GameObject one;
		public GameObject two;
		private bool ativar;
		public Animator menina;
		
		void Start () {
			player = FindObjectOfType (typeof(PlayerControl)) as PlayerControl;
			vida = 100;
			escolha = 1;
			
		}
		
		 
		 void Update () {
				if (vida <= 0 && !morta) {
						morta = true;
						StartCoroutine (timer ());
				}
				
				if (ativar) {
						escolhadopersonagem ();
				}
		}
		IEnumerator timer() {
				arvored.audio.Play ();
				yield return new WaitForSeconds(2);
				arvore.SetBool ("Cortada", true);
				gato.SetBool ("Caiu", true);
				yield return new WaitForSeconds(1);
				player.start = false;
				texto.SetActive (true);
				ativar = true;
				
		}
		
		IEnumerator timer2() {
				yield return new WaitForSeconds(5);
				Application.LoadLevel ("Fase3");
		}
		void escolhadopersonagem(){
				
				if(escolha == 1){
						
						one.SetActive(true);
						two.SetActive(false);
				}
				if(escolha == 2){
						
						one.SetActive(false);
						two.SetActive(true);
				}
				
				if(Input.GetKeyDown(KeyCode.LeftArrow)){
						escolha--;
				}
				
				// As in Startedfase2, both arrows step down, and the wrap turns either key into a
				// toggle between 1 and 2.
				if(Input.GetKeyDown(KeyCode.RightArrow)){
						escolha--;
				}
				
				if(escolha < 1){
						escolha = 2;
				}
				if(escolha > 2){
						escolha = 1;
				}
				// The choice is made once: ativar is cleared, so later presses change nothing.
				if(Input.GetKeyDown(KeyCode.E)){
						texto.SetActive(false);
						ativar = false;
						if(escolha == 1){
								player.start = true;
								StartCoroutine(timer2());
						}
						if(escolha == 2){
								player.start = true;
								menina.SetBool("chorando", true);
								StartCoroutine(timer2());
						}
				}
		}
}
