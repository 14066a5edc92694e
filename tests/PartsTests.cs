/*
 * Checks smaller parts on their own. These are XML attribute parsing, the tab-separated text
 * reader, the saved profile, the texture cache, and the banner's share of the view. It also covers
 * frame-timed sprite animation, the slider's starting fill and UI alignment. The profile test
 * swaps the PLAYERPREFS_FILE variable and puts the old value back afterwards. The scene-based
 * tests restore any shared state they change.
 */
using System;
using System.IO;
using System.Xml;
using UnityEngine;
using Xunit;

public class PartsTests {

	[Fact]
	public void ParseIntGivesZeroForAMissingAttribute() {
		XmlDocument xml = new XmlDocument();
		// The element has no y attribute, so y must come out as 0.
		xml.LoadXml("<item x=\"3\" level=\"2\" />");
		ItemInfo item = new ItemInfo();
		item.Parse(xml.DocumentElement);
		Assert.Equal(3, item.x);
		Assert.Equal(2, item.level);
		Assert.Equal(0, item.y);
	}

	[Fact]
	public void CsvRowsCellsAndEscapes() {
		// Literal backslash-n and backslash-t become a newline and a tab inside a cell, CRLF ends
		// a row, and a trailing tab leaves an empty cell. The final newline gives a third row, so
		// the count is three.
		File.WriteAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "csvtest.txt"), "a\tb\\nc\r\nd\\te\t\n");
		CSVReader csv = new CSVReader("csvtest");
		Assert.Equal(3, csv.data.Count);
		Assert.Equal(new[] { "a", "b\nc" }, csv.data[0]);
		Assert.Equal(new[] { "d\te", "" }, csv.data[1]);
		// A missing asset leaves data null instead of throwing.
		Assert.Null(new CSVReader("no/such/asset").data);
	}

	[Fact]
	public void ProfileWritesDefaultsAndKeepsSavedValues() {
		// The current file is saved here and restored in finally, so later tests keep using the
		// temp file that Play set up.
		string before = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
		string file = Path.GetTempFileName();
		try {
			Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", file);
			BaseProfile profile = new BaseProfile();
			Assert.False(PlayerPrefs.HasKey("isSound"));
			Assert.True(profile.isSound);
			Assert.Equal(1f, profile.musicVolume);
			Assert.Equal(0, profile.gold);
			// Defaults are written to the prefs file as tab-separated key and value lines, with
			// true stored as 1.
			Assert.Contains("isSound\t1", File.ReadAllText(file));
			profile.isSound = false;
			profile.score = 7;
			// Another file, then this one again: the settings are read back from it.
			Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
			// A fresh file has no saved score, so values are read from whichever file is current
			// when they are asked for.
			Assert.Equal(0, profile.score);
			Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", file);
			Assert.False(profile.isSound);
			Assert.Equal(7, profile.score);
		} finally {
			Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", before);
		}
	}

	[Fact]
	public void AssetsCacheTexturesAndMisses() {
		// The test texture is 1024 pixels wide, and asking again returns the very same instance.
		Texture2D back = MAssets.getTexture("img/otherImg/back_1024");
		Assert.Equal(1024, back.width);
		Assert.Same(back, MAssets.getTexture("img/otherImg/back_1024"));
		// An unknown path gives null on both calls, without throwing.
		Assert.Null(MAssets.getTexture("img/none"));
		Assert.Null(MAssets.getTexture("img/none"));
	}

	[Fact]
	public void BannerTakesItsHeightOffTheView() {
		Play.Run("Levels");
		MApplication.instance.hasBanner = true;
		try {
			MApplication.instance.resize();
			// On the 720-pixel-high screen the banner is 720 * 50 / 320 = 112.5 units tall, and
			// the view starts that far up and is that much shorter.
			Assert.Equal(720 * 50 / 320f, MBanner.height);
			Assert.Equal(MBanner.height, MApplication.instance.viewArea.y);
			Assert.Equal(720 - MBanner.height, MApplication.instance.viewArea.height);
		} finally {
			// Turning the banner off and resizing again keeps the banner from leaking into later
			// tests.
			MApplication.instance.hasBanner = false;
			MApplication.instance.resize();
		}
	}

	[Fact]
	public void AnimatedSpriteShowsFramesAtItsRate() {
		Play.Run("Levels");
		GameObject go = new GameObject("animated");
		go.AddComponent<SpriteRenderer>();
		MAnimatedSprite animated = go.AddComponent<MAnimatedSprite>();
		animated.sprites = new[] { Resources.Load<Sprite>("img/imgPaint/a/a"), Resources.Load<Sprite>("img/imgPaint/b/b"), Resources.Load<Sprite>("img/imgPaint/c/c") };
		animated.fps = 30;
		for (int frame = 1; frame <= 8; frame++) {
			// The time is read before each frame, and the frame shown is floor(time * 30) mod 3.
			// For example, time 0.1 gives 3, which picks index 0.
			float time = Time.timeSinceLevelLoad;
			Play.Run(null, "frames 1");
			Assert.Same(animated.sprites[(int)(time * 30) % 3], go.GetComponent<SpriteRenderer>().sprite);
		}
	}

	[Fact]
	public void SliderStartsAtItsDefaultValue() {
		Play.Run("Levels");
		SpriteRenderer fill = new GameObject("fill").AddComponent<SpriteRenderer>();
		// After one frame, a default of 0.25 crops the 300-pixel fill to 300 * 0.25 = 75 pixels
		// wide and leaves the height unchanged.
		fill.sprite = Sprite.Create(new Texture2D(300, 40), new Rect(0, 0, 300, 40), new Vector2(0.5f, 0.5f));
		MSlider slider = new GameObject("slider").AddComponent<MSlider>();
		slider.fill = fill;
		slider.DefaultValue = 0.25f;
		Play.Run(null, "frames 1");
		Assert.Equal(75, fill.sprite.rect.width);
		Assert.Equal(40, fill.sprite.rect.height);
	}

	[Fact]
	public void SetAligmentRepositionsAtOnce() {
		Play.Run("Levels");
		MButton back = Play.Get<MButton>("BackBtn");
		Rect view = MApplication.instance.worldViewArea;
		// Alignment offsets are in screen pixels, so this value converts them to world units.
		float pixel = view.height / Screen.height;
		// The offset puts the button's right edge 20 pixels in from the view's right and its
		// bottom edge 30 pixels up. Since x and y are the centre, half the size is also applied.
		back.setAligment(MUIComponent.AligmentType.BOTTOM_RIGHT, new Vector2(-20, 30));
		Assert.Equal(view.xMax - 20 * pixel - back.width / 2, back.x, 3);
		Assert.Equal(view.yMin + 30 * pixel + back.height / 2, back.y, 3);
		back.setAligment(MUIComponent.AligmentType.CENTER);
		Assert.Equal(view.x + view.width / 2, back.x, 3);
		Assert.Equal(view.y + view.height / 2, back.y, 3);
		back.setAligment(MUIComponent.AligmentType.RIGHT_CENTER);
		// RIGHT_CENTER keeps the button on the view's vertical centre.
		Assert.Equal(view.y + view.height / 2, back.y, 3);
	}
}
