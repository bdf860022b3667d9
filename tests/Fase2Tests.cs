/*
 * Plays Fase2 through Game.Play lines and Scene.Hold frames, checking the two-way choice, the
 * cobra, chopping with colisor and the felled tree's path to Fase3. xUnit makes a new instance for
 * each test, so the constructor rebuilds the scene every time while Time keeps counting on.
 */
using UnityEngine;
using Xunit;

public class Fase2Tests {

	public Fase2Tests () {
		Game.Begin ("Fase2");
	}

	static PlayerControl Player => Scene.Find<PlayerControl> ("Player");
	static int PlayerVida => Scene.Find<PlayerVida> ("Player").vida;
	static int Tree => Scene.Find<arvorevida> ("arvore").vida;

	[Fact]
	public void TheChoiceShowsOneAnArrowSwitchesItAndEWithOneLetsPlayerMove () {
		Game.Play ("0.2");
		Assert.True (Scene.Find ("one").activeSelf);
		Assert.False (Scene.Find ("two").activeSelf);
		Game.Play ("0.2 RightArrow");
		Assert.True (Scene.Find ("two").activeSelf);
		Assert.False (Scene.Find ("one").activeSelf);
		Game.Play ("0.2 LeftArrow");
		Assert.True (Scene.Find ("one").activeSelf);
		Game.Play ("0.2 E");
		Assert.False (Scene.Find ("texto").activeSelf);
		Assert.True (Player.start);
	}

	[Fact]
	public void ChoosingTwoLoadsFase3 () {
		Game.Play ("0.2 LeftArrow");
		Game.Play ("0.2 E");
		Assert.Equal ("Fase3", Application.loadedLevelName);
	}

	[Fact]
	public void TheCobraFacesPlayerOutsideTheBandAndStrikesInsideItAgainAfterAPause () {
		Game.Play ("0.2 E");
		Assert.Equal (true, Scene.Parameter ("Cobra", "esquerda"));
		// Player starts at -6 and the cobra at 0; after a second's walk right, the loops poll in
		// 0.1-second lines for a strike of 20, then a quiet 1.9 seconds, then another hit.
		Game.Play ("1 RightArrow");
		for (var step = 0; step < 60 && PlayerVida == 100; step++)
			Game.Play ("0.1");
		Assert.Equal (80, PlayerVida);
		Assert.Equal (true, Scene.Parameter ("Cobra", "ataqueesquerda"));
		Game.Play ("1.9");
		Assert.Equal (80, PlayerVida);
		for (var step = 0; step < 110 && PlayerVida == 80; step++)
			Game.Play ("0.1");
		Assert.True (PlayerVida < 80);
		// Rigidbody2D.Step starts from transform.position each frame, so setting it here moves
		// Player outright.
		Scene.Find ("Player").transform.position = new Vector3 (4, 0, 0);
		Game.Play ("0.1");
		Assert.Equal (true, Scene.Parameter ("Cobra", "direita"));
		Assert.Equal (false, Scene.Parameter ("Cobra", "ataqueesquerda"));
	}

	[Fact]
	public void TheCobrasStrikeCostsNothingWhilePlayerBlocks () {
		Game.Play ("0.2 E");
		Scene.Hold (1, KeyCode.X);
		// The block is already up before Player lands at x 1, and Scene.Hold keeps X down for all
		// 600 frames, where Play would lift it in its last frame.
		Scene.Find ("Player").transform.position = new Vector3 (1, 0, 0);
		Scene.Hold (600, KeyCode.X);
		Assert.Equal (true, Scene.Parameter ("Cobra", "ataquedireita"));
		Assert.Equal (100, PlayerVida);
	}

	[Fact]
	public void ZShowsColisorWhoseTouchOnArvoreCostsTheTreeDanoWithTheChopSound () {
		Game.Play ("0.2 E");
		Scene.Hold (1, KeyCode.Z);
		Assert.True (Scene.Find ("colisor").activeSelf);
		Scene.Hold (1);
		Assert.False (Scene.Find ("colisor").activeSelf);
		// The contact is live only while colisor is on, so Z must stay held; the engine sends the
		// enter messages once while a contact stays live, and half a second costs the tree one 25,
		// from 100 to 75.
		var log = Scene.Log (() => Game.Play ("0.5 Z colisor+arvore"));
		Assert.Equal (75, Tree);
		Assert.Contains ("colisor: AudioSource.Play", log);
	}

	[Fact]
	public void ColisorCostsNothingBeforePlayerMayAttackOrOffTheTree () {
		Game.Play ("0.5 Z colisor+arvore");
		Game.Play ("0.2 E");
		Game.Play ("0.5 Z colisor+gato");
		Assert.Equal (100, Tree);
	}

	[Fact]
	public void TheFelledTreeFallsAndAfterTheChoiceOfTwoMeninaCriesAndFase3Loads () {
		Game.Play ("0.2 E");
		var log = Scene.Log (() => {
			// Z comes up in each line's last frame, hiding colisor and ending the contact, so
			// every line enters anew: four times 25 takes the tree from 100 to 0.
			for (var cut = 0; cut < 4; cut++)
				Game.Play ("0.2 Z colisor+arvore");
		});
		Assert.Contains ("arvore: AudioSource.Play", log);
		Game.Play ("2");
		Assert.Equal (true, Scene.Parameter ("arvore", "Cortada"));
		Assert.Equal (true, Scene.Parameter ("gato", "Caiu"));
		Game.Play ("1");
		Assert.False (Player.start);
		Assert.True (Scene.Find ("escolha").activeSelf);
		Game.Play ("0.2 RightArrow");
		Assert.True (Scene.Find ("escolha two").activeSelf);
		Game.Play ("0.2 E");
		Assert.True (Player.start);
		Assert.Equal (true, Scene.Parameter ("menina", "chorando"));
		Game.Play ("5");
		Assert.Equal ("Fase3", Application.loadedLevelName);
	}
}
