// The example plays the Unity engine's part: it builds the scene it is given (Teste when none is), then reads
// standard input, one line a step, `SECONDS [KEY ...] [OBJECT+OBJECT ...]` (`#` starts a comment), runs that many
// seconds of frames with those keys held (down in the first frame, up in the last) and those objects touching, and
// prints the time, the scene and what changed during the line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Game {
	static Dictionary<string, string> before;

	static void Main (string[] args) {
		Begin (args.Length > 0 ? string.Join (" ", args) : "Teste");
		for (string line; (line = Console.ReadLine ()) != null;) {
			line = line.Split ('#')[0].Trim ();
			if (line.Length > 0)
				Console.WriteLine (Play (line));
		}
	}

	public static void Begin (string scene) {
		Engine.build = name => {
			Scenes.Build (name);
			before = State ();
		};
		Engine.Load (scene);
	}

	public static string Play (string line) {
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		var keys = words.Skip (1).Where (w => !w.Contains ('+')).Select (w => Enum.Parse<KeyCode> (w)).ToList ();
		Engine.contacts = words.Skip (1).Where (w => w.Contains ('+')).Select (w => w.Split ('+')).ToList ();
		var frames = (int)Math.Round (float.Parse (words[0], CultureInfo.InvariantCulture) / Time.deltaTime);
		for (var frame = 1; frame <= frames; frame++)
			Engine.Frame (frame < frames ? keys : new List<KeyCode> ());
		var now = State ();
		var changes = now.Where (e => !before.TryGetValue (e.Key, out var old) || old != e.Value).Select (e => e.Key + " " + e.Value).ToList ();
		before = now;
		return FormattableString.Invariant ($"{Time.time:F2} {Application.loadedLevelName}: {string.Join (", ", changes)}");
	}

	// What a player sees: objects on or off and where, the scripts' public plain fields, Animator parameters and texts.
	static Dictionary<string, string> State () {
		var state = new Dictionary<string, string> ();
		foreach (var o in Engine.objects) {
			state[o.name] = o.activeSelf ? "on" : "off";
			state[o.name + " at"] = FormattableString.Invariant ($"({o.transform.position.x:F2}, {o.transform.position.y:F2})");
			foreach (var script in o.GetComponents<MonoBehaviour> ())
				foreach (var field in script.GetType ().GetFields ().Where (f => f.FieldType.IsPrimitive || f.FieldType == typeof (string)))
					state[o.name + "." + script.GetType ().Name + "." + field.Name] = Convert.ToString (field.GetValue (script), CultureInfo.InvariantCulture);
			foreach (var parameter in o.GetComponent<Animator> ()?.parameters ?? new Dictionary<string, object> ())
				state[o.name + ".Animator." + parameter.Key] = Convert.ToString (parameter.Value, CultureInfo.InvariantCulture);
			if (o.GetComponent<TextMesh> () is TextMesh mesh)
				state[o.name + ".text"] = "\"" + mesh.text + "\"";
		}
		return state;
	}
}
