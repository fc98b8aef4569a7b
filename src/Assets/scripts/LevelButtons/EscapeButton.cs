/*
 * On a screen with a LevelsPanel, hides the quit panel when the scene loads and brings it up, with
 * its Yes, No and title tweens, when Escape is released.
 */
using UnityEngine;

public class EscapeButton : MonoBehaviour {

	void Awake(){
		GameObject.Find("QuitPanelNotForgamePlay").GetComponent<dfPanel>().IsVisible = false;
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			GameObject.Find("Yes").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("No").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("QuitTexture").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("QuitPanelNotForgamePlay").GetComponent<dfPanel>().IsVisible = true;
			// Quit panel ZOrder 4 against LevelsPanel's 3 draws the prompt in front of the level
			// buttons.
			GameObject.Find("QuitPanelNotForgamePlay").GetComponent<dfPanel>().ZOrder = 4;
			GameObject.Find("LevelsPanel").GetComponent<dfPanel>().ZOrder = 3;
		}
	}
}
