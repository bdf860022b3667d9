/*
 * Shows a two-way choice until E is pressed: escolha 1 activates one, and 2 activates two. On E it
 * hides texto and stops the loop; choice 1 hands control to the player, and choice 2 loads Fase3,
 * and also cena final once Pegaragua has set fase3.
 */
using UnityEngine;

public class Startedfase2 : MonoBehaviour {

	public bool start ;
	public GameObject texto;
	public int escolha;
	public GameObject one;
	public GameObject two;
	public PlayerControl player;
	public bool fase3;
	// Use this for initialization
	void Start () {
		player = FindObjectOfType (typeof(PlayerControl)) as PlayerControl;
		escolha = 1;
		start = false;
	}
	
	// Update is called once per frame
	void Update () {
				if(!start){
						escolhadopersonagem();
				}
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
				
				// Both arrows step down; the wrap below keeps escolha in 1..2, so from 1 either
				// key gives 0, wrapped to 2, and from 2 either key gives 1.
				if(Input.GetKeyDown(KeyCode.RightArrow)){
						escolha--;
				}
				
				if(escolha < 1){
						escolha = 2;
				}
				if(escolha > 2){
						escolha = 1;
				}
				if(Input.GetKeyDown(KeyCode.E)){
						texto.SetActive(false);
						start = true;
						if(escolha == 1){
								player.start = true;
			}
						if(escolha == 2){
								Application.LoadLevel("Fase3");
					if(fase3){
						Application.LoadLevel("cena final");
					}
			}
		}
	}
}
