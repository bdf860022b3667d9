/*
 * Rebuilds Teste for each test and checks walking, jumping, attack and block, the five-second
 * intro lock, the dragon's attack cycle, damage both ways and the scenes each death loads. Most
 * tests first play 6 seconds to get past the intro. Time is never reset, so begun keeps the time
 * at which the instance is made, and intervals are measured from it.
 */
using UnityEngine;
using Xunit;

public class TesteTests {
	readonly float begun = Time.time;

	public TesteTests () {
		Game.Begin ("Teste");
	}

	static PlayerControl Player => Scene.Find<PlayerControl> ("Player");
	static float PlayerX => Scene.Find ("Player").transform.position.x;
	static Animation Dragon => Scene.Find<Animation> ("Dragao");
	/// <summary>
	/// The stub Animation plays one clip at a time, so this is true while either attack clip is the
	/// current one.
	/// </summary>
	static bool Attacking => Dragon.IsPlaying ("dragao atacando...") || Dragon.IsPlaying ("animacao dragao normal");

	/// <summary>
	/// Polls in 0.1-second lines, at most 80 of them or 8 seconds, and fails if no attack has
	/// begun.
	/// </summary>
	static void WaitForAttack () {
		for (var step = 0; step < 80 && !Attacking; step++)
			Game.Play ("0.1");
		Assert.True (Attacking);
	}

	[Fact]
	public void AfterTheIntroRightArrowWalksFiveUnitsASecond () {
		Game.Play ("6");
		Game.Play ("1 RightArrow");
		// Play holds the arrow in 59 of the 60 frames and lifts it in the last, and the range
		// leaves room for that.
		Assert.InRange (PlayerX, 4.8f, 5.1f);
	}

	[Fact]
	public void ArrowsSetTheirWalkFlagsAndNoKeyClearsThem () {
		Game.Play ("6");
		Scene.Hold (1, KeyCode.RightArrow);
		Assert.Equal (true, Scene.Parameter ("Player", "Andar"));
		// One frame right and one frame left bring x back to about 0, so both ways walk at the
		// same speed.
		Scene.Hold (1, KeyCode.LeftArrow);
		Assert.Equal (false, Scene.Parameter ("Player", "Andar"));
		Assert.Equal (true, Scene.Parameter ("Player", "Andaresquerda"));
		Assert.InRange (PlayerX, -0.01f, 0.01f);
		Scene.Hold (1);
		Assert.Equal (false, Scene.Parameter ("Player", "Andaresquerda"));
		Assert.Equal (true, Scene.Parameter ("Player", "Parado"));
	}

	[Fact]
	public void SpaceJumpsFromTheGroundOnlyAndAgainOnceLanded () {
		Game.Play ("6");
		var body = Scene.Find<Rigidbody2D> ("Player");
		Scene.Hold (1, KeyCode.Space);
		// The frame's gravity step takes 9.81/60, about 0.16, off the jump, so 19.5 to 20 fits a
		// single impulse; a second impulse in the air would have about doubled it, so 19 to 20 two
		// frames later shows it was refused.
		Assert.InRange (body.velocity.y, 19.5f, 20f);
		Scene.Hold (1);
		Scene.Hold (1, KeyCode.Space);
		Assert.InRange (body.velocity.y, 19f, 20f);
		Game.Play ("5");
		Assert.Equal (0f, Scene.Find ("Player").transform.position.y);
		Scene.Hold (1, KeyCode.Space);
		Assert.True (Scene.Find ("Player").transform.position.y > 0);
	}

	[Fact]
	public void ZAttacksWhileHeldWithASoundAndTheAtaqueTrigger () {
		Game.Play ("6");
		var log = Scene.Log (() => Scene.Hold (1, KeyCode.Z));
		Assert.True (Player.atacando);
		Assert.Contains ("Player: AudioSource.Play", log);
		Assert.Equal (true, Scene.Parameter ("Player", "Ataque"));
		Scene.Hold (1);
		Assert.False (Player.atacando);
	}

	[Fact]
	public void XBlocksWhileHeldAndStopsWalkingAndAttacking () {
		Game.Play ("6");
		Scene.Hold (1, KeyCode.X);
		Assert.True (Player.defendendo);
		Assert.Equal (0, Player.modificadordano);
		Assert.Equal (true, Scene.Parameter ("Player", "Defendendo"));
		Scene.Hold (30, KeyCode.X, KeyCode.RightArrow, KeyCode.Z);
		Assert.Equal (0f, PlayerX);
		Assert.False (Player.atacando);
		Scene.Hold (1);
		Assert.False (Player.defendendo);
		Assert.Equal (1, Player.modificadordano);
	}

