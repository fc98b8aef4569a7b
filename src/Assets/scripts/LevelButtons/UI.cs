/*
 * Main-menu buttons: Play loads scene 2, More opens a store page in the browser, and Sound toggles
 * the shared BackgroundSound.muted flag.
 */
using UnityEngine;

public class UI : MonoBehaviour {

	public void OnMouseDown(dfControl control,dfMouseEventArgs mouseEvent){
		audio.Play();
	}
	public void OnMouseUp(dfControl control,dfMouseEventArgs mouseEvent){
		if(control.name=="Play"){
			Application.LoadLevel(2);
		}
		if(control.name=="More"){		
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");	
		}
		if(control.name=="Sound"){

			// muted is static, so the choice lasts across scenes. At 0, the button shows the off
			// sprite, both background sources are muted and muted becomes 1; at 1 all of this is
			// reversed. Any other value does nothing.
			if(BackgroundSound.muted == 0){
				GetComponent<dfButton>().BackgroundSprite = "MUSIC off";
				GameObject.Find("BackgroundSound").GetComponent<AudioSource>().mute = true;
				GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().mute = true;
				BackgroundSound.muted = 1;
			}
			else if(BackgroundSound.muted == 1){
				GetComponent<dfButton>().BackgroundSprite = "MUSIC";
				GameObject.Find("BackgroundSound").GetComponent<AudioSource>().mute = false;
				GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().mute = false;
				BackgroundSound.muted = 0;
			}
		}
	

	}

}
