/*
 * Holds the dragon's health, which starts at 100 and is lowered by PlayerAttack. At 0 or below it
 * sets morto and shows velho; after 7 s it fires dissipar, and 1 s later it hides velho and sets
 * ended, which loads Fase2.
 */
using UnityEngine;
using System.Collections;

public class DragaoVida : MonoBehaviour {
	public int vida;
	
	public bool morto;
	
	public GameObject velho;
	public Animator velhoanim;
	private bool ended;
	
	// Use this for initialization
	void Start () {
			vida = 100;
	
	}
	

	void Update () {
			Morte ();
		Eventomorte ();
			
		if (ended) {
			Application.LoadLevel("Fase2");
		}
			
		
			
	}
	
	
	void Morte(){
		if (vida <= 0) {
			
			morto = true;
			
		}
	}
	void Eventomorte(){
		if (morto && !ended) {
			
			velho.SetActive(true);
			StartCoroutine(contador());
			
		}
	}
	
	IEnumerator contador() {
			yield return new WaitForSeconds(7);
			velhoanim.SetTrigger("dissipar");
			yield return new WaitForSeconds(1);
			velho.SetActive(false);
			ended = true;
	}
}
