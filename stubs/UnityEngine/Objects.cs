// Stand-in for the Unity engine: objects, components and vectors, with only the members the scripts and the example use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		// Finds only scripts and components on active objects.
		public static Object FindObjectOfType (Type type) {
			return Engine.objects.Where (o => o.activeSelf).SelectMany (o => o.components).FirstOrDefault (type.IsInstanceOfType);
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public AudioSource audio => GetComponent<AudioSource> ();

		// A new object belongs to the scene being built.
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		/// <summary>
		/// Only the flag changes here; Unity would also send OnEnable or OnDisable to the object's
		/// scripts.
		/// </summary>
		public void SetActive (bool value) {
			activeSelf = value;
		}

		/// <summary>
		/// Unity runs a new script's Awake at once; this stub calls nothing until the engine's next
		/// frame starts the script.
		/// </summary>
		public T AddComponent<T> () where T : Component, new () {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		public T[] GetComponents<T> () where T : Component => components.OfType<T> ().ToArray ();
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public AudioSource audio => GetComponent<AudioSource> ();
		public Animation animation => GetComponent<Animation> ();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D> ();

		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();

		// No hierarchy is kept, so an object is its only child.
		public T GetComponentInChildren<T> () where T : Component => gameObject.GetComponent<T> ();
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Engine.Run (routine);
		}
	}

	public class Transform : Component {
		public Vector3 position;

		public void Translate (float x, float y, float z) {
			position = new Vector3 (position.x + x, position.y + y, position.z + z);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 up => new Vector2 (0, 1);

		public static Vector2 operator * (Vector2 vector, float times) => new Vector2 (vector.x * times, vector.y * times);
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}
}
