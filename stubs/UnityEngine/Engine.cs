// Stand-in for the Unity engine: what Unity's player does, called by the host program. It holds the
// scenes in build order, loads them, and runs the frames: Start, Update, coroutines, then the
// destroys and the scene load of the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Engine {
		// 32 frames a second: a length that adds up without rounding.
		public const float frameLength = 1f / 32;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> doomed = new List<Object>();
		internal static (string name, Action build)[] scenes;
		internal static int pendingLevel = -1;
		static List<Routine> routines = new List<Routine>();
		static List<MonoBehaviour> awaiting = new List<MonoBehaviour>();
		static bool loading;
		static int frameCount;

		public static bool quit { get; internal set; }

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float at;
			public int frame;
		}

		// Starts afresh with these scenes, in scene 0.
		public static void Start(params (string name, Action build)[] buildScenes) {
			objects.Clear();
			doomed.Clear();
			routines.Clear();
			scenes = buildScenes;
			pendingLevel = -1;
			frameCount = 0;
			quit = false;
			Time.timeScale = 1f;
			Time.time = 0f;
			Input.released = null;
			Load(0);
		}

		// Keeps a prefab that a scene hands to its scripts out of the scene: it is only copied.
		public static void KeepOut(GameObject prefab) {
			List<GameObject> parts = prefab.Hierarchy().ToList();
			objects.RemoveAll(parts.Contains);
			awaiting.RemoveAll(script => parts.Contains(script.gameObject));
		}

		// The host releases a key: GetKeyUp sees it in the next frame.
		public static void Release(KeyCode key) {
			Input.released = key;
		}

		// The host moves the mouse for the next frame.
		public static void MoveMouse(float x, float y) {
			Input.mouseX = x;
			Input.mouseY = y;
		}

		// Answers whether the frame ended with a scene load.
		public static bool Frame() {
			frameCount++;
			MonoBehaviour[] scripts = Object.FindObjectsOfType<MonoBehaviour>();
			foreach (MonoBehaviour script in scripts) {
				// Start runs here for an enabled script even when its object is inactive, unlike
				// Unity, which waits until the object is active.
				if (script && script.enabled && !script.started) {
					script.started = true;
					script.Call("Start");
				}
			}
			foreach (MonoBehaviour script in scripts) {
				if (script && script.enabled && script.started && script.gameObject.activeInHierarchy) {
					script.Call("Update");
				}
			}
			foreach (Routine routine in routines.ToArray()) {
				if (!routine.owner || !routine.owner.gameObject.activeInHierarchy) {
					routines.Remove(routine);
				}
				else if (frameCount > routine.frame && Time.time >= routine.at) {
					Step(routine);
				}
			}
			Input.released = null;
			MoveMouse(0, 0);
			Time.time += Time.deltaTime;
			Sweep();
			if (pendingLevel < 0) {
				return false;
			}
			int level = pendingLevel;
			pendingLevel = -1;
			Load(level);
			return true;
		}

		// A new script's Awake: at once, or once all of a loading scene's objects exist.
		internal static void Awake(MonoBehaviour script) {
			if (loading) {
				awaiting.Add(script);
			}
			else {
				script.Call("Awake");
			}
		}

		// Runs the routine to its first wait, as Unity does when it starts one.
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps) {
			Routine routine = new Routine { owner = owner, steps = steps };
			routines.Add(routine);
			Step(routine);
		}

		// Waits count scaled time; a null waits for the next frame.
		static void Step(Routine routine) {
			if (!routine.steps.MoveNext()) {
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.at = Time.time + (wait != null ? wait.seconds : 0f);
			routine.frame = frameCount;
		}

		static void Load(int level) {
			foreach (GameObject go in objects.ToArray()) {
				if (!go.transform.root.gameObject.kept) {
					objects.Remove(go);
					go.Destroyed();
				}
			}
			Application.loadedLevel = level;
			loading = true;
			scenes[level].build();
			loading = false;
			MonoBehaviour[] woken = awaiting.ToArray();
			awaiting.Clear();
			foreach (MonoBehaviour script in woken) {
				if (script) {
					script.Call("Awake");
				}
			}
			Sweep();
		}

		static void Sweep() {
			Object[] sweep = doomed.ToArray();
			doomed.Clear();
			foreach (Object obj in sweep) {
				if (obj is GameObject go) {
					foreach (GameObject part in go.Hierarchy().ToList()) {
						objects.Remove(part);
						part.Destroyed();
					}
					go.transform.Attach(null);
				}
				else if (obj is Component component) {
					component.gameObject.components.Remove(component);
					component.destroyed = true;
				}
			}
		}
	}
}
