// The host's part of the engine: starts the game on the built scene, runs the loop and carries out
// the typed commands, then tells what the GUI drew and what sounded.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Game {
	/// <summary>
	/// Saved values of each static field, public or not, on the game's types that is neither const
	/// nor readonly, skipping types whose names start with "&lt;". They are taken once, on the
	/// first Start before any frame has run, and restored on every Start.
	/// </summary>
	static Dictionary<FieldInfo, object> firstStatics;

	/// <summary>Set by Application.Quit.</summary>
	public static bool ended { get { return EngineLoop.quitRequested; } }

	/// <summary>A new start: the scripts' static state as a fresh program has it, the scene, the first frame.</summary>
	public static string Start() {
		// EngineLoop.Reset also clears the registered prefabs, so Scene.Build must come after it.
		// The one frame runs Start and OnGUI, so the first report already lists controls.
		ResetStatics();
		EngineLoop.Reset();
		Scene.Build();
		EngineLoop.Frame();
		return Report(new StringBuilder());
	}

	static void ResetStatics() {
		if (firstStatics == null) {
			firstStatics = new Dictionary<FieldInfo, object>();
			foreach (Type t in typeof(GameCamera).Assembly.GetTypes()) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
					if (!f.IsLiteral && !f.IsInitOnly && !t.Name.StartsWith("<")) {
						firstStatics[f] = f.GetValue(null);
					}
				}
			}
		}
		foreach (KeyValuePair<FieldInfo, object> kv in firstStatics) {
			// Arrays are cloned so that writes into their elements during one game leave the saved
			// copy intact; any other object is put back as the same instance.
			Array a = kv.Value as Array;
			kv.Key.SetValue(null, a != null ? a.Clone() : kv.Value);
		}
	}

	static void Frames(int count) {
		for (int i = 0; i < count && !ended; i++) {
			EngineLoop.Frame();
		}
	}

	static float Number(string s) {
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	/// <summary>Carries out one command line and returns what the host prints for it.</summary>
	public static string Do(string command) {
		StringBuilder o = new StringBuilder("> " + command + "\n");
		// The command splits into at most two parts, so click keeps button text with spaces whole,
		// while tap and tilt split the rest again into numbers.
		string[] words = command.Trim().Split(new char[] {' '}, 2);
		string[] args = words.Length > 1 ? words[1].Split(' ') : new string[0];
		switch (words[0]) {
		case "click":
		case "tap":
			if (words[0] == "click") {
				GUI.Click(words[1]);
			} else {
				GUI.Tap(Number(args[0]), Number(args[1]));
			}
			// The first frame's OnGUI takes the pending input and sets inputTaken, which must be
			// read here because the next BeginFrame clears it. The second frame redraws the
			// controls after the press took effect, and the report lists those.
			Frames(1);
			if (!GUI.inputTaken) {
				o.Append("nothing there took it\n");
			}
			Frames(1);
			break;
		case "tilt":
			Input.acceleration = new Vector3(Number(args[0]), Number(args[1]), 0f);
			Frames(1);
			break;
		case "key":
			Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
			Frames(1);
			break;
		case "wait":
			// Seconds become whole frames of 0.02 s: wait 1.5 runs 75 frames, while wait 0.01
			// gives 0.5, which rounds to 0 and runs none.
			Frames(Mathf.RoundToInt(Number(words[1]) / EngineLoop.frameTime));
			break;
		case "scene":
			foreach (Component c in UnityEngine.Object.FindObjectsOfType<Component>()) {
				if (c is Collider || c is timed_kill_imp) {
					Ship ship = c.GetComponent<Ship>();
					// Objects carrying a Ship also show hp, and "0.##" prints 12.50 as 12.5.
					o.AppendFormat(CultureInfo.InvariantCulture, "{0} x {1:0.00} z {2:0.00}{3}\n", c.name, c.transform.position.x, c.transform.position.z,
						ship != null ? string.Format(CultureInfo.InvariantCulture, " hp {0:0.##}", ship.hp) : "");
				}
			}
			break;
		default:
			o.Append("commands: click TEXT, tap X Y, tilt X Y, key Escape, wait S, scene\n");
			break;
		}
		return Report(o);
	}

	/// <summary>The last frame's controls, the sounds started since the last report, the music playing.</summary>
	static string Report(StringBuilder o) {
		foreach (DrawnControl d in GUI.lastFrame) {
			o.Append(d.kind);
			if (!string.IsNullOrEmpty(d.text)) {
				o.Append(" \"" + d.text + "\"");
			}
			// A texture name wins; a style's background is listed only when the control has
			// neither a texture nor text.
			string image = d.texture ?? (string.IsNullOrEmpty(d.text) ? d.background : null);
			if (image != null) {
				o.Append(" " + image);
			}
			if (d.kind == "toggle") {
				o.Append(d.on ? " on" : " off");
			}
			o.Append(" " + d.rect + "\n");
		}
		// Sounds are grouped per clip in first-played order and counted: three "laser" plays print
		// "sound laser x3" with the third one's volume, pan and pitch.
		List<string> clips = new List<string>();
		Dictionary<string, int> counts = new Dictionary<string, int>();
		Dictionary<string, PlayedSound> last = new Dictionary<string, PlayedSound>();
		foreach (PlayedSound p in AudioListener.played) {
			if (!counts.ContainsKey(p.clip)) {
				clips.Add(p.clip);
				counts[p.clip] = 0;
			}
			counts[p.clip]++;
			last[p.clip] = p;
		}
		// Cleared so that the next report lists only sounds started after this one.
		AudioListener.played.Clear();
		foreach (string clip in clips) {
			PlayedSound p = last[clip];
			o.AppendFormat(CultureInfo.InvariantCulture, "sound {0} x{1} volume {2:0.000} pan {3:0.00} pitch {4:0.00}\n", clip, counts[clip], p.volume, p.pan, p.pitch);
		}
		foreach (AudioSource s in UnityEngine.Object.FindObjectsOfType<AudioSource>()) {
			if (s.isPlaying) {
				o.AppendFormat(CultureInfo.InvariantCulture, "music {0} volume {1:0.00}\n", s.clip.name, s.volume);
			}
		}
		if (ended) {
			o.Append("quit\n");
		}
		return o.ToString();
	}
}
