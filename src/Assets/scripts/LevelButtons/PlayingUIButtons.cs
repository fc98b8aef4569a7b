/*
 * Dispatches taps on the in-game controls and on the pause, fail, time-out and quit panels by
 * control name. Awake caches the player's GunHanddle for Zoom and Shoot, and shows the play
 * controls. Start initialises Unity Ads and Heyzap and prefetches Heyzap video and interstitial
 * ads. Pause freezes time, mutes every AudioSource and hides the controls; Resume and No undo
 * this. Each branch that loads a scene also unmutes all sources, because the mute set by Pause is
 * stored on the AudioSource objects themselves.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class PlayingUIButtons : MonoBehaviour {


	GunHanddle gunHanddle;
	/// <summary>
	/// Allows at most one Unity Ads video per scene load on Pause; Awake sets it back to true
	/// whenever the scene loads again.
	/// </summary>
	bool OnlyOncePause = true;
	void Awake(){
		OnlyOncePause = true;
		gunHanddle = GameObject.FindGameObjectWithTag("Player").GetComponent<GunHanddle>();
		GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible = true;
	}
	void Start(){
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		Heyzap.HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID",0);
		Heyzap.HZVideoAd.fetch ();
		Heyzap.HZInterstitialAd.fetch();
	}
	public void OnMouseDown(dfControl control,dfMouseEventArgs mouseEvent){

		if(GetComponent<AudioSource>()){
			audio.Play();
		}
	}
	public void OnMouseUp(dfControl control,dfMouseEventArgs mouseEvent){
		// Each of the three panels has its own restart button; all of them reload the current
		// scene index.
		if(control.name=="RestartFail" || control.name=="RestartPause"||control.name=="RestartTime"){
			Application.LoadLevel(Application.loadedLevel);
			// timeScale is global and outlasts a scene load, so it is reset here after Pause set
			// it to 0.
			Time.timeScale = 1f;
			// The sources found here include objects kept alive across loads, such as the
			// BackgroundSound object, which would otherwise stay muted from Pause.
			AudioSource[] aSArray = FindObjectsOfType<AudioSource>();
			for (int i =0;i<aSArray.Length;i++){
				aSArray[i].mute = false;
			}
		}
		if(control.name=="BirdSelection"  || control.name=="BirdSelectionPause"  || control.name=="BirdSelectionFail"  || control.name=="BirdSelectionTime"){
			Application.LoadLevel(2);
			Time.timeScale = 1f;
			AudioSource[] aSArray = FindObjectsOfType<AudioSource>();
			for (int i =0;i<aSArray.Length;i++){
				aSArray[i].mute = false;
			}
		}
		if(control.name == "NextLevel"){
			Application.LoadLevel(3);
			Time.timeScale = 1f;
			AudioSource[] aSArray = FindObjectsOfType<AudioSource>();
			for (int i =0;i<aSArray.Length;i++){
				aSArray[i].mute = false;
			}
		}
		if(control.name=="MainMenu" || control.name == "MainMenuFail" || control.name == "MainMenuTime"){
			Application.LoadLevel(0);
			AudioSource[] aSArray = FindObjectsOfType<AudioSource>();
			for (int i =0;i<aSArray.Length;i++){
				aSArray[i].mute = false;
			}
		}
		if(control.name == "Zoom"){
			gunHanddle.Zoom();
			gunHanddle.ZoomAdjust(30);
		}		
		if(control.name == "Shoot"){ 	
			gunHanddle.Shoot();
		}
		// Yes and No belong to the in-game quit panel. No restores play as Resume does but leaves
		// MainScript.isPaused unchanged.
		if (control.name == "Yes") {
			Application.Quit();

		}
		if(control.name == "No"){
			GameObject.Find("QuitPanel").GetComponent<dfPanel>().IsVisible = false;
			GameObject.Find("QuitPanel").GetComponent<dfPanel>().ZOrder = 0;
			GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible = true;
			Time.timeScale = 1f;
			GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>().enabled = true;

			AudioSource[] aSArray = FindObjectsOfType<AudioSource>();
			for (int i =0;i<aSArray.Length;i++){
				aSArray[i].mute = false;
			}
		}

		if(control.name=="Resume"){
			GameObject.Find("PausePanel").GetComponent<dfPanel>().IsVisible = false;
			GameObject.Find("PausePanel").GetComponent<dfPanel>().ZOrder = 0;
			GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible = true;
			Time.timeScale = 1f;
			GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>().enabled = true;
			// Clears the pause flag on MainScript that the Pause branch set.
			GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused = false;

			AudioSource[] aSArray = FindObjectsOfType<AudioSource>();
			for (int i =0;i<aSArray.Length;i++){
				aSArray[i].mute = false;
			}
		}
		if(control.name=="Pause"){
			AudioSource[] aSArray = FindObjectsOfType<AudioSource>();
			// The ad plays only if Unity Ads reports one ready; otherwise the flag stays true and
			// a later Pause can try again.
			if(OnlyOncePause && Advertisement.IsReady()){
				Advertisement.Show();
				OnlyOncePause = false;
			}
			for (int i =0;i<aSArray.Length;i++){
				aSArray[i].mute = true;
			}
			// A timeScale of 0 halts scaled-time motion. The action camera is disabled separately
			// below.
			Time.timeScale = 0f;
			GameObject.Find("Resume").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("RestartPause").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("BirdSelectionPause").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("PauseTexture").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("PausePanel").GetComponent<dfPanel>().IsVisible = true;
			// Uses MainScript.maxZOrder as the pause panel's draw order.
			GameObject.Find("PausePanel").GetComponent<dfPanel>().ZOrder = GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().maxZOrder;
			GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible = false;
			GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>().enabled = false;
			GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused = true;
		}


	}

}
