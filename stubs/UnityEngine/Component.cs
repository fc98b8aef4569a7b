// Stand-in for the Unity engine: what is attached to a GameObject, and the scripts among them.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		// On this object or the first active one below it.
		public T GetComponentInChildren<T>() where T : Component {
			foreach (GameObject go in gameObject.Hierarchy()) {
				T found = go.GetComponent<T>();
				if (go.activeInHierarchy && found != null) {
					return found;
				}
			}
			return null;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		static Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();
		internal bool started;

		public void StartCoroutine(IEnumerator routine) {
			Engine.StartCoroutine(this, routine);
		}

		public void Invoke(string methodName, float time) {
			StartCoroutine(Later(methodName, time));
		}

		IEnumerator Later(string methodName, float time) {
			yield return new WaitForSeconds(time);
			Call(methodName);
		}

		// Calls the script's own method of that name, as Unity calls Awake, Start, Update and the like.
		internal void Call(string method, params object[] args) {
			MethodInfo found;
			if (!methods.TryGetValue((GetType(), method), out found)) {
				found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[(GetType(), method)] = found;
			}
			if (found != null) {
				found.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}
	}
}
