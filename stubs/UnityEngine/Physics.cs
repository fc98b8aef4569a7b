// Stand-in for the Unity engine: colliders, bodies and the ray cast that bullets use.
using System;

namespace UnityEngine {
	public class Collider : Component {
	}

	// An upright box around its object's position.
	public class BoxCollider : Collider {
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Rigidbody : Component {
		public Vector3 velocity;

		public void AddForce(Vector3 force) {
			velocity += force;
		}
	}

	public struct RaycastHit {
		public Transform transform;
		public Vector3 point;
		public Collider collider;
	}

	public static class Physics {
		// The nearest box of an active object that the ray meets.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (BoxCollider box in Object.FindObjectsOfType<BoxCollider>()) {
				Vector3 center = box.transform.position;
				float enter = 0f, exit = float.MaxValue;
				for (int axis = 0; axis < 3; axis++) {
					float half = box.size[axis] / 2, from = origin[axis] - center[axis], along = direction[axis];
					if (along == 0f) {
						exit = Math.Abs(from) > half ? -1f : exit;
						continue;
					}
					float t1 = (-half - from) / along, t2 = (half - from) / along;
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter <= exit && enter < nearest) {
					nearest = enter;
					hitInfo = new RaycastHit { transform = box.transform, point = origin + direction * enter, collider = box };
				}
			}
			return nearest < float.MaxValue;
		}
	}
}
