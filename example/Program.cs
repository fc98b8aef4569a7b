// The start: does Unity's part for the game's scripts. It builds the scenes, runs the frames and
// passes the player's typed clicks, keys, aim and waits on, one command a line:
//   click NAME, key NAME, aim TAG, wait SECONDS
using System;
using System.Globalization;
using UnityEngine;

Scenes.Start();
Commands.Screen();
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null) {
	Commands.Run(line);
}

public static class Commands {
	// Runs the command and at least one frame, then prints the screen.
	public static void Run(string line) {
		string[] words = line.Trim().Split(' ', 2);
		string argument = words.Length > 1 ? words[1].Trim() : "";
		int frames = 1;
		KeyCode key;
		float seconds;
		if (words[0] == "click") {
			Click(argument);
		}
		else if (words[0] == "key" && Enum.TryParse(argument, out key)) {
			Engine.Release(key);
		}
		else if (words[0] == "aim") {
			Aim(argument);
		}
		else if (words[0] == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
			frames = Math.Max(1, (int)Math.Ceiling(seconds / Engine.frameLength));
		}
		else {
			Console.WriteLine("commands: click NAME, key NAME, aim TAG, wait SECONDS");
		}
		bool loaded = false;
		for (int i = 0; i < frames && !Engine.quit; i++) {
			loaded = Engine.Frame();
		}
		// A scene just loaded is shown once its scripts have started, as Unity draws it.
		while (loaded && !Engine.quit) {
			loaded = Engine.Frame();
		}
		if (!Engine.quit) {
			Screen();
		}
	}

	// The scene, the player's view where the scene has it, then each shown control in scene order: its
	// name, whether it can't be clicked, and a label's text, a button's sprite or a texture sprite's texture.
	public static void Screen() {
		Console.WriteLine("== scene " + Application.loadedLevel + " " + Application.loadedLevelName);
		GameObject view = GameObject.Find("AS_ActionCamera");
		Camera camera = view ? view.GetComponent<Camera>() : null;
		if (camera) {
			Console.WriteLine("view " + camera.fieldOfView.ToString(CultureInfo.InvariantCulture));
		}
		foreach (dfControl control in GameObject.FindObjectsOfType<dfControl>()) {
			if (control.IsVisible) {
				Texture texture = (control as dfTextureSprite)?.Texture;
				string text = (control as dfLabel)?.Text ?? (control as dfButton)?.BackgroundSprite ?? (texture ? texture.name : null);
				Console.WriteLine(control.name + (control.IsEnabled ? "" : " disabled") + (text != null ? " " + text : ""));
			}
		}
	}

	static void Click(string name) {
		GameObject go = GameObject.Find(name);
		dfControl control = go ? go.GetComponent<dfControl>() : null;
		if (!control) {
			Console.WriteLine(name + " is not here");
		}
		else if (!control.IsVisible) {
			Console.WriteLine(name + " is hidden");
		}
		else if (!control.IsEnabled) {
			Console.WriteLine(name + " is disabled");
		}
		else {
			control.Click();
		}
	}

	// Turns the view to the nearest object with that tag, through the mouse axes that AS_ActionCamera reads.
	static void Aim(string tag) {
		GameObject view = GameObject.Find("AS_ActionCamera");
		GameObject target = null;
		foreach (GameObject go in GameObject.FindGameObjectsWithTag(tag)) {
			if (view && (!target || Vector3.Distance(go.transform.position, view.transform.position) < Vector3.Distance(target.transform.position, view.transform.position))) {
				target = go;
			}
		}
		if (!target) {
			Console.WriteLine("nothing to aim at with tag " + tag);
			return;
		}
		Vector3 to = target.transform.position - view.transform.position;
		double yaw = Math.Atan2(to.x, to.z) * 180 / Math.PI, pitch = -Math.Atan2(to.y, Math.Sqrt(to.x * to.x + to.z * to.z)) * 180 / Math.PI;
		double turn = ((yaw - view.transform.eulerAngles.y) % 360 + 540) % 360 - 180;
		Engine.MoveMouse((float)turn, (float)(view.transform.eulerAngles.x - pitch));
	}
}
