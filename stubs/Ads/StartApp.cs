// Stand-in for the StartApp SDK: offline; an ad shown prints one line.
using System;

namespace StartApp {
	public static class StartAppWrapper {
		static bool loaded, showing;

		// Nothing to set up offline.
		public static void init() {
		}

		public static void loadAd() {
			loaded = true;
		}

		public static void showAd() {
			if (loaded) {
				loaded = false;
				showing = true;
				Console.WriteLine("[ads] StartApp ad");
			}
		}

		// Closes a showing ad and answers true, else answers false.
		public static bool onBackPressed(string gameObjectName) {
			bool closed = showing;
			showing = false;
			return closed;
		}
	}
}
