// The five scenes in build order, as the Unity editor would have saved them: just the objects, names,
// tags, components and wiring that the scripts look up. Art is a blank placeholder.
using UnityEngine;
using RAIN.Core;

public static class Scenes {
	// Starts the game afresh in its loading scene, and runs its first frame.
	public static void Start() {
		Engine.Start(("Loading", Loading), ("NewMainmenu", NewMainmenu), ("BirdSelection", BirdSelection), ("LevelSelection", LevelSelection), ("Game", Game));
		Engine.Frame();
	}

	static GameObject Make(string name, GameObject parent = null) {
		GameObject go = new GameObject(name);
		if (parent) {
			go.transform.parent = parent.transform;
		}
		return go;
	}

	// A button with its script and its click sound; on a panel that plays its tweens, a tween too.
	static GameObject Button<T>(string name, GameObject parent, bool tween = false) where T : MonoBehaviour, new() {
		GameObject button = Make(name, parent);
		button.AddComponent<dfButton>();
		button.AddComponent<T>();
		button.AddComponent<AudioSource>();
		if (tween) {
			button.AddComponent<dfTweenVector3>();
		}
		return button;
	}

	// A panel of buttons that carry T, and sprites; the scripts play a tween on each.
	static void Panel<T>(string name, string[] buttons, params string[] sprites) where T : MonoBehaviour, new() {
		GameObject panel = Make(name);
		panel.AddComponent<dfPanel>();
		foreach (string button in buttons) {
			Button<T>(button, panel, true);
		}
		foreach (string sprite in sprites) {
			GameObject go = Make(sprite, panel);
			go.AddComponent<dfTextureSprite>();
			go.AddComponent<dfTweenVector3>();
		}
	}

	static void Loading() {
		GameObject loading = Make("Loading");
		loading.AddComponent<LoadingAds>();
		loading.AddComponent<AdsManager>();
	}

	static void NewMainmenu() {
		Button<UI>("Play", null);
		Button<UI>("More", null);
		Button<UI>("Sound", null).GetComponent<dfButton>().BackgroundSprite = "MUSIC";
		foreach (string name in new[] { "BackgroundSound", "BackgroundMusic" }) {
			GameObject music = Make(name);
			music.AddComponent<BackgroundSound>();
			music.AddComponent<AudioSource>().Play();
		}
		RandomTextureChange slideshow = Make("Slideshow").AddComponent<RandomTextureChange>();
		slideshow.textures = new Texture[7];
		for (int i = 0; i < 7; i++) {
			slideshow.textures[i] = new Texture { name = "Picture" + (i + 1) };
		}
		slideshow.sprite = new dfTextureSprite[2];
		for (int i = 0; i < 2; i++) {
			GameObject slide = Make("Slide" + (i + 1));
			slideshow.sprite[i] = slide.AddComponent<dfTextureSprite>();
			slide.AddComponent<dfTweenGroup>().Tweens.AddRange(new[] { slide.AddComponent<dfTweenVector3>(), slide.AddComponent<dfTweenVector3>() });
		}
		Make("StartAppBackPlugin").AddComponent<StartAppBackPlugin>();
	}

	static void BirdSelection() {
		Make("ScriptForSelectionMenuVariabels").AddComponent<ScriptForSelectionMenuVariabels>();
		foreach (string name in new[] { "Eagle", "Duck", "Pigeon", "PlayToLevelSelection" }) {
			Button<SelectingBirds>(name, null);
		}
		foreach (string name in new[] { "TickEagle", "TickDuck", "TickPigeon" }) {
			Make(name).AddComponent<dfSprite>();
		}
		Panel<YesNoButtonForQuitPanelBirdSelection>("QuitPanelNotForgamePlay", new[] { "Yes", "No" }, "QuitTexture");
	}

	static void LevelSelection() {
		GameObject levels = Make("LevelsPanel");
		levels.AddComponent<dfPanel>();
		for (int i = 1; i <= 6; i++) {
			Button<LevelButtons>("Level" + i, levels);
		}
		Button<LevelButtons>("Share", levels);
		for (int i = 2; i <= 6; i++) {
			Make("Level" + i + "Lock", levels).AddComponent<dfTextureSprite>();
		}
		Make("Levelselection").AddComponent<Levelselection>();
		Make("EscapeButton").AddComponent<EscapeButton>();
		Panel<YesNoButtonForQuitPanelBirdSelection>("QuitPanelNotForgamePlay", new[] { "Yes", "No" }, "QuitTexture");
	}

