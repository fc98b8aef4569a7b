/*
 * Handles the menu quit prompt. No hides the panel and drops it to ZOrder 0; in scene 1 it also
 * re-enables the play button that was disabled when the prompt opened. Yes quits the app.
 */
using UnityEngine;

public class YesNoButtonForQuitPanelBirdSelection : MonoBehaviour {

	public void OnMouseDown(dfControl control,dfMouseEventArgs mouseEvent){
		
		audio.Play();
	}
	public void OnMouseUp(dfControl control,dfMouseEventArgs mouseEvent){
		
		if(control.name == "No"){
			GameObject.Find("QuitPanelNotForgamePlay").GetComponent<dfPanel>().IsVisible = false;
			GameObject.Find("QuitPanelNotForgamePlay").GetComponent<dfPanel>().ZOrder = 0;
			if(Application.loadedLevel == 1){
				GameObject.Find("PlayToLevelSelection").GetComponent<dfButton>().IsEnabled = true;
			}
		}
		if(control.name == "Yes"){


			Application.Quit();
		}

	}

}
