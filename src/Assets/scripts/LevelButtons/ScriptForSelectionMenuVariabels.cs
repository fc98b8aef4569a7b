/*
 * Holds static state shared between menu scenes and runs the Escape quit prompt. selectBird has
 * one flag per bird (0 Eagle, 1 Duck, 2 Pigeon). Start resets the flags to Pigeon each time this
 * object starts and matches the tick sprites to that. LevelButtons writes levelSelectionNumber
 * before loading scene 4.
 */
using UnityEngine;

public class ScriptForSelectionMenuVariabels : MonoBehaviour {

	public static bool[] selectBird;
	public static int levelSelectionNumber;

	void Awake(){
		GameObject.Find("QuitPanelNotForgamePlay").GetComponent<dfPanel>().IsVisible = false;
	}

	// Use this for initialization
	void Start () {
		selectBird = new bool[3];
		selectBird[2] = true;
		GameObject.Find("TickEagle").GetComponent<dfSprite>().IsVisible = false;
		GameObject.Find("TickDuck").GetComponent<dfSprite>().IsVisible = false;
		GameObject.Find("TickPigeon").GetComponent<dfSprite>().IsVisible = true;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			GameObject.Find("Yes").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("No").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("QuitTexture").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("QuitPanelNotForgamePlay").GetComponent<dfPanel>().IsVisible = true;
			GameObject.Find("QuitPanelNotForgamePlay").GetComponent<dfPanel>().ZOrder = 3;
			// In scene 1 the play button stays disabled while the prompt is up;
			// YesNoButtonForQuitPanelBirdSelection enables it again on No.
			if(Application.loadedLevel == 1){
				GameObject.Find("PlayToLevelSelection").GetComponent<dfButton>().IsEnabled = false;
			}
		}
	}
}
