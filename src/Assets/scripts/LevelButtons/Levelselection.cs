/*
 * Sets the level-selection screen's locks from saved progress for the bird chosen on the
 * bird-selection screen. On first run, when no "Bird" key exists, Start stores a reached level of
 * 1 for each bird and 0 for three increment counters. It then reads the stored level of whichever
 * ScriptForSelectionMenuVariabels.selectBird flag is true (0 Eagle, 1 Duck, 2 Pigeon) and passes
 * it to UpToLevelUnLock. UpToLevelUnLock enables the buttons up to that level and shows a lock
 * sprite on each button above it. Level1 is never touched here, so it keeps its state from the
 * scene.
 */
using UnityEngine;

public class Levelselection : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// All seven keys are written together, so checking "Bird" alone tells whether the defaults
		// exist; its value is not read here.
		if(!PlayerPrefs.HasKey("Bird")){
			PlayerPrefs.SetInt("Bird",1);
			PlayerPrefs.SetInt("Eagle",1);
			PlayerPrefs.SetInt("Duck",1);
			PlayerPrefs.SetInt("Pigeon",1);
			// The three increment counters are only initialised here; nothing in this class reads
			// them.
			PlayerPrefs.SetInt("EagleLevelIncrement",0);
			PlayerPrefs.SetInt("PigeonLevelIncrement",0);
			PlayerPrefs.SetInt("DuckLevelIncrement",0);
		}	
		// At most one of the six comparisons in a block can match, so UpToLevelUnLock runs once
		// per true flag. A stored value outside 1 to 6 leaves the scene's default button states.
		// If more than one flag were true, the later block's call would overwrite the earlier one.
		if(ScriptForSelectionMenuVariabels.selectBird[0]){
			if(PlayerPrefs.GetInt("Eagle") ==1){UpToLevelUnLock(1);}
			if(PlayerPrefs.GetInt("Eagle") ==2){UpToLevelUnLock(2);}
			if(PlayerPrefs.GetInt("Eagle") ==3){UpToLevelUnLock(3);}
			if(PlayerPrefs.GetInt("Eagle") ==4){UpToLevelUnLock(4);}
			if(PlayerPrefs.GetInt("Eagle") ==5){UpToLevelUnLock(5);}
			if(PlayerPrefs.GetInt("Eagle") ==6){UpToLevelUnLock(6);}
		}
		if(ScriptForSelectionMenuVariabels.selectBird[1]){
			if(PlayerPrefs.GetInt("Duck") ==1){UpToLevelUnLock(1);}
			if(PlayerPrefs.GetInt("Duck") ==2){UpToLevelUnLock(2);}
			if(PlayerPrefs.GetInt("Duck") ==3){UpToLevelUnLock(3);}
			if(PlayerPrefs.GetInt("Duck") ==4){UpToLevelUnLock(4);}
			if(PlayerPrefs.GetInt("Duck") ==5){UpToLevelUnLock(5);}
			if(PlayerPrefs.GetInt("Duck") ==6){UpToLevelUnLock(6);}
		}
		if(ScriptForSelectionMenuVariabels.selectBird[2]){
			if(PlayerPrefs.GetInt("Pigeon") ==1){UpToLevelUnLock(1);}
			if(PlayerPrefs.GetInt("Pigeon") ==2){UpToLevelUnLock(2);}
			if(PlayerPrefs.GetInt("Pigeon") ==3){UpToLevelUnLock(3);}
			if(PlayerPrefs.GetInt("Pigeon") ==4){UpToLevelUnLock(4);}
			if(PlayerPrefs.GetInt("Pigeon") ==5){UpToLevelUnLock(5);}
			if(PlayerPrefs.GetInt("Pigeon") ==6){UpToLevelUnLock(6);}
		}
		
	}

	/// <summary>
	/// i is the highest playable level: Level2 up to Level i are enabled with their locks hidden,
	/// and every button above i is disabled with its lock shown. For example, i = 3 enables Level2
	/// and Level3 and locks Level4, Level5 and Level6. Each branch sets all five buttons, so a
	/// later call with a lower value locks levels again. Any value other than 1 to 6 changes
	/// nothing. Each object is looked up by name with GameObject.Find, so every LevelN and
	/// LevelNLock object must exist and be active.
	/// </summary>
	public void UpToLevelUnLock(int i){

		// Only Level1 playable; every other button is locked.
		if(i ==1){
			GameObject.Find("Level2").GetComponent<dfButton>().IsEnabled = false;
			GameObject.Find("Level2Lock").GetComponent<dfTextureSprite>().IsVisible = true;
			GameObject.Find("Level3").GetComponent<dfButton>().IsEnabled = false;
			GameObject.Find("Level3Lock").GetComponent<dfTextureSprite>().IsVisible = true;
			GameObject.Find("Level4").GetComponent<dfButton>().IsEnabled = false;
			GameObject.Find("Level4Lock").GetComponent<dfTextureSprite>().IsVisible = true;
			GameObject.Find("Level5").GetComponent<dfButton>().IsEnabled = false;
			GameObject.Find("Level5Lock").GetComponent<dfTextureSprite>().IsVisible = true;
			GameObject.Find("Level6").GetComponent<dfButton>().IsEnabled = false;
			GameObject.Find("Level6Lock").GetComponent<dfTextureSprite>().IsVisible = true;
		}
		if(i ==2){
			GameObject.Find("Level2").GetComponent<dfButton>().IsEnabled = true;
			GameObject.Find("Level2Lock").GetComponent<dfTextureSprite>().IsVisible = false;
			GameObject.Find("Level3").GetComponent<dfButton>().IsEnabled = false;
			GameObject.Find("Level3Lock").GetComponent<dfTextureSprite>().IsVisible = true;
			GameObject.Find("Level4").GetComponent<dfButton>().IsEnabled = false;
			GameObject.Find("Level4Lock").GetComponent<dfTextureSprite>().IsVisible = true;
			GameObject.Find("Level5").GetComponent<dfButton>().IsEnabled = false;
			GameObject.Find("Level5Lock").GetComponent<dfTextureSprite>().IsVisible = true;
			GameObject.Find("Level6").GetComponent<dfButton>().IsEnabled = false;
			GameObject.Find("Level6Lock").GetComponent<dfTextureSprite>().IsVisible = true;
		}
		if(i ==3){
			GameObject.Find("Level2").GetComponent<dfButton>().IsEnabled = true;
			GameObject.Find("Level2Lock").GetComponent<dfTextureSprite>().IsVisible = false;
			GameObject.Find("Level3").GetComponent<dfButton>().IsEnabled = true;
			GameObject.Find("Level3Lock").GetComponent<dfTextureSprite>().IsVisible = false;
			GameObject.Find("Level4").GetComponent<dfButton>().IsEnabled = false;
			GameObject.Find("Level4Lock").GetComponent<dfTextureSprite>().IsVisible = true;
			GameObject.Find("Level5").GetComponent<dfButton>().IsEnabled = false;
			GameObject.Find("Level5Lock").GetComponent<dfTextureSprite>().IsVisible = true;
			GameObject.Find("Level6").GetComponent<dfButton>().IsEnabled = false;
			GameObject.Find("Level6Lock").GetComponent<dfTextureSprite>().IsVisible = true;
		}
		if(i ==4){
			GameObject.Find("Level2").GetComponent<dfButton>().IsEnabled = true;
			GameObject.Find("Level2Lock").GetComponent<dfTextureSprite>().IsVisible = false;
			GameObject.Find("Level3").GetComponent<dfButton>().IsEnabled = true;
			GameObject.Find("Level3Lock").GetComponent<dfTextureSprite>().IsVisible = false;
			GameObject.Find("Level4").GetComponent<dfButton>().IsEnabled = true;
			GameObject.Find("Level4Lock").GetComponent<dfTextureSprite>().IsVisible = false;
			GameObject.Find("Level5").GetComponent<dfButton>().IsEnabled = false;
			GameObject.Find("Level5Lock").GetComponent<dfTextureSprite>().IsVisible = true;
			GameObject.Find("Level6").GetComponent<dfButton>().IsEnabled = false;
			GameObject.Find("Level6Lock").GetComponent<dfTextureSprite>().IsVisible = true;
		}
		if(i ==5){
			GameObject.Find("Level2").GetComponent<dfButton>().IsEnabled = true;
			GameObject.Find("Level2Lock").GetComponent<dfTextureSprite>().IsVisible = false;
			GameObject.Find("Level3").GetComponent<dfButton>().IsEnabled = true;
			GameObject.Find("Level3Lock").GetComponent<dfTextureSprite>().IsVisible = false;
			GameObject.Find("Level4").GetComponent<dfButton>().IsEnabled = true;
			GameObject.Find("Level4Lock").GetComponent<dfTextureSprite>().IsVisible = false;
			GameObject.Find("Level5").GetComponent<dfButton>().IsEnabled = true;
			GameObject.Find("Level5Lock").GetComponent<dfTextureSprite>().IsVisible = false;
			GameObject.Find("Level6").GetComponent<dfButton>().IsEnabled = false;
			GameObject.Find("Level6Lock").GetComponent<dfTextureSprite>().IsVisible = true;
		}
		
		// Every level unlocked and every lock hidden.
		if(i ==6){
			GameObject.Find("Level2").GetComponent<dfButton>().IsEnabled = true;
			GameObject.Find("Level2Lock").GetComponent<dfTextureSprite>().IsVisible = false;
			GameObject.Find("Level3").GetComponent<dfButton>().IsEnabled = true;
			GameObject.Find("Level3Lock").GetComponent<dfTextureSprite>().IsVisible = false;
			GameObject.Find("Level4").GetComponent<dfButton>().IsEnabled = true;
			GameObject.Find("Level4Lock").GetComponent<dfTextureSprite>().IsVisible = false;
			GameObject.Find("Level5").GetComponent<dfButton>().IsEnabled = true;
			GameObject.Find("Level5Lock").GetComponent<dfTextureSprite>().IsVisible = false;
			GameObject.Find("Level6").GetComponent<dfButton>().IsEnabled = true;
			GameObject.Find("Level6Lock").GetComponent<dfTextureSprite>().IsVisible = false;
		}
	}
}
