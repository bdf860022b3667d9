/*
 * Runs a bucket task in trigger zones: take the Balde, fill it at the Poço, then put out the
 * Incendio, each on an E press. baldevazio and baldecheio track the bucket, so a step shows its
 * prompt only after the step before it. Putting out the fire hides it, sets velho's Morreu, shows
 * texto2 and loads cena final 3 s later. Start sets Startedfase2.fase3.
 */
using UnityEngine;
using System.Collections;

public class Pegaragua : MonoBehaviour {

	private bool baldevazio;
	private bool baldecheio ;
	public bool apagachama;
	public TextMesh text;
	public Animator velho;
	public GameObject texto2;
	public Startedfase2 started;
	private bool apertou;
	private bool usar;
	// Use this for initialization
	void Start () {
		started = FindObjectOfType (typeof(Startedfase2)) as Startedfase2;
		started.fase3 = true;

	}
	
	// Update is called once per frame
	void Update () {
		// E is read each frame and kept for the next physics step, where OnTriggerStay2D runs.
		if (Input.GetKeyDown (KeyCode.E)) {
			apertou = true;
		}
	}

	void FixedUpdate () {
		// usar is true for one physics step after a press, so one press acts once even though
		// OnTriggerStay2D runs every step.
		usar = apertou;
		apertou = false;
	}

	void OnTriggerStay2D(Collider2D col){
		
		if (col.gameObject.name == "Balde" && !baldevazio) {
			
			text.text = "Pressione E para pegar o balde";
			if (usar) {
				text.text = string.Empty;
				baldevazio = true;
				col.gameObject.SetActive(false);
				
				
			}
		}
		if (col.gameObject.name == "Poço" && baldevazio) {
			text.text = "Pressione E para encher o balde";
			if (usar) {
				text.text = string.Empty;
				col.gameObject.SetActive(false);
				baldecheio = true;
				baldevazio = false;
			}
		}
		if(col.gameObject.name == "Incendio" && baldecheio){
					if(baldecheio){
						text.text = "Apagar as chamas";
					}
					if(usar){
						baldevazio = true;
						baldecheio = false;
						text.text = string.Empty;
						apagachama = true;
					col.gameObject.SetActive(false);
					velho.  SetBool("Morreu", true);
						texto2.SetActive(true);
					StartCoroutine(timer());

					}
		}
	}
			IEnumerator timer(){
		yield return new WaitForSeconds (3);
		Application.LoadLevel ("cena final");
			}
}