	static void Game() {
		GameObject player = Make("Player");
		player.tag = "Player";
		player.transform.position = new Vector3(38, 1, 0);
		MainScript main = player.AddComponent<MainScript>();
		main.birds = Birds();
		// Perches beside the space where the flying birds are placed, so that none stands in the line of sight to another.
		main.position = new Vector3[7];
		for (int i = 0; i < 7; i++) {
			main.position[i] = new Vector3(i % 2 == 0 ? -15 : 95, 3, 20 + 5 * i);
		}
		main.maxZOrder = 10;
		player.AddComponent<GunHanddle>();
		GameObject view = Make("AS_ActionCamera", player);
		view.transform.localPosition = new Vector3(0, 1, 0);
		view.AddComponent<AS_ActionCamera>();
		view.AddComponent<Camera>();
		view.AddComponent<Gun>();

		GameObject controls = Make("playingControlsPanel");
		controls.AddComponent<dfPanel>();
		foreach (string name in new[] { "Pause", "Zoom", "Shoot" }) {
			Button<PlayingUIButtons>(name, controls);
		}
		Make("TargetsLabel", controls).AddComponent<dfLabel>();
		Make("TimeLabel", controls).AddComponent<dfLabel>();
		Panel<PlayingUIButtons>("PausePanel", new[] { "Resume", "RestartPause", "BirdSelectionPause" }, "PauseTexture");
		Panel<PlayingUIButtons>("QuitPanel", new[] { "Yes", "No" }, "QuitTexture", "AnimalHunt", "AirSpace");
		Panel<PlayingUIButtons>("LevelComplete", new[] { "NextLevel", "MainMenu", "BirdSelection" }, "LevelSucessTexture");
		Panel<PlayingUIButtons>("LevelFail", new[] { "RestartFail", "MainMenuFail", "BirdSelectionFail" }, "LevelFailTexture");
		Panel<PlayingUIButtons>("LevelFailTime", new[] { "RestartTime", "MainMenuTime", "BirdSelectionTime" }, "LevelTimelTexture");
		Make("WarningSound").AddComponent<AudioSource>();
		GameObject canvas = Make("Canvas");
		Make("LevelFailImage", canvas).SetActive(false);
		Make("LevelCompleteImage", canvas).SetActive(false);
		GameObject plane = Make("Plane");
		plane.tag = "Plane";
		plane.transform.position = new Vector3(38, -0.5f, 50);
		plane.AddComponent<Hit_Normal>();
		plane.AddComponent<BoxCollider>().size = new Vector3(400, 1, 400);
		plane.AddComponent<AudioSource>();
	}

	// Birds 0 to 2 are the flying targets of the Eagle, Duck and Pigeon hunts, 3 to 5 their perched
	// targets, 6 the crow. Kept out of the scene: MainScript copies them.
	static GameObject[] Birds() {
		AnimationClip[] death = { new AnimationClip { name = "Fall", length = 1f }, new AnimationClip { name = "FallFromPerch", length = 1f } };
		string[] names = { "Eagle", "Duck", "Pigeon" };
		GameObject[] birds = new GameObject[7];
		for (int i = 0; i < 7; i++) {
			GameObject bird = Make(i < 6 ? names[i % 3] : "Crow");
			GameObject body = Make("Body", bird), ai = Make("AI", bird), sound = Make("Sound", bird);
			// Hit_Body reads the tag off the body that the ray meets.
			bird.tag = body.tag = i < 3 ? "Flying" : i < 6 ? "IdleToFlying" : "WrongHit";
			bird.AddComponent<Animation>();
			bird.AddComponent<ShootFalse>();
			Hit_Body hit = body.AddComponent<Hit_Body>();
			hit.AI = ai;
			hit.death = death;
			hit.AnimationObject = bird;
			hit.RootObject = bird;
			body.AddComponent<BoxCollider>();
			body.AddComponent<AudioSource>();
			ai.AddComponent<AIRig>();
			sound.AddComponent<ParentChildernScript>();
			sound.AddComponent<AudioSource>();
			Engine.KeepOut(bird);
			birds[i] = bird;
		}
		return birds;
	}
}
