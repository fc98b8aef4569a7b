// Stand-in for the Heyzap SDK: offline, no publisher id used; an ad shown prints one line.
using System;

namespace Heyzap {
	public static class HeyzapAds {
		// Nothing to connect to offline.
		public static void start(string publisherId, int options) {
		}
	}

	// A kind of ad, each with its own fetched ad.
	public abstract class HZFetchedAd<T> {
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
			Console.WriteLine("[ads] Heyzap " + typeof(T).Name);
		}
	}

	public sealed class HZVideoAd : HZFetchedAd<HZVideoAd> {
	}

	public sealed class HZInterstitialAd : HZFetchedAd<HZInterstitialAd> {
	}
}
