// Stand-in for the Unity Ads SDK: offline, no game id used; an ad shown prints one line.
using System;

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		static bool initialized;

		public static void Initialize(string gameId) {
			initialized = true;
		}

		public static bool IsReady() {
			return initialized;
		}

		public static void Show() {
			Console.WriteLine("[ads] Unity Ads video");
		}
	}
}
