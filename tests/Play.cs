using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays from a fresh start through the example's scenes and commands, in a folder of its
// own for the saved progress, and reads what the game prints.
public abstract class Play {
	readonly StringWriter output = new StringWriter();

	protected Play() {
		// The current folder changes before Scenes.Start, so any progress read at start comes from
		// this test's new, empty folder.
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
		Console.SetOut(output);
		Scenes.Start();
	}

	// Runs the commands and gives what they printed.
	protected string Run(params string[] commands) {
		// Cleared first, so the result holds only these commands' output.
		output.GetStringBuilder().Clear();
		foreach (string command in commands) {
			Commands.Run(command);
		}
		return output.ToString();
	}

	// The lines of the last screen printed.
	protected static string[] Screen(string printed) {
		// Throws when nothing printed holds a scene header, as LastIndexOf then gives -1.
		return printed.Substring(printed.LastIndexOf("== scene")).Split('\n');
	}

	// From the start into that level of that bird's hunt, with the progress that unlocks it saved.
	protected string ToLevel(string bird, int level) {
		PlayerPrefs.SetInt("Bird", 1);
		PlayerPrefs.SetInt(bird, level);
		return Run("wait 7", "click Play", "click " + bird, "click PlayToLevelSelection", "click Level" + level);
	}
}
