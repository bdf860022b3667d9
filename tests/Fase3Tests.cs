/*
 * Plays Fase3 and the two end scenes, calling Game.Begin in each test, and again within a test to
 * start over: the choice's two outcomes, the bucket carried from Balde to Poço to Incendio, the
 * order that chain needs, the ending's timer and the restart from GameOver.
 */
using UnityEngine;
using Xunit;

public class Fase3Tests {
	static string Prompt => Scene.Find<TextMesh> ("prompt").text;

	[Fact]
	public void InFase3ChoosingOneLetsPlayerMoveAndTwoLoadsTheEnding () {
		Game.Begin ("Fase3");
		Game.Play ("0.2 E");
		Assert.True (Scene.Find<PlayerControl> ("Player").start);
		Game.Begin ("Fase3");
		Game.Play ("0.2 RightArrow");
		Game.Play ("0.2 E");
		Assert.Equal ("cena final", Application.loadedLevelName);
	}

	[Fact]
	public void TheBucketFilledAtTheWellPutsOutTheFireAndTheEndingLoads () {
		Game.Begin ("Fase3");
		// Each step needs its contact named in the line: a line without E shows the prompt, and
		// the next one adds E to act.
		Game.Play ("0.2 Player+Balde");
		Assert.Equal ("Pressione E para pegar o balde", Prompt);
		Game.Play ("0.2 E Player+Balde");
		Assert.False (Scene.Find ("Balde").activeSelf);
		Game.Play ("0.2 Player+Poço");
		Assert.Equal ("Pressione E para encher o balde", Prompt);
		Game.Play ("0.2 E Player+Poço");
		Assert.False (Scene.Find ("Poço").activeSelf);
		Game.Play ("0.2 Player+Incendio");
		Assert.Equal ("Apagar as chamas", Prompt);
		Game.Play ("0.2 E Player+Incendio");
		Assert.Equal ("", Prompt);
		Assert.Equal (true, Scene.Parameter ("velho", "Morreu"));
		Assert.True (Scene.Find ("texto2").activeSelf);
		Game.Play ("3");
		Assert.Equal ("cena final", Application.loadedLevelName);
		// A one-frame press, in each of the six frames of the physics steps' cycle (each round is 24 frames).
		for (var frame = 0; frame < 6; frame++) {
			Game.Begin ("Fase3");
			Game.Play ("0.2 Player+Balde");
			// Hold(frame) shifts where the one-frame E lands against the fixed physics steps;
			// frame, 1 and 11 - frame always add up to 12 frames, which is 0.2 seconds.
			Scene.Hold (frame);
			Scene.Hold (1, KeyCode.E);
			Scene.Hold (11 - frame);
			Assert.False (Scene.Find ("Balde").activeSelf);
		}
	}

	[Fact]
	public void TheWellAndTheFireDoNothingOutOfOrder () {
		Game.Begin ("Fase3");
		Game.Play ("0.2 E Player+Poço");
		Game.Play ("0.2 E Player+Incendio");
		Game.Play ("0.2 E Player+Balde");
		Game.Play ("0.2 E Player+Incendio");
		Assert.True (Scene.Find ("Poço").activeSelf);
		Assert.True (Scene.Find ("Incendio").activeSelf);
		Assert.Equal ("", Prompt);
	}

	[Fact]
	public void TheEndingGoesToGameOverAfterTwentyThreeSeconds () {
		Game.Begin ("cena final");
		// The switch must fall between 22.9 and 23.1 seconds after the scene loads.
		Game.Play ("22.9");
		Assert.Equal ("cena final", Application.loadedLevelName);
		Game.Play ("0.2");
		Assert.Equal ("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void RInGameOverBeginsTheDragonFightAgain () {
		Game.Begin ("GameOver");
		Game.Play ("0.2 R");
		Assert.Equal ("Teste", Application.loadedLevelName);
		Game.Play ("6");
		// Six seconds carry the rebuilt Teste past its five-second intro, after which
		// Started.start is true.
		Assert.True (Scene.Find<Started> ("Started").start);
	}
}
