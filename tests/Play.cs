using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scenes share the engine's static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the Player's commands in this process and gives back what it printed.
/// </summary>
public static class Play {

	static Play() {
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
	}

	/// <summary>
	/// Loads the scene (none: stays in the current one), runs the commands and checks that no
	/// exception was printed.
	/// </summary>
	public static string Run(string scene, params string[] commands) {
		return RunAt(1280, 720, scene, commands);
	}

	public static string RunAt(int width, int height, string scene, params string[] commands) {
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try {
			if (scene != null) {
				Engine.SetScreen(width, height);
				Program.Start(scene);
			}
			foreach (string command in commands) {
				Program.Run(command);
			}
		} finally {
			Console.SetOut(console);
		}
		Assert.DoesNotContain("Exception", output.ToString());
		return output.ToString();
	}

	public static T Get<T>(string name) where T : Component {
		return Engine.Find(name).GetComponent<T>();
	}

	public static int Painted(string name) {
		return Program.Painted(Get<SpriteRenderer>(name).sprite.texture);
	}
}
