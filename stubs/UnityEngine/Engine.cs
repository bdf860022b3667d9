// Stand-in for the Unity engine: input, time, logging, scenes and the frame loop that runs the scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public enum KeyCode { Z, X, E, R, Space, LeftArrow, RightArrow }

	public static class Input {
		static HashSet<KeyCode> held = new HashSet<KeyCode> (), before = new HashSet<KeyCode> ();

		internal static void Hold (IEnumerable<KeyCode> keys) {
			before = held;
			held = new HashSet<KeyCode> (keys);
		}

		public static bool GetKey (KeyCode key) => held.Contains (key);
		public static bool GetKeyDown (KeyCode key) => held.Contains (key) && !before.Contains (key);
		public static bool GetKeyUp (KeyCode key) => before.Contains (key) && !held.Contains (key);
		public static bool anyKey => held.Count > 0;
	}

	public static class Time {
		public static float deltaTime => 1 / 60f;
		public static int frameCount { get; internal set; }
		public static float time => frameCount * deltaTime;
	}

	public static class Debug {
		public static void Log (object message) {
			Engine.Log (message);
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		// The top value is excluded.
		public static int Range (int min, int max) => random.Next (min, max);
	}

	public static class Application {
		internal static string next;
		public static string loadedLevelName { get; internal set; }

		// Takes effect at the end of the frame; the last call in a frame wins.
		public static void LoadLevel (string name) {
			next = name;
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	// Not part of Unity: the player loop that the engine runs, for whoever runs the frames.
	public static class Engine {
		// Builds the named scene's objects.
		public static Action<string> build;
		// Pairs of object names that touch: contacts stand in for 2D physics.
		public static List<string[]> contacts = new List<string[]> ();
		public static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<(IEnumerator routine, float due)> routines = new List<(IEnumerator, float)> ();
		static readonly HashSet<string> touching = new HashSet<string> ();
		static int steps;

		public static GameObject Find (string name) => objects.FirstOrDefault (o => o.name == name);

		public static void Load (string scene) {
			objects.Clear ();
			routines.Clear ();
			touching.Clear ();
			Application.loadedLevelName = scene;
			build (scene);
		}

		public static void Frame (IEnumerable<KeyCode> keys) {
			Input.Hold (keys);
			var scripts = objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			scripts.ForEach (Begin);
			scripts.ForEach (script => Send (script, "Update"));
			// A contact ends at once when its pair is no longer named or an object is gone or off.
			var live = contacts.Where (pair => pair.All (name => Find (name)?.activeSelf == true)).ToList ();
			touching.IntersectWith (live.Select (pair => string.Join ("+", pair)));
			// Physics runs in fixed steps of 0.02 seconds, so one frame in six has no step.
			for (; steps * 0.02f <= Time.time + 0.001f; steps++) {
				scripts.ForEach (script => Send (script, "FixedUpdate"));
				foreach (var pair in live) {
					var enter = touching.Add (string.Join ("+", pair));
					Touch (Find (pair[0]), Find (pair[1]), enter);
					Touch (Find (pair[1]), Find (pair[0]), enter);
				}
			}
			var due = routines.FindAll (r => Time.time >= r.due - Time.deltaTime / 2);
			routines.RemoveAll (due.Contains);
			due.ForEach (r => Run (r.routine));
			foreach (var o in objects.Where (o => o.activeSelf)) {
				o.GetComponent<Animation> ()?.Advance ();
				o.GetComponent<Rigidbody2D> ()?.Step ();
			}
			Time.frameCount++;
			if (Application.next != null) {
				Log ("LoadLevel " + Application.next);
				Load (Application.next);
				Application.next = null;
			}
		}

		// Runs a coroutine up to its next yield; it goes on in the first frame the yield asks for.
		internal static void Run (IEnumerator routine) {
			if (routine.MoveNext ())
				routines.Add ((routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : Time.deltaTime)));
		}

		internal static void Log (object message) {
			Console.WriteLine (FormattableString.Invariant ($"{Time.time:F2} {message}"));
		}

		static void Touch (GameObject self, GameObject other, bool enter) {
			foreach (var script in self.components.OfType<MonoBehaviour> ().ToList ()) {
				if (enter) {
					Send (script, "OnCollisionEnter2D", new Collision2D { gameObject = other });
					Send (script, "OnTriggerEnter2D", new Collider2D { gameObject = other });
				}
				Send (script, "OnTriggerStay2D", new Collider2D { gameObject = other });
			}
		}

		// Start comes before a script's first Update or message, once its object is active.
		static void Begin (MonoBehaviour script) {
			if (script.started || !script.gameObject.activeSelf)
				return;
			script.started = true;
			Call (script, "Start", null);
		}

		static void Send (MonoBehaviour script, string message, object argument = null) {
			Begin (script);
			if (script.gameObject.activeSelf)
				Call (script, message, argument == null ? null : new[] { argument });
		}

		static void Call (MonoBehaviour script, string message, object[] arguments) {
			var method = script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke (script, arguments);
		}
	}
}
