// The scenes, as the Unity editor holds them: each makes its objects, adds their scripts and components, and sets
// the Inspector fields. Where the objects stand is the example's own choice.
using UnityEngine;

public static class Scenes {

	/// <summary>
	/// Engine.Load empties the object list and then calls this through Engine.build, so whatever is
	/// made here is the whole scene; a name with no case builds nothing and leaves the scene empty.
	/// </summary>
	public static void Build (string name) {
		switch (name) {
		case "Teste":
			Teste ();
			break;
		case "Fase2":
			Fase2 ();
			break;
		case "Fase3":
			Fase3 ();
			break;
		case "cena final":
			Make ("Gameovear").AddComponent<Gameovear> ();
			break;
		case "GameOver":
			Make ("Restart").AddComponent<Restart> ();
			break;
		}
	}

	/// <summary>
	/// The GameObject constructor adds the object to Engine.objects, so making it is enough to
	/// place it in the scene; an object made inactive can still be found by name, but the engine
	/// starts none of its scripts and sends them no messages until it is turned on.
	/// </summary>
	static GameObject Make (string name, bool active = true) {
		var made = new GameObject (name);
		made.SetActive (active);
		return made;
	}

	/// <summary>
	/// Rigidbody2D takes its floor from the height at its first step, so y 0 here is the ground the
	/// player lands back on.
	/// </summary>
	static GameObject Player (float x) {
		var player = Make ("Player");
		player.transform.position = new Vector3 (x, 0, 0);
		player.AddComponent<PlayerControl> ();
		player.AddComponent<PlayerVida> ();
		player.AddComponent<Animator> ();
		player.AddComponent<AudioSource> ();
		player.AddComponent<Rigidbody2D> ();
		return player;
	}

	static void Choice () {
		var started = Make ("Startedfase2").AddComponent<Startedfase2> ();
		started.texto = Make ("texto");
		started.one = Make ("one");
		started.two = Make ("two");
	}

	static void Teste () {
		var player = Player (0);
		player.AddComponent<PlayerAttack> ().playerdano = 25;
		player.AddComponent<PlayerDamage> ();
		var dragao = Make ("Dragao");
		dragao.AddComponent<DragaoBehaviour> ();
		var vida = dragao.AddComponent<DragaoVida> ();
		dragao.AddComponent<Animation> ();
		dragao.AddComponent<AudioSource> ();
		// velho starts off; the tests expect it to be on once the dragon dies.
		vida.velho = Make ("velho", false);
		vida.velhoanim = vida.velho.AddComponent<Animator> ();
		Make ("Started").AddComponent<Started> ().texto = Make ("texto");
		Make ("Fogo");
		Make ("Cabeçadano");
	}

	static void Fase2 () {
		var player = Player (-6);
		// colisor starts off; the tests expect Z to show it, and its contacts with arvore count
		// only while it is on.
		var colisor = Make ("colisor", false);
		player.AddComponent<CortaScript> ().colisor = colisor;
		var cortar = colisor.AddComponent<CortarArvore> ();
		cortar.dano = 25;
		cortar.cortador = colisor;
		colisor.AddComponent<AudioSource> ();
		var arvore = Make ("arvore");
		var vida = arvore.AddComponent<arvorevida> ();
		vida.arvore = arvore.AddComponent<Animator> ();
		arvore.AddComponent<AudioSource> ();
		vida.arvored = arvore;
		vida.gato = Make ("gato").AddComponent<Animator> ();
		vida.menina = Make ("menina").AddComponent<Animator> ();
		vida.texto = Make ("escolha", false);
		vida.one = Make ("escolha one", false);
		vida.two = Make ("escolha two", false);
		Choice ();
		var cobra = Make ("Cobra");
		var behaviour = cobra.AddComponent<CobraBehaviour> ();
		behaviour.cobra = cobra;
		behaviour.player = player;
		behaviour.cobranim = cobra.AddComponent<Animator> ();
	}

	static void Fase3 () {
		var pegar = Player (0).AddComponent<Pegaragua> ();
		Choice ();
		// These three carry no scripts; the tests reach them only through contacts named with
		// Player.
		Make ("Balde");
		Make ("Poço");
		Make ("Incendio");
		pegar.velho = Make ("velho").AddComponent<Animator> ();
		pegar.text = Make ("prompt").AddComponent<TextMesh> ();
		pegar.texto2 = Make ("texto2", false);
	}
}
