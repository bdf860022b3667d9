// Stand-in for the Unity engine: the components the scripts use. No art, sound or physics engine ships, so these
// keep the state the scripts read and write, and write what they play to standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	// With no controller, the Animator keeps its parameters by name; a trigger stays set.
	public class Animator : Behaviour {
		public readonly Dictionary<string, object> parameters = new Dictionary<string, object> ();

		public void SetBool (string name, bool value) {
			parameters[name] = value;
		}

		public void SetTrigger (string name) {
			parameters[name] = true;
		}

		public void SetInteger (string name, int value) {
			parameters[name] = value;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layer) => new AnimatorStateInfo ();
	}

	public struct AnimatorStateInfo {
		// No controller means no states to be in.
		public bool IsName (string name) => false;
	}

	// A state per clip name, made on first use; one clip plays at a time.
	public class Animation : Behaviour {
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		AnimationState playing;

		public AnimationState this[string name] => states.TryGetValue (name, out var state) ? state : states[name] = new AnimationState ();

		public void Play (string name) {
			foreach (var state in states.Values)
				state.time = 0;
			playing = this[name];
			Engine.Log (gameObject.name + ": Animation.Play " + name);
		}

		public bool IsPlaying (string name) => playing == this[name];

		internal void Advance () {
			if (playing != null)
				playing.time += Time.deltaTime;
		}
	}

	public class AnimationState {
		public float time;
		// A placeholder length, as no clips ship.
		public float length = 1;
		public float normalizedTime => time / length;
	}

	public class AudioSource : Behaviour {
		public void Play () {
			Engine.Log (gameObject.name + ": AudioSource.Play");
		}

		public void PlayDelayed (float delay) {
			Engine.Log (FormattableString.Invariant ($"{gameObject.name}: AudioSource.PlayDelayed {delay}"));
		}
	}

	public enum ForceMode2D { Impulse }

	// Mass 1 and gravity 9.81; the body stands on a floor at the height it was placed.
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		float? floor;

		// The scripts push only with impulses, which change velocity at once.
		public void AddRelativeForce (Vector2 force, ForceMode2D mode) {
			velocity = new Vector2 (velocity.x + force.x, velocity.y + force.y);
		}

		internal void Step () {
			var position = transform.position;
			floor ??= position.y;
			velocity.y -= 9.81f * Time.deltaTime;
			position.x += velocity.x * Time.deltaTime;
			position.y += velocity.y * Time.deltaTime;
			if (position.y <= floor) {
				position.y = floor.Value;
				velocity.y = 0;
			}
			transform.position = position;
		}
	}

	public class Collision2D {
		public GameObject gameObject { get; internal set; }
	}

	public class Collider2D : Component {
	}

	public class TextMesh : Component {
		public string text = "";
	}
}
