using UnityEngine;

public class Restart : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// R reloads the "Teste" scene.
	if(Input.GetKeyDown(KeyCode.R)){
			Application.LoadLevel("Teste");
		}
	}
}
