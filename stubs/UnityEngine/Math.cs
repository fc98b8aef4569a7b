// Stand-in for the Unity engine: vectors, rotations, rounding and random numbers.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float this[int index] {
			// Any index other than 0 or 1 gives z in this stub, unlike Unity, which throws for an
			// index outside 0 to 2.
			get { return index == 0 ? x : index == 1 ? y : z; }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator -(Vector3 a) {
			return new Vector3(-a.x, -a.y, -a.z);
		}

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static float Distance(Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}

	public struct Quaternion {
		public static Quaternion identity {
			get { return new Quaternion(); }
		}
	}

	public static class Mathf {
		// Adding 0 turns -0 into 0, which Unity's Mono prints as 0.
		public static float Round(float f) {
			return (float)Math.Round(f) + 0f;
		}
	}

	public static class Random {
		static System.Random random = new System.Random();

		// The maximum is left out.
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}
}
