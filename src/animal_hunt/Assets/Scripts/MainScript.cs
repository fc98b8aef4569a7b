/*
 * Sets up a level and then runs its timer and pause and time-out screens. Awake hides the menu
 * panels, caches two of them in static fields, spawns birds from the static level and bird choices
 * held in ScriptForSelectionMenuVariabels, and sets the target count and the time limit. Update
 * then counts the time down every frame and refreshes the labels from the static deathCount.
 * Pressing Escape freezes time and mutes audio. When time runs out while not paused, Update shows
 * the time-fail panel once. Awake resets the static fields, so each load of the scene starts from
 * zero kills.
 */
using UnityEngine;
using System;

public class MainScript : MonoBehaviour {
	/// <summary>
	/// Spawn points. Only indices 3, 5 and 6 are read, so the array needs at least seven entries.
	/// </summary>
	public Vector3[] position;
	/// <summary>
	/// Prefabs to spawn. Indices 0 to 2 are placed at random for the chosen bird, 3 to 5 go to
	/// fixed points, and 6 is spawned by CrowInstansiation whatever bird was chosen. The array
	/// needs at least seven entries.
	/// </summary>
	public GameObject[] birds;
	/// <summary>
	/// Kill count shown in the targets label. It is reset in Awake and read every frame, but
	/// nothing in this class increases it.
	/// </summary>
	public static int deathCount;
	/// <summary>
	/// Set in Awake to the level number plus one (level 4 gives 5). Here it is only shown in the
	/// label.
	/// </summary>
	public int numberOftargets;
	/// <summary>
	/// Copied into the quit panel's ZOrder when Escape opens that panel.
	/// </summary>
	public int maxZOrder;
	/// <summary>
	/// Blocks both the Escape menu and the time-out handling. This class sets it false in Awake and
	/// true on time-out, through the Player-tagged object's MainScript.
	/// </summary>
	public bool isPaused;
	bool OnlyOnce2 = true;

	/// <summary>
	/// Seconds left in the level. If levelSelectionNumber is not 1 to 6, it stays at 0, so the
	/// first Update goes straight to the time-out branch.
	/// </summary>
	float time;

	/// <summary>
	/// Guard for the time-out block. It is reset to 0 on each frame that still has time left, and
	/// reaching 1 stops the while body from running again.
	/// </summary>
	int whileLoop;

	/// <summary>
	/// Reset to true in Awake. It is not read in this class.
	/// </summary>
	public static bool OnlyOnce;

	/// <summary>
	/// Static so other scripts can reach the end-of-level panels. Each Awake assigns them again
	/// from the new scene.
	/// </summary>
	public static GameObject LevelCompletePanel;
	public static GameObject GameOverPanel;

	// Use this for initialization
	void Start() {

	}

