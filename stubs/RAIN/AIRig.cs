// Stand-in for RAIN AI: an AI rig with its working memory. No behaviour tree runs.
using System.Collections.Generic;
using UnityEngine;

namespace RAIN.Core {
	public class AIRig : MonoBehaviour {
		public AI AI;

		// Each rig, copies of a prefab included, gets a memory of its own.
		void Awake() {
			AI = new AI();
		}
	}

	public class AI {
		public RAIN.Memory.RAINMemory WorkingMemory = new RAIN.Memory.RAINMemory();
	}
}

namespace RAIN.Memory {
	public class RAINMemory {
		Dictionary<string, object> items = new Dictionary<string, object>();

		public void SetItem<T>(string itemName, T value) {
			items[itemName] = value;
		}

		public T GetItem<T>(string itemName) {
			return (T)items[itemName];
		}
	}
}
