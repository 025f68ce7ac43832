// Stand-in for the Unity engine, not the engine itself: the scene's objects and the frame loop that
// the host runs (Start, FixedUpdate with the physics step, Update, OnGUI).
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class EngineLoop {
		/// <summary>Real seconds one frame lasts.</summary>
		public const float frameTime = 0.02f;

		internal static readonly List<GameObject> roots = new List<GameObject>();
		static List<GameObject> active = new List<GameObject>();
		static bool activeStale = true;
		static float fixedTimeOwed;

		/// <summary>Set by Application.Quit; the host ends after the frame.</summary>
		public static bool quitRequested { get; internal set; }

		/// <summary>Empties the scene and sets every engine state back to the one a new start has.</summary>
		public static void Reset() {
			roots.Clear();
			Changed();
			fixedTimeOwed = 0f;
			quitRequested = false;
			Time.timeScale = 1f;
			Time.deltaTime = 0f;
			Input.acceleration = Vector3.zero;
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
			Physics.Reset();
			GUI.Reset();
			Resources.prefabs.Clear();
			AudioListener.played.Clear();
			PlayerPrefs.Forget();
		}

		internal static void Changed() {
			activeStale = true;
		}

		/// <summary>Every object active in the hierarchy, parents before their children.</summary>
		internal static List<GameObject> ActiveObjects() {
			if (activeStale) {
				active = new List<GameObject>();
				foreach (GameObject root in roots) {
					AddActive(root);
				}
				activeStale = false;
			}
			return active;
		}

		static void AddActive(GameObject go) {
			if (!go.activeSelf) {
				return;
			}
			active.Add(go);
			foreach (Transform child in go.transform.children) {
				AddActive(child.gameObject);
			}
		}

		/// <summary>One frame: starts, the physics steps that the scaled time owes, updates, the GUI.</summary>
		public static void Frame() {
			Time.deltaTime = frameTime * Time.timeScale;
			Send("Start");
			fixedTimeOwed += Time.deltaTime;
			while (Time.timeScale > 0f && fixedTimeOwed >= Time.fixedDeltaTime * 0.999f) {
				fixedTimeOwed -= Time.fixedDeltaTime;
				Send("FixedUpdate");
				Physics.Step();
			}
			Send("Update");
			GUI.BeginFrame();
			Send("OnGUI");
			GUI.EndFrame();
			Input.EndFrame();
		}

		/// <summary>
		/// Calls the method on every enabled behaviour of the active objects, in scene order and, on
		/// one object, in the order the components were added. A behaviour is started first.
		/// </summary>
		static void Send(string message) {
			List<MonoBehaviour> receivers = new List<MonoBehaviour>();
			foreach (GameObject go in ActiveObjects()) {
				foreach (Component c in go.components) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null) {
						receivers.Add(b);
					}
				}
			}
			foreach (MonoBehaviour b in receivers) {
				if (!b.enabled || !b.gameObject.activeInHierarchy) {
					continue;
				}
				if (!b.started) {
					b.started = true;
					Action start = b.Message<Action>("Start");
					if (start != null) {
						start();
					}
				}
				if (message != "Start" && b.enabled && b.gameObject.activeInHierarchy) {
					Action call = b.Message<Action>(message);
					if (call != null) {
						call();
					}
				}
			}
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static float timeScale { get; set; } = 1f;
	}

	public enum KeyCode {
		None,
		Escape
	}

	public static class Input {
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

		/// <summary>The device's tilt; the host sets it.</summary>
		public static Vector3 acceleration { get; set; }

		/// <summary>The host presses a key for the next frame.</summary>
		public static void PressKey(KeyCode key) {
			pressed.Add(key);
		}

		public static bool GetKeyDown(KeyCode key) {
			return pressed.Contains(key);
		}

		internal static void EndFrame() {
			pressed.Clear();
		}
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen {
		public static int width { get { return 720; } }
		public static int height { get { return 1280; } }
		public static int sleepTimeout { get; set; }
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5f;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);

		/// <summary>Width over height of the viewport on the screen.</summary>
		public float aspect { get { return Screen.width * rect.width / (Screen.height * rect.height); } }

		/// <summary>The first camera on an active object.</summary>
		public static Camera main {
			get {
				Camera[] cameras = FindObjectsOfType<Camera>();
				return cameras.Length > 0 ? cameras[0] : null;
			}
		}
	}

	public static class Application {
		public static void Quit() {
			EngineLoop.quitRequested = true;
		}

		/// <summary>Prints the address; nothing is opened.</summary>
		public static void OpenURL(string url) {
			Console.WriteLine("open url: " + url);
		}
	}
}
