// Stand-in for the Heyzap SDK: offline, no publisher id used; an ad shown prints one line.
using System;

namespace Heyzap {
	public static class HeyzapAds {
		// Nothing to connect to offline.
		public static void start(string publisherId, int options) {
		}
	}

	public static class HZVideoAd {
		static bool fetched;

		public static void fetch() {
			fetched = true;
		}

		// While a fetched ad waits.
		public static bool isAvailable() {
			return fetched;
		}

		public static void show() {
			fetched = false;
			Console.WriteLine("[ads] Heyzap video");
		}
	}

	public static class HZInterstitialAd {
		static bool fetched;

		public static void fetch() {
			fetched = true;
		}

		public static bool isAvailable() {
			return fetched;
		}

		public static void show() {
			fetched = false;
			Console.WriteLine("[ads] Heyzap interstitial");
		}
	}
}
