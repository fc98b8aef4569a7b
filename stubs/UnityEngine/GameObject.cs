// Stand-in for the Unity engine: a scene object with its transform and components.
using System.Collections.Generic;

namespace UnityEngine {
	public sealed class GameObject : Object {
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public Transform transform { get; private set; }

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			Engine.objects.Add(this);
		}

		public Rigidbody rigidbody {
			get { return GetComponent<Rigidbody>(); }
		}

		internal bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only the flag changes here, unlike Unity, which also calls OnEnable or OnDisable on the
		/// object's scripts.
		/// </summary>
		public void SetActive(bool value) {
			active = value;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component component in components) {
				if (component is T t) {
					return t;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour script) {
				Engine.Awake(script);
			}
			return component;
		}

		public static GameObject Find(string name) {
			return Engine.objects.Find(go => go.name == name && go.activeInHierarchy);
		}

		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws
		/// an exception.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.objects.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Engine.objects.Find(go => go.tag == tag && go.activeInHierarchy);
		}

		// This object and all below it, each before its children.
		internal IEnumerable<GameObject> Hierarchy() {
			yield return this;
			foreach (Transform child in transform.children) {
				foreach (GameObject go in child.gameObject.Hierarchy()) {
					yield return go;
				}
			}
		}

		internal GameObject Copy(Transform parent, Dictionary<Object, Object> copies) {
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.active = active;
			copies[this] = copy;
			copies[transform] = copy.transform;
			copy.transform.Attach(parent);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.eulerAngles = transform.eulerAngles;
			foreach (Component component in components) {
				Component part = (Component)component.Clone();
				copy.components.Add(part);
				copies[component] = part;
			}
			foreach (Transform child in transform.children) {
				child.gameObject.Copy(copy.transform, copies);
			}
			return copy;
		}

		internal void Destroyed() {
			destroyed = true;
			transform.destroyed = true;
			foreach (Component component in components) {
				component.destroyed = true;
			}
		}
	}
}
