/*
 * Handles presses on the level grid. A press plays the attached click sound. Releasing a LevelN
 * button stores N in ScriptForSelectionMenuVariabels.levelSelectionNumber, shows an interstitial,
 * then loads scene 4. Scene 4 is loaded for every level, so the chosen level travels only through
 * that static field. Levels 1 to 5 use AdsManager; level 6 uses StartApp.
 */
using UnityEngine;
using StartApp;
public class LevelButtons : MonoBehaviour {



	public void OnMouseDown(dfControl control,dfMouseEventArgs mouseEvent){

		// The check lets this handler sit on controls that have no AudioSource, where the audio
		// shortcut has nothing to play.
		if(gameObject.GetComponent<AudioSource>()){
			audio.Play();
		}
	}
	public void OnMouseUp(dfControl control,dfMouseEventArgs mouseEvent){

	
		if(control.name == "Level1"){
			ScriptForSelectionMenuVariabels.levelSelectionNumber = 1;
			AdsManager.Instance.ShowInterstitial();

			Application.LoadLevel(4);
		}

		if(control.name == "Level2"){
			ScriptForSelectionMenuVariabels.levelSelectionNumber = 2;
			AdsManager.Instance.ShowInterstitial();

			Application.LoadLevel(4);
		}

		if(control.name == "Level3"){
			ScriptForSelectionMenuVariabels.levelSelectionNumber = 3;
			AdsManager.Instance.ShowInterstitial();

			Application.LoadLevel(4);
		}

		if(control.name == "Level4"){
			ScriptForSelectionMenuVariabels.levelSelectionNumber = 4;
			AdsManager.Instance.ShowInterstitial();

			Application.LoadLevel(4);
		}

		if(control.name == "Level5"){
			ScriptForSelectionMenuVariabels.levelSelectionNumber = 5;
			AdsManager.Instance.ShowInterstitial();

			Application.LoadLevel(4);
		}

		if(control.name == "Level6"){
			ScriptForSelectionMenuVariabels.levelSelectionNumber = 6;
			// Shows the StartApp ad already loaded, then preloads the next one for a later press.
			StartAppWrapper.showAd();
			StartAppWrapper.loadAd();

			Application.LoadLevel(4);
		}
		if(control.name == "Share")
		{
			// Share disables the level panel only when scene 2 is the loaded scene.
			if(Application.loadedLevel == 2){
				GameObject.Find("LevelsPanel").GetComponent<dfPanel>().IsEnabled = false;
				}
		}

	}

}
