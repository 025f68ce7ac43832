// Stand-in for the Unity engine, not the engine itself: assets loaded by path (the host's prefabs,
// else blank placeholders named by their path), sound that is recorded instead of heard, particle
// systems and line renderers that only keep their state, and player preferences kept in a file.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class Font : Object {
	}

	public class AudioClip : Object {
	}

	public static class Resources {
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		/// <summary>The host's prefab for a path; it leaves the scene and becomes an asset.</summary>
		public static void Register(string path, GameObject prefab) {
			prefab.transform.parent = null;
			EngineLoop.roots.Remove(prefab);
			EngineLoop.Changed();
			prefabs[path] = prefab;
		}

		public static Object Load(string path) {
			return Load(path, typeof(GameObject));
		}

		public static T Load<T>(string path) where T : Object {
			return (T)Load(path, typeof(T));
		}

		/// <summary>
		/// The prefab registered under the path, else a blank asset of the asked type named after
		/// the path's last part; there is no placeholder for a missing prefab.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance) {
			GameObject prefab;
			if (prefabs.TryGetValue(path, out prefab)) {
				return prefab;
			}
			if (systemTypeInstance == typeof(GameObject)) {
				return null;
			}
			Object placeholder = (Object)Activator.CreateInstance(systemTypeInstance);
			placeholder.name = path.Substring(path.LastIndexOf('/') + 1);
			return placeholder;
		}
	}

	public enum AudioVelocityUpdateMode {
		Auto,
		Fixed,
		Dynamic
	}

	/// <summary>One sound that was started: the clip, its volume, pan and pitch.</summary>
	public struct PlayedSound {
		public string clip;
		public float volume, pan, pitch;
	}

	public class AudioListener : Behaviour {
		/// <summary>Every sound started since the host last emptied the list.</summary>
		public static readonly List<PlayedSound> played = new List<PlayedSound>();

		public AudioVelocityUpdateMode velocityUpdateMode;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1f;
		public float pan;
		public float pitch = 1f;
		public bool loop;
		public AudioVelocityUpdateMode velocityUpdateMode;

		/// <summary>True from Play to Stop.</summary>
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
			Record(clip, volume);
		}

		public void Stop() {
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip sound, float volumeScale) {
			Record(sound, volume * volumeScale);
		}

		void Record(AudioClip sound, float v) {
			PlayedSound p;
			p.clip = sound != null ? sound.name : "(none)";
			p.volume = v;
			p.pan = pan;
			p.pitch = pitch;
			AudioListener.played.Add(p);
		}
	}

	public class ParticleSystem : Component {
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}

		/// <summary>Nothing to wipe: this stand-in draws no particles.</summary>
		public void Clear() {
		}
	}

	public class LineRenderer : Component {
		public bool enabled = true;
		public Vector3 start, end;

		public void SetPosition(int index, Vector3 position) {
			if (index == 0) {
				start = position;
			} else {
				end = position;
			}
		}
	}

	/// <summary>Integer settings kept in PlayerPrefs.txt in the working folder, written by Save.</summary>
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> keys;

		static Dictionary<string, int> Keys() {
			if (keys == null) {
				keys = new Dictionary<string, int>();
				if (File.Exists(file)) {
					foreach (string line in File.ReadAllLines(file)) {
						int eq = line.LastIndexOf('=');
						keys[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
					}
				}
			}
			return keys;
		}

		/// <summary>Drops what was read, so the next use reads the file as a new start does.</summary>
		internal static void Forget() {
			keys = null;
		}

		public static bool HasKey(string key) {
			return Keys().ContainsKey(key);
		}

		public static int GetInt(string key) {
			int v;
			Keys().TryGetValue(key, out v);
			return v;
		}

		public static void SetInt(string key, int value) {
			Keys()[key] = value;
		}

		public static void DeleteAll() {
			Keys().Clear();
		}

		public static void Save() {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> kv in Keys()) {
				lines.Add(kv.Key + "=" + kv.Value);
			}
			File.WriteAllLines(file, lines);
		}
	}
}
