/*
 * Starts the preMenu and Menu scenes in this process, and the Player as a separate dotnet process.
 * It checks which background each screen shape gets, the scene changes, quitting, and that a muted
 * sound is still muted after a restart.
 */
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests {

	[Theory]
	[InlineData(1280, 720, "back_1280", false)]
	[InlineData(1024, 768, "back_1024", true)]
	[InlineData(720, 1280, "back_1280P", false)]
	[InlineData(768, 1024, "back_1024P", true)]
	public void BackgroundFitsTheScreenShape(int width, int height, string sprite, bool smallScreen) {
		// A wide screen gets the 1280 image, a 4:3 screen gets the 1024 image, and a portrait
		// screen gets the same choice with a P suffix.
		Play.RunAt(width, height, "preMenu");
		Assert.Equal("img/otherImg/" + sprite, Play.Get<SpriteRenderer>("Back").sprite.name);
		Assert.Equal(smallScreen, back.resolutionIphone);
	}

	[Fact]
	public void TitleLoadsMenu() {
		Assert.Contains("scene Menu", Play.Run("preMenu", "tap title"));
	}

	[Fact]
	public void EscapeOrExitButtonQuits() {
		// Quitting prints "quit" as the last line. Carriage returns are removed so the ending
		// compares the same on any platform.
		Assert.EndsWith("quit\n", Play.Run("preMenu", "key Escape").Replace("\r", ""));
		Assert.True(Engine.quitRequested);
		Assert.Contains("quit", Play.Run("preMenu", "tap exitBtn"));
		Assert.True(Engine.quitRequested);
	}

	[Fact]
	public void EscapeOnMenuLoadsPreMenu() {
		// Escape on the Menu goes back to preMenu instead of quitting.
		Assert.Contains("scene preMenu", Play.Run("Menu", "key Escape"));
	}

	/// <summary>
	/// Two runs of the Player: the sound muted in the first is still muted in the second.
	/// </summary>
	[Fact]
	public void MutedSoundHoldsAfterRestart() {
		// All four runs share this one prefs file, and that file is what carries the mute from one
		// run to the next.
		string prefs = Path.GetTempFileName();
		Assert.Contains("alpha=0.5", Player(prefs, "tap soundBtn\nshow soundBtn\n"));
		Assert.Contains("volume=0", Player(prefs, "show music\n"));
		Assert.Contains("alpha=0.5", Player(prefs, "show soundBtn\n"));
		// The trailing space makes the match end at the value itself.
		Assert.Contains("alpha=1 ", Player(prefs, "tap soundBtn\nshow soundBtn\n"));
	}

	private static string Player(string prefs, string input) {
		// Each run starts the Player at the Menu scene from the test output folder.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "Player.dll --scene Menu") {
			WorkingDirectory = System.AppContext.BaseDirectory,
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		};
		start.Environment["PLAYERPREFS_FILE"] = prefs;
		using (Process player = Process.Start(start)) {
			player.StandardInput.Write(input);
			// Closing input tells the Player there are no more commands, and reading all output
			// before waiting keeps a full pipe from stalling the exit.
			player.StandardInput.Close();
			string output = player.StandardOutput.ReadToEnd();
			player.WaitForExit();
			return output;
		}
	}
}
