/*
 * Drives the Levels scene through Play.Run and checks three things: its numbered tiles and their
 * layout, its back button, and the level data that a tile selects.
 */
using UnityEngine;
using Xunit;

public class LevelsTests {

	[Fact]
	public void NumberedTilesChooseTheLevel() {
		Play.Run("Levels");
		for (int i = 1; i <= 16; i++) {
			Assert.Equal(i.ToString(), Engine.Find("label#" + i).GetComponent<MLabel>().text);
		}
		Rect view = MApplication.instance.worldViewArea;
		// Tile #1 is centred one eighth of the view width in from the view's left edge, compared
		// to three decimal places.
		Assert.Equal(view.x + view.width / 8, Engine.Find("tile(Clone)#1").transform.position.x, 3);
		// A higher-numbered tile is placed lower than tile #1, as tile #5 shows here.
		Assert.True(Engine.Find("tile(Clone)#1").transform.position.y > Engine.Find("tile(Clone)#5").transform.position.y);
		// No active object named plain "tile" is found, only its clones.
		Assert.Null(GameObject.Find("tile"));
		// Tapping tile #6 loads Game and stores level 5, so the stored level is the tile's label
		// minus one.
		Assert.Contains("scene Game", Play.Run(null, "tap tile(Clone)#6"));
		Assert.Equal(5, MApplication.instance.currentLevel);
	}

	[Fact]
	public void BackButtonLoadsMenu() {
		Assert.Contains("scene Menu", Play.Run("Levels", "tap BackBtn"));
	}

	[Fact]
	public void LevelDataHasOneEntryPerTile() {
		Play.Run("Levels");
		// The file has 16 entries, so only levels 0 to 15 give info; 16 and -1 give null instead
		// of throwing.
		Assert.Equal(16, new LevelsInfo("xml/levels").levels.Count);
		MApplication.instance.currentLevel = 15;
		Assert.NotNull(MApplication.instance.currentLevelInfo);
		MApplication.instance.currentLevel = 16;
		Assert.Null(MApplication.instance.currentLevelInfo);
		MApplication.instance.currentLevel = -1;
		Assert.Null(MApplication.instance.currentLevelInfo);
	}
}
