// Stand-in for the Unity engine: the player's application, time, input, saved settings and log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Application {
		public static int loadedLevel { get; internal set; }

		public static string loadedLevelName {
			get { return Engine.scenes[loadedLevel].name; }
		}

		// Loads at the end of the frame.
		public static void LoadLevel(int index) {
			Engine.pendingLevel = index;
		}

		public static void LoadLevel(string name) {
			Engine.pendingLevel = Array.FindIndex(Engine.scenes, scene => scene.name == name);
		}

		public static void OpenURL(string url) {
			Console.WriteLine("open " + url);
		}

		// Ends the host's run.
		public static void Quit() {
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	public static class Time {
		public static float timeScale = 1f;
		// Scaled time since the start, as Unity's Time.time.
		internal static float time;

		public static float deltaTime {
			get { return Engine.frameLength * timeScale; }
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public enum KeyCode {
		Escape = 27
	}

	// What the host gives for one frame.
	public static class Input {
		internal static KeyCode? released;
		internal static float mouseX, mouseY;

		public static bool GetKeyUp(KeyCode key) {
			return released == key;
		}

		public static float GetAxis(string axisName) {
			return axisName == "Mouse X" ? mouseX : axisName == "Mouse Y" ? mouseY : 0f;
		}
	}

	// Kept in a text file in the working folder, one key=value a line, so that it outlives the program.
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, int> Read() {
			Dictionary<string, int> prefs = new Dictionary<string, int>();
			if (File.Exists(file)) {
				foreach (string line in File.ReadAllLines(file)) {
					string[] pair = line.Split('=');
					prefs[pair[0]] = int.Parse(pair[1]);
				}
			}
			return prefs;
		}

		public static bool HasKey(string key) {
			return Read().ContainsKey(key);
		}

		public static int GetInt(string key) {
			int value;
			Read().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value) {
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}
}
