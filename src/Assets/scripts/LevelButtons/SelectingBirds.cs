/*
 * Runs the bird-selection buttons. Awake initialises StartApp and preloads an ad, and a press
 * plays a click. Releasing a bird button records that bird and moves the tick sprite to it;
 * releasing PlayToLevelSelection loads scene 3.
 */
using UnityEngine;

public class SelectingBirds : MonoBehaviour {

	void Awake(){
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();
	}

	public void OnMouseDown(dfControl control,dfMouseEventArgs mouseEvent){
		audio.Play();
	}
	public void OnMouseUp(dfControl control,dfMouseEventArgs mouseEvent){
		if(control.name == "Eagle"){
			SelectBird(0);
			GameObject.Find("TickEagle").GetComponent<dfSprite>().IsVisible = true;
			GameObject.Find("TickDuck").GetComponent<dfSprite>().IsVisible = false;
			GameObject.Find("TickPigeon").GetComponent<dfSprite>().IsVisible = false;
			}
		if(control.name == "Duck"){
			SelectBird(1);
			GameObject.Find("TickEagle").GetComponent<dfSprite>().IsVisible = false;
				GameObject.Find("TickDuck").GetComponent<dfSprite>().IsVisible = true;
			GameObject.Find("TickPigeon").GetComponent<dfSprite>().IsVisible = false;
			}
		if(control.name == "Pigeon"){
			SelectBird(2);
			GameObject.Find("TickEagle").GetComponent<dfSprite>().IsVisible = false;
			GameObject.Find("TickDuck").GetComponent<dfSprite>().IsVisible = false;
			GameObject.Find("TickPigeon").GetComponent<dfSprite>().IsVisible = true;
			}

		if(control.name=="PlayToLevelSelection"){
			Application.LoadLevel(3);	
			}
	}

	/// <summary>
	/// Leaves exactly one flag true: SelectBird(1) gives {false, true, false}. An index outside 0
	/// to 2 clears every flag. The array is created in ScriptForSelectionMenuVariabels.Start.
	/// </summary>
	public void SelectBird(int index){
		for(int i =0;i<ScriptForSelectionMenuVariabels.selectBird.Length;i++){
			if(i == index){
				ScriptForSelectionMenuVariabels.selectBird[i]=true;
			}
			else{
				ScriptForSelectionMenuVariabels.selectBird[i]=false;
			}
		}
	}
}
