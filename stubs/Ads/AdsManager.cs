// Stand-in for the game's ad manager, which came with the ad SDKs: offline; an ad shown prints one line.
using System;
using UnityEngine;

public class AdsManager : MonoBehaviour {
	public static AdsManager Instance;

	void Awake() {
		Instance = this;
	}

	public void ShowInterstitial() {
		Console.WriteLine("[ads] interstitial");
	}
}
