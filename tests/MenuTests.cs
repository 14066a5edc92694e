/*
 * Runs the Menu, preMenu and Game scenes to check several things: the character tile list and its
 * layout, the scroll arrows and their limits, choosing a character for Game, the sound toggle and
 * its saved state, and the music object that carries over from one scene to the next. Volumes are
 * static, so the sound test sets them before it starts.
 */
using UnityEngine;
using Xunit;

public class MenuTests {

	[Fact]
	public void OneTilePerCharacterFifteenApart() {
		Play.Run("Menu");
		// The menu holds one tile per character, in the order of Constants.animalNames.
		Menu menu = Play.Get<Menu>("Menu");
		Assert.Equal(Constants.CHARACTERS_TOTAL, menu.items.Count);
		for (int i = 0; i < Constants.CHARACTERS_TOTAL; i++) {
			string name = Constants.animalNames[i];
			GameObject tile = menu.items[i];
			Assert.Equal(name, tile.name);
			// Each tile's sprite path repeats the name, for example Fox gives
			// img/imgPaint/Fox/Fox.
			Assert.Equal("img/imgPaint/" + name + "/" + name, tile.GetComponent<SpriteRenderer>().sprite.name);
			// The caption is a child object named after the tile plus "Label".
			Assert.Equal(tile, GameObject.Find(name + "Label").transform.parent.gameObject);
			Assert.Equal(menu.panel.transform, tile.transform.parent);
			Assert.Equal(i, tile.GetComponent<CMenuElement>().number);
			if (i > 0) {
				// Each tile sits exactly 15 units below the one before it.
				Assert.Equal(15f, menu.items[i - 1].transform.position.y - tile.transform.position.y, 3);
			}
		}
		// The title backing reaches from the title up to the top of the view.
		Assert.Equal(MApplication.instance.worldViewArea.yMax, menu.backTitle.y + menu.backTitle.height / 2, 3);
	}

	[Fact]
	public void ArrowsScrollOnlyWhileATileIsOutOfView() {
		Play.Run("Menu");
		Transform panel = GameObject.Find("panel").transform;
		// One tap on arrowDown raises the panel by 15 units, which is one tile step.
		float start = panel.position.y;
		Play.Run(null, "tap arrowDown");
		Assert.Equal(start + 15, panel.position.y, 3);
		// Twenty more taps would overshoot the list, so scrolling has to stop once the lowest
		// tile's bottom edge is inside the view and less than one step above its bottom.
		for (int i = 0; i < 20; i++) {
			Play.Run(null, "tap arrowDown");
		}
		CMenuElement last = Play.Get<Menu>("Menu").arrowDown.lowest;
		Assert.True(last.y - last.height / 2 >= MApplication.instance.worldViewArea.yMin);
		Assert.True(last.y - last.height / 2 < MApplication.instance.worldViewArea.yMin + 15);
		// Thirty taps up likewise stop with the highest tile's top edge inside the view and within
		// one step of its top.
		for (int i = 0; i < 30; i++) {
			Play.Run(null, "tap arrowUp");
		}
		CMenuElement first = Play.Get<Menu>("Menu").arrowUp.highest;
		Assert.True(first.y + first.height / 2 <= MApplication.instance.worldViewArea.yMax);
		Assert.True(first.y + first.height / 2 > MApplication.instance.worldViewArea.yMax - 15);
	}

	[Fact]
	public void TileChoosesTheCharacterForGame() {
		// The extra frame lets the Game scene set up the tutor sprite from the chosen character;
		// Fox is index 4.
		string output = Play.Run("Menu", "tap Fox", "frames 1");
		Assert.Contains("scene Game", output);
		Assert.Equal(4, Constants.choise);
		Assert.Equal("img/imgPaint/Fox/Fox", Play.Get<SpriteRenderer>("tutor").sprite.name);
	}

	[Fact]
	public void SoundButtonMutesAndUnmutesAndSaves() {
		// The volumes are static and outlive earlier tests, so they are set to full before the
		// toggle.
		MSound.volume = MMusic.volume = 1;
		Play.Run("Menu", "tap soundBtn");
		Assert.Equal(0, MSound.volume);
		Assert.Equal(0, MMusic.volume);
		// A muted sound button is drawn at half opacity.
		Assert.Equal(0.5f, Play.Get<MButton>("soundBtn").alpha);
		Assert.Equal(0, Play.Get<AudioSource>("music").volume);
		Assert.Equal(0, PlayerPrefs.GetFloat("soundVolume"));
		// The toggle in Game reads the shared volumes, so tapping it after a mute in Menu unmutes.
		Play.Run("Game", "tap soundBtn");
		Assert.Equal(1, MSound.volume);
		Assert.Equal(1, Play.Get<AudioSource>("tap").volume);
		Assert.Equal(1f, Play.Get<MButton>("soundBtn").alpha);
		Assert.Equal(1, PlayerPrefs.GetFloat("musicVolume"));
	}

	[Fact]
	public void MusicLivesOnAcrossScenesOnce() {
		Play.Run("preMenu");
		GameObject music = GameObject.Find("music");
		// The music object from preMenu survives the load of Menu as the same single instance.
		Play.Run(null, "tap title", "frames 1");
		Assert.Single(Object.FindObjectsOfType<MMusic>());
		Assert.Same(music, GameObject.Find("music"));
		// Setting the static volume changes the live AudioSource at once.
		MMusic.volume = 0.25f;
		Assert.Equal(0.25f, music.GetComponent<AudioSource>().volume);
	}
}