	[Fact]
	public void TheIntroShowsItsTextAndLocksPlayerAndDragonForFiveSeconds () {
		Game.Play ("4.9 RightArrow");
		Assert.Equal (0f, PlayerX);
		Assert.True (Scene.Find ("texto").activeSelf);
		Assert.False (Scene.Find<Started> ("Started").start);
		Game.Play ("0.2");
		Assert.False (Scene.Find ("texto").activeSelf);
		Assert.True (Player.start);
		Assert.True (Scene.Find<Started> ("Started").start);
	}

	[Fact]
	public void TheDragonAttacksFourToSevenSecondsAfterTheStartThenBreathesAndAttacksAgain () {
		// No PlayDelayed in the first 8.9 seconds and an attack 9 to 12.2 seconds after begun put
		// the first attack 4 to 7 seconds after the five-second start, with slack for the polling.
		Assert.DoesNotContain ("PlayDelayed", Scene.Log (() => Game.Play ("8.9")));
		var log = Scene.Log (WaitForAttack);
		Assert.InRange (Time.time - begun, 9f, 12.2f);
		Assert.Contains ("Dragao: AudioSource.PlayDelayed 1.3", log);
		Game.Play ("1.5");
		Assert.True (Dragon.IsPlaying ("animacaodragao respirando"));
		Game.Play ("2");
		Assert.False (Attacking);
		WaitForAttack ();
	}

	[Fact]
	public void FireCostsTwentyFiveOnlyDuringAnAttackClipAndNothingWhileBlocking () {
		Game.Play ("6");
		WaitForAttack ();
		Game.Play ("0.1 X Player+Fogo");
		Assert.Equal (100, Scene.Find<PlayerVida> ("Player").vida);
		// This empty line names no contact, which clears the touch, so the next line's Fogo
		// contact enters again; after a further 1.2 seconds the attack clip is over and the touch
		// costs nothing.
		Game.Play ("0.05");
		Game.Play ("0.1 Player+Fogo");
		Assert.Equal (75, Scene.Find<PlayerVida> ("Player").vida);
		Assert.Equal (75, Scene.Parameter ("Player", "Vida"));
		Game.Play ("1.2");
		Game.Play ("0.1 Player+Fogo");
		Assert.Equal (75, Scene.Find<PlayerVida> ("Player").vida);
	}

	[Fact]
	public void TouchingCabecadanoCostsTheDragonPlayerdanoOnlyWithZHeld () {
		Game.Play ("6");
		Game.Play ("0.5 Z Player+Cabeçadano");
		Assert.Equal (75, Scene.Find<DragaoVida> ("Dragao").vida);
		Game.Play ("0.1");
		Game.Play ("0.5 Player+Cabeçadano");
		Assert.Equal (75, Scene.Find<DragaoVida> ("Dragao").vida);
	}

	[Fact]
	public void AtZeroTheDragonDiesAndVelhoComesDissipatesGoesAndFase2Loads () {
		Game.Play ("6");
		for (var hit = 0; hit < 4; hit++) {
			// The 0.1-second line between hits ends the contact, so each hit enters again, and
			// four hits of 25 empty the dragon's 100.
			Game.Play ("0.2 Z Player+Cabeçadano");
			Game.Play ("0.1");
		}
		Assert.True (Dragon.IsPlaying ("animacao dragao morrendo..."));
		Assert.True (Scene.Find ("velho").activeSelf);
		Game.Play ("7");
		Assert.True (Dragon.IsPlaying ("animacao dragao morrendo..."));
		Assert.Equal (true, Scene.Parameter ("velho", "dissipar"));
		Assert.True (Scene.Find ("velho").activeSelf);
		Game.Play ("1");
		Assert.Equal ("Fase2", Application.loadedLevelName);
	}

	[Fact]
	public void AtZeroHealthGameOverLoads () {
		Game.Play ("6");
		// With vida at 25, one touch of fire during an attack brings it to 0.
		Scene.Find<PlayerVida> ("Player").vida = 25;
		WaitForAttack ();
		Game.Play ("0.1 Player+Fogo");
		Assert.Equal ("GameOver", Application.loadedLevelName);
	}
}
