/*
 * Keeps time at normal speed; seven seconds later shows an interstitial and loads NewMainmenu.
 */
using UnityEngine;

public class LoadingAds : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Time.timeScale = 1f;
		Invoke ("ShowInte", 7f);
	}
	void Update(){
		Time.timeScale = 1f;
	
	}
	void ShowInte(){
		GetComponent <AdsManager>().ShowInterstitial ();
		Application.LoadLevel ("NewMainmenu");
	}
}
