// Stand-in for the Unity engine: the base of every engine object, with the rules for copying,
// destroying, keeping and finding them.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }
		internal bool destroyed;

		// As in Unity, an object counts as false once destroyed.
		public static implicit operator bool(Object exists) {
			return (object)exists != null && !exists.destroyed;
		}

		// Copies the object with its children and components; fields that point into the original's
		// hierarchy point into the copy's. The copy's Awake runs at once.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = ((GameObject)original).Copy(null, copies);
			copy.transform.position = position;
			foreach (Object part in copies.Values) {
				part.Remap(copies);
			}
			foreach (Object part in copies.Values) {
				if (part is MonoBehaviour script) {
					script.Call("Awake");
				}
			}
			return copy;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj) {
			Engine.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).kept = true;
		}

		// The components of type T on the active objects, in scene order.
		public static T[] FindObjectsOfType<T>() where T : Object {
			List<T> found = new List<T>();
			foreach (GameObject go in Engine.objects) {
				if (go.activeInHierarchy) {
					foreach (Component component in go.components) {
						if (component is T t) {
							found.Add(t);
						}
					}
				}
			}
			return found.ToArray();
		}

		internal Object Clone() {
			return (Object)MemberwiseClone();
		}

		void Remap(Dictionary<Object, Object> copies) {
			for (System.Type type = GetType(); type != typeof(Object); type = type.BaseType) {
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = field.GetValue(this);
					if (value is Object[] array) {
						Object[] remapped = (Object[])array.Clone();
						for (int i = 0; i < remapped.Length; i++) {
							remapped[i] = Copied(remapped[i], copies);
						}
						field.SetValue(this, remapped);
					}
					else if (value is Object part) {
						field.SetValue(this, Copied(part, copies));
					}
				}
			}
		}

		static Object Copied(Object part, Dictionary<Object, Object> copies) {
			Object copy;
			return (object)part != null && copies.TryGetValue(part, out copy) ? copy : part;
		}
	}
}
