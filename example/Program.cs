// Plays Unity's part for the game's scripts: starts level 0, runs the frame loop and reads one
// command a line: tap NAME, key escape, send NAME METHOD [INT], wait SECONDS, show NAME.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main ()
	{
		Run (Console.In, Console.Out);
	}

	public static void Run (TextReader input, TextWriter output)
	{
		// Engine.Start builds level 0, and one Step runs its first frame before any command is
		// read; the loop ends at the end of input or once the game has quit, and blank lines are
		// skipped without an echo.
		Engine.Start (output, C_Levels.f_Build);
		Engine.Step ();
		string line;
		while (!Engine.HasQuit && (line = input.ReadLine ()) != null) {
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			output.WriteLine ("> " + line.Trim ());
			f_Command (words);
		}
	}

	static void f_Command (string[] words)
	{
		GameObject target = words.Length > 1 ? Engine.Find (words [1]) : null;
		if (words [0] == "wait" && words.Length == 2 && float.TryParse (words [1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) {
			// wait runs round(seconds / 0.02) frames, so wait 1 runs 50, and it stops early if the
			// game quits.
			for (int i = 0; i < Math.Round (seconds / Engine.FrameTime) && !Engine.HasQuit; i++)
				Engine.Step ();
		} else if (words [0] == "key" && words.Length == 2 && words [1] == "escape") {
			Engine.PressKey (KeyCode.Escape);
			// Step clears the key after this one frame, so the press lasts exactly one frame.
			Engine.Step ();
		} else if (!new[] { "tap", "send", "show" }.Contains (words [0]) || words.Length < 2) {
			Engine.Write ("unknown command: " + string.Join (" ", words));
		} else if (target == null) {
			Engine.Write ("no object named " + words [1]);
		} else if (words [0] == "tap") {
			f_Tap (target);
		} else if (words [0] == "send" && words.Length > 2 && words.Skip (3).All (w => int.TryParse (w, NumberStyles.Integer, CultureInfo.InvariantCulture, out _))) {
			object[] args = words.Skip (3).Select (w => (object)int.Parse (w, CultureInfo.InvariantCulture)).ToArray ();
			// The call runs inside the next frame, after Update and before Invokes and coroutines;
			// each behaviour on the object with a matching method is called, and found is true if
			// any had one.
			Engine.Step (() => {
				bool found = false;
				foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour> ())
					found |= Engine.Call (b, words [2], args);
				if (!found)
					Engine.Write (words [1] + " has no " + words [2]);
			});
		} else if (words [0] == "show") {
			f_Show (target);
		} else {
			Engine.Write ("unknown command: " + string.Join (" ", words));
		}
	}

	/// <summary>
	/// The mouse goes down over the collider's centre for one frame and up the next.
	/// </summary>
	static void f_Tap (GameObject target)
	{
		BoxCollider box = target.GetComponent<BoxCollider> ();
		if (box == null) {
			Engine.Write (target.name + " has no collider to tap");
			return;
		}
		Vector3 p = target.transform.position, s = target.transform.localScale;
		// The point is position plus scale times the box centre, axis by axis; f_Box leaves the
		// centre at zero, so it is the object's position. The raycast takes the nearest collider
		// there, which can belong to another object, such as the menu's enabled blocker.
		Engine.Press (new Vector3 (p.x + s.x * box.center.x, p.y + s.y * box.center.y, p.z + s.z * box.center.z));
		Engine.Step ();
		Engine.Release ();
		Engine.Step ();
	}

	static void f_Show (GameObject target)
	{
		Engine.Write (target.name + " at " + target.transform.position + " scale " + target.transform.localScale
			+ (target.activeInHierarchy ? " active" : " inactive"));
		foreach (Component c in target.GetComponents<Component> ())
			Engine.Write ("  " + f_State (c));
	}

	static string f_State (Component c)
	{
		// Animator and AudioSource derive from Behaviour, so their cases stand before the
		// Behaviour case, which gives other behaviours only their type and enabled state.
		switch (c) {
		case RectTransform r:
			return "RectTransform anchoredPosition3D " + r.anchoredPosition3D;
		case BoxCollider b:
			return "BoxCollider " + (b.enabled ? "enabled" : "disabled") + " center " + b.center + " size " + b.size;
		case SpriteRenderer r:
			return "SpriteRenderer " + (r.enabled ? "enabled" : "disabled") + " color " + r.color;
		case TextMesh t:
			return "TextMesh " + t.text;
		case Animator a:
			return "Animator" + string.Concat (a.md_Parameters.Select (p => " " + p.Key + "=" + p.Value));
		case AudioSource a:
			return "AudioSource clip " + (a.clip == null ? "none" : a.clip.name);
		case Behaviour b:
			return c.GetType ().Name + (b.enabled ? " enabled" : " disabled");
		default:
			return c.GetType ().Name;
		}
	}
}