	//Instantiate a limited number of target animals for each level
	void Awake() {
		// Static fields keep their values between scene loads, so without these resets a restarted
		// level would carry over the old kill count.
		deathCount = 0;
		isPaused = false;
		OnlyOnce = true;

		//Disable pause menu and end level menus at the start.
		GameObject.Find("LevelComplete").GetComponent<dfPanel>().IsVisible = false;
		GameObject.Find("LevelFail").GetComponent<dfPanel>().IsVisible = false;
		GameObject.Find("QuitPanel").GetComponent<dfPanel>().IsVisible = false;
		GameObject.Find("PausePanel").GetComponent<dfPanel>().IsVisible = false;
		GameObject.Find("LevelFailTime").GetComponent<dfPanel>().IsVisible = false;

		//Assigns variables to the end level menus.
		LevelCompletePanel = GameObject.Find("LevelComplete");
		GameOverPanel = GameObject.Find("LevelFail");

		//instansiates animals for the pigeon player depending in what level is selected
		if (ScriptForSelectionMenuVariabels.selectBird[0]) {
			if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 1) {
				// The int overload of Random.Range excludes its max, so spawns land on
				// whole-number coordinates with x from 1 to 75, y from 2 to 19 and z from 41 to
				// 63.
				Instantiate(birds[0], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[3], position[3], Quaternion.identity);
			}
			if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 2) {
				Instantiate(birds[0], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[0], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[3], position[3], Quaternion.identity);
			}
			// Example for level 3: two birds[0] at random points, plus birds[3] at position[3] and
			// at position[6].
			if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 3) {
				Instantiate(birds[0], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[0], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[3], position[3], Quaternion.identity);
				Instantiate(birds[3], position[6], Quaternion.identity);
			}
			if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 4) {
				Instantiate(birds[0], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[0], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[0], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[3], position[3], Quaternion.identity);
				Instantiate(birds[3], position[6], Quaternion.identity);
			}
			if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 5) {
				Instantiate(birds[0], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[0], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[0], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[3], position[3], Quaternion.identity);
				Instantiate(birds[3], position[6], Quaternion.identity);
				Instantiate(birds[3], position[5], Quaternion.identity);
			}
			if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 6) {
				Instantiate(birds[0], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[0], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[0], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[0], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[3], position[3], Quaternion.identity);
				Instantiate(birds[3], position[6], Quaternion.identity);
				Instantiate(birds[3], position[5], Quaternion.identity);
			}
		}

		//instansiates animals for the crow player depending in what level is selected
		if (ScriptForSelectionMenuVariabels.selectBird[1]) {
			if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 1) {
				Instantiate(birds[1], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[4], position[3], Quaternion.identity);
			}
			if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 2) {
				Instantiate(birds[1], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[1], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[4], position[3], Quaternion.identity);
			}
			if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 3) {
				Instantiate(birds[1], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[1], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[4], position[3], Quaternion.identity);
				Instantiate(birds[4], position[6], Quaternion.identity);
			}
			if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 4) {
				Instantiate(birds[1], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[1], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[1], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[4], position[3], Quaternion.identity);
				Instantiate(birds[4], position[6], Quaternion.identity);
			}
			if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 5) {
				Instantiate(birds[1], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[1], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[1], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[4], position[3], Quaternion.identity);
				Instantiate(birds[4], position[6], Quaternion.identity);
				Instantiate(birds[4], position[5], Quaternion.identity);
			}
			if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 6) {
				Instantiate(birds[1], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[1], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[1], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[1], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[4], position[3], Quaternion.identity);
				Instantiate(birds[4], position[6], Quaternion.identity);
				Instantiate(birds[4], position[5], Quaternion.identity);
			}
		}

		//instansiates animals for the seagull player depending in what level is selected
		if (ScriptForSelectionMenuVariabels.selectBird[2]) {
			if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 1) {
				Instantiate(birds[2], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[5], position[3], Quaternion.identity);
			}
			if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 2) {
				Instantiate(birds[2], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[2], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[5], position[3], Quaternion.identity);
			}
			if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 3) {
				Instantiate(birds[2], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[2], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[5], position[3], Quaternion.identity);
				Instantiate(birds[5], position[6], Quaternion.identity);
			}
			if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 4) {
				Instantiate(birds[2], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[2], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[2], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[5], position[3], Quaternion.identity);
				Instantiate(birds[5], position[6], Quaternion.identity);
			}
			if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 5) {
				Instantiate(birds[2], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[2], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[2], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[5], position[3], Quaternion.identity);
				Instantiate(birds[5], position[6], Quaternion.identity);
				Instantiate(birds[5], position[5], Quaternion.identity);
			}
			if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 6) {
				Instantiate(birds[2], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[2], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[2], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[2], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
				Instantiate(birds[5], position[3], Quaternion.identity);
				Instantiate(birds[5], position[6], Quaternion.identity);
				Instantiate(birds[5], position[5], Quaternion.identity);
			}
		}

		// Assigns a value of how many target animals there are to be shot. Also assigns a value of how much time there is to shoot the targets.
		if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 1) {
			CrowInstansiation(1);
			numberOftargets = 2;
			time = 60f;
		}
		if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 2) {
			CrowInstansiation(2);
			numberOftargets = 3;
			time = 90f;
		}
		if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 3) {
			CrowInstansiation(3);

			numberOftargets = 4;
			time = 120f;
		}
		if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 4) {
			CrowInstansiation(4);
			numberOftargets = 5;
			time = 150f;
		}
		if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 5) {
			CrowInstansiation(5);
			numberOftargets = 6;
			time = 180f;
		}
		if (ScriptForSelectionMenuVariabels.levelSelectionNumber == 6) {
			CrowInstansiation(6);
			numberOftargets = 7;
			time = 200f;
		}

		//Displays that starting text on screen for number of targets and time available.
		GameObject.Find("TargetsLabel").GetComponent<dfLabel>().Text = "Target " + deathCount + "/" + numberOftargets;
		// The time is rounded to a whole number for display, so 59.6 seconds shows as "Time 60".
		GameObject.Find("TimeLabel").GetComponent<dfLabel>().Text = "Time " + Mathf.Round(time);
	}

	//Instansiates the individual crows at random position in map space.
	void CrowInstansiation(int levelNo) {
		// Spawns levelNo birds[6] inside the same random box as the targets. A levelNo of zero or
		// less spawns nothing.
		for (int i = 0; i < levelNo; i++) {
			Instantiate(birds[6], new Vector3(UnityEngine.Random.Range(1, 76), UnityEngine.Random.Range(2, 20), UnityEngine.Random.Range(41, 64)), Quaternion.identity);
		}
	}

	// Update is called once per frame
	void Update() {

		//Sets time to normal if anny time scaling is not applied whiel selecting menues.
		if (Time.timeScale > 1f) {
			Time.timeScale = 1f;
		}

		//Stops the low time sound if the game is paused.
		if (isPaused == true) {
			// Runs every frame while paused, so the warning clip stays stopped after a time-out.
			GameObject.Find("WarningSound").GetComponent<AudioSource>().Stop();
		}

		//Plays the low time sound if the game is not paused and it is not already playing
		if (time < 10f && time > 0f && isPaused == false && !GameObject.Find("WarningSound").GetComponent<AudioSource>().isPlaying) {
			GameObject.Find("WarningSound").GetComponent<AudioSource>().Play();
		}

		//updates lable text to show number of targets killed. 
		GameObject.Find("TargetsLabel").GetComponent<dfLabel>().Text = "Target " + deathCount + "/" + numberOftargets;

		//Opens up the escape menu if the escape key is pressed and the pause panel is not enabled.
		if (Input.GetKeyUp(KeyCode.Escape) && isPaused == false) {

			//Stop time and any other sounds in scene.
			Time.timeScale = 0f;
			// Muting keeps each source's playback position, unlike stopping it. Nothing in this
			// class unmutes them again.
			AudioSource[] allMyAudioSources = FindObjectsOfType<AudioSource>();
			for (int i = 0; i < allMyAudioSources.Length; ++i) {
				allMyAudioSources[i].mute = true;
			}

			//Plays all of the UI animations to make sure that they don't play over each other.
			GameObject.Find("Yes").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("No").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("QuitTexture").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("AnimalHunt").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("AirSpace").GetComponent<dfTweenVector3>().Play();
			//Enables the quit panel and diables currently playing controls.
			GameObject.Find("QuitPanel").GetComponent<dfPanel>().IsVisible = true;
			// The quit panel gets the ZOrder value set in the Inspector through maxZOrder.
			GameObject.Find("QuitPanel").GetComponent<dfPanel>().ZOrder = maxZOrder;
			GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible = false;
			//Disables the camera script while game is paused.
			GameObject.Find("AS_ActionCamera").GetComponent<AS_ActionCamera>().enabled = false;
		}

		//While there is still time left count it down.
		if (time > 0.0f) {
			// Time.deltaTime follows timeScale, so the countdown freezes while the Escape menu
			// holds timeScale at 0. Time can end slightly below zero (for example, 0.01 − 0.016 =
			// −0.006), which sends the next frame to the else branch.
			time -= Time.deltaTime;
			// Resetting the guard each running frame keeps the time-out block ready to fire once
			// the timer crosses zero.
			whileLoop = 0;

			//Do this while the game has run out of time but the game is not paused in case of an overlap.
		} else if (isPaused == false) {
			// whileLoop goes from 0 to 1 inside the body, so the body runs once per time-out. Time
			// never rises again in this class, so it will not be reset.
			while (whileLoop < 1) {

				//Stop the low time sound
				GameObject.Find("WarningSound").GetComponent<AudioSource>().Stop();

				//Enables the game over panel
				GameObject.Find("LevelFailTime").GetComponent<dfPanel>().IsVisible = true;

				//Plays UI animations
				GameObject.Find("RestartTime").GetComponent<dfTweenVector3>().Play();
				GameObject.Find("MainMenuTime").GetComponent<dfTweenVector3>().Play();
				GameObject.Find("BirdSelectionTime").GetComponent<dfTweenVector3>().Play();
				GameObject.Find("LevelTimelTexture").GetComponent<dfTweenVector3>().Play();
				//Hides the playing controls panel.
				GameObject.Find("playingControlsPanel").GetComponent<dfPanel>().IsVisible = false;

				//Sets is paused to prevent this script from constantely looping what is in this loop.
				GameObject.FindGameObjectWithTag("Player").GetComponent<MainScript>().isPaused = true;
				// Moves the guard to 1, which ends the while loop after a single pass.
				whileLoop++;
			}
		}


		//Displays number on screen
		GameObject.Find("TimeLabel").GetComponent<dfLabel>().Text = "Time " + Mathf.Round(time);
	}
}
