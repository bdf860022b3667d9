using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine is one game at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

static class Scene {
	public static GameObject Find (string name) => Engine.Find (name);

	public static T Find<T> (string name) where T : Component => Engine.Find (name).GetComponent<T> ();

	public static object Parameter (string name, string parameter) => Find<Animator> (name).parameters[parameter];

	// Frames with the keys held throughout, for what a line's last frame would undo.
	public static void Hold (int frames, params KeyCode[] keys) {
		for (var frame = 0; frame < frames; frame++)
			Engine.Frame (keys);
	}

	// What the game wrote to standard output while it played.
	public static string Log (Action play) {
		var output = Console.Out;
		var log = new StringWriter ();
		Console.SetOut (log);
		play ();
		Console.SetOut (output);
		return log.ToString ();
	}
}
