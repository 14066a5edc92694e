/*
 * Drives the Game scene's painting screen by scripted taps, drags, clicks, keys and screen sizes,
 * and checks what each control leaves behind: the step arrows and tutor picture for each
 * character, painted and erased pixels, the colour picker panel, the brush-size slider, the
 * screenshot on save, the way back to Menu, and button placement after resizes. Static values such
 * as Constants.step and picker.pickerEnabled outlive each run, so tests set or read them around
 * the runs.
 */
using UnityEngine;
using Xunit;

public class GameTests {

	/// <summary>
	/// Constants.step is static, so a test that ended on step two would start the next one there;
	/// resetting it to one gives every Game run the same starting picture and arrows.
	/// </summary>
	private static string Game(params string[] commands) {
		Constants.step = 1;
		return Play.Run("Game", commands);
	}

	/// <summary>
	/// Both parts are checked because an arrow whose sprite alone shows can't be tapped: the host
	/// delivers mouse messages only to objects with an enabled BoxCollider2D.
	/// </summary>
	private static bool Shown(string arrow) {
		return Play.Get<SpriteRenderer>(arrow).enabled && Play.Get<BoxCollider2D>(arrow).enabled;
	}

	[Fact]
	public void ArrowsMoveBetweenTheTwoStepsForEveryCharacter() {
		// Constants.choise is set before each Game run, and the expected tutor path repeats the
		// animal name as both folder and file.
		for (int i = 0; i < Constants.CHARACTERS_TOTAL; i++) {
			Constants.choise = i;
			string picture = "img/imgPaint/" + Constants.animalNames[i] + "/" + Constants.animalNames[i];
			Game("frames 1");
			Assert.Equal(picture, Play.Get<SpriteRenderer>("tutor").sprite.name);
			Assert.False(Shown("arrow_left"));
			Assert.True(Shown("arrow_right"));
			Play.Run(null, "tap arrow_right");
			Assert.Equal(2, Constants.step);
			Assert.Equal("img/imgPaint/empty", Play.Get<SpriteRenderer>("tutor").sprite.name);
			Assert.True(Shown("arrow_left"));
			Assert.False(Shown("arrow_right"));
			Play.Run(null, "tap arrow_left");
			Assert.Equal(picture, Play.Get<SpriteRenderer>("tutor").sprite.name);
			Assert.False(Shown("arrow_left"));
		}
	}

	[Fact]
	public void StrokePaintsInTheBrushColour() {
		Game("press draw 640 360", "drag draw 700 380", "release draw 700 380");
		Assert.InRange(Play.Painted("draw"), 2000, 8000);
		// Screen (640, 360) is canvas (640, 360); the brush lands 60 pixels lower.
		Assert.Equal(new Color(0, 0, 0, 1), Play.Get<SpriteRenderer>("draw").sprite.texture.GetPixel(640, 300));
		// The first tap of a scene, with no drag before it, leaves its mark where it is.
		Game("press draw 640 360", "release draw 640 360");
		Assert.Equal(new Color(0, 0, 0, 1), Play.Get<SpriteRenderer>("draw").sprite.texture.GetPixel(640, 300));
	}

	[Fact]
	public void ColourPickerSetsTheBrushColour() {
		Game("click 40 680");
		ColorPicker colorPicker = Play.Get<ColorPicker>("ColorPicker");
		Assert.True(ColorPicker.openPanel);
		Assert.True(colorPicker.rectSizeTrue >= 200);
		// With the panel open, a full stroke over the canvas must leave nothing painted.
		Play.Run(null, "press draw 640 360", "drag draw 700 380", "release draw 700 380");
		Assert.Equal(0, Play.Painted("draw"));
		// GUI point (100, 120) of the panel at (10, 10) is 90 of 256 across and 146 of 256 up.
		Color chosen = colorPicker.colorSpace.GetPixel(90 * 128 / 256, 146 * 128 / 256);
		Play.Run(null, "click 100 600");
		Assert.False(ColorPicker.openPanel);
		Assert.True(colorPicker.rectSizeTrue < 200);
		Play.Run(null, "press draw 640 360", "drag draw 700 380", "release draw 700 380");
		Assert.Equal(chosen, Play.Get<SpriteRenderer>("draw").sprite.texture.GetPixel(640, 300));
	}

	[Fact]
	public void ColourPickerClosesOnAClickOutsideAndOnBack() {
		// On a 720-pixel-high screen, (40, 680) is GUI (40, 40), on the picker at (10, 10), and
		// (900, 100) is GUI (900, 620), well outside the 256-pixel panel.
		Game("click 40 680", "click 900 100");
		ColorPicker colorPicker = Play.Get<ColorPicker>("ColorPicker");
		Assert.False(ColorPicker.openPanel);
		// With the panel already closed, onBack gives false; after reopening, it gives true and
		// the panel ends up closed.
		Assert.False(colorPicker.onBack());
		Play.Run(null, "click 40 680");
		Assert.True(colorPicker.onBack());
		Assert.False(ColorPicker.openPanel);
		Assert.True(colorPicker.rectSizeTrue < 200);
	}

	[Fact]
	public void SliderSetsTheBrushSizeAndPenRestoresIt() {
		Game("tap size");
		MSlider slider = Play.Get<WidthButton>("size").slider;
		float open = slider.y;
		// The slider's own centre in screen pixels; dragging to it must give the halfway value
		// 0.5.
		Vector3 middle = Camera.main.WorldToScreenPoint(slider.transform.position);
		Play.Run(null, "press slider", "drag slider " + middle.x + " " + middle.y, "release slider");
		Assert.Equal(0.5f, slider.value, 3);
		// 15 / 4 is integer division, so the expected delta is 3.
		Assert.Equal(15 / 4, Play.Get<Drawing>("draw").delta);
		Play.Run(null, "tap size");
		// The second tap on size closes the slider, 20 units above where it stood open.
		Assert.Equal(open + 20, slider.y, 3);
		Play.Run(null, "tap pen");
		Assert.Equal(Constants.stadartBrushSize / 4, Play.Get<Drawing>("draw").delta);
	}

	[Fact]
	public void EraserClearsThePaintedPixels() {
		Game("press draw 640 360", "drag draw 700 380", "release draw 700 380", "tap eraser",
			"press draw 640 360", "drag draw 700 380", "release draw 700 380");
		Assert.Equal(0, Play.Painted("draw"));
		// A new brush width, chosen while erasing, still erases.
		Play.Run(null, "tap pen", "press draw 640 360", "drag draw 700 380", "release draw 700 380", "tap eraser", "tap size");
		Vector3 slider = Camera.main.WorldToScreenPoint(Play.Get<WidthButton>("size").slider.transform.position);
		// x 1270 lies near the right edge of the screen, so the width changes while the eraser is
		// still the chosen tool.
		Play.Run(null, "press slider", "drag slider 1270 " + slider.y, "release slider",
			"press draw 640 360", "drag draw 700 380", "release draw 700 380");
		Assert.Equal(0, Play.Painted("draw"));
	}

	[Fact]
	public void ClearEmptiesTheCanvasAndGoesBackToStepOne() {
		Game("press draw 640 360", "drag draw 700 380", "release draw 700 380", "tap arrow_right", "tap clear");
		Assert.Equal(0, Play.Painted("draw"));
		Assert.Equal(1, Constants.step);
		Assert.False(Shown("arrow_left"));
		Assert.True(Shown("arrow_right"));
		Play.Run(null, "tap arrow_right");
		Assert.Equal(2, Constants.step);
	}

	[Fact]
	public void SaveHidesTheControlsForTheScreenshot() {
		// The stub CaptureScreenshot prints "screenshot " and the path, which is how the output
		// shows the save; while save is held, each listed control is inactive, and releasing it
		// brings them back.
		string output = Game("press save");
		Assert.Contains("screenshot ../../../../DCIM/Camera/screenshot", output);
		foreach (string control in new[] { "menu", "clear", "soundBtn", "eraser", "pen", "size", "picker", "ColorPicker" }) {
			Assert.False(Engine.Find(control).active);
		}
		Play.Run(null, "release save");
		foreach (string control in new[] { "menu", "clear", "soundBtn", "eraser", "pen", "size", "picker", "ColorPicker" }) {
			Assert.True(Engine.Find(control).active);
		}
	}

	[Fact]
	public void PauseLoadsMenu() {
		Assert.Contains("scene Menu", Game("tap PauseBtn"));
	}

	[Fact]
	public void EscapeClosesTheSliderThenThePickerThenLeaves() {
		Game("tap size");
		MSlider slider = Play.Get<WidthButton>("size").slider;
		float open = slider.y;
		// Each Escape closes one layer: the first returns the open slider 20 units up, the second
		// shuts the picker panel, and only the third loads Menu.
		Assert.DoesNotContain("scene", Play.Run(null, "key Escape"));
		Assert.Equal(open + 20, slider.y, 3);
		Play.Run(null, "click 40 680");
		Assert.DoesNotContain("scene", Play.Run(null, "key Escape"));
		Assert.False(ColorPicker.openPanel);
		Assert.Contains("scene Menu", Play.Run(null, "key Escape"));
	}

	[Fact]
	public void EyedropperButtonFlips() {
		// pickerEnabled is static and may hold any value left by an earlier test, so it is read
		// first and both flips are checked against that value.
		bool before = picker.pickerEnabled;
		Game("tap picker");
		Assert.Equal(!before, picker.pickerEnabled);
		Play.Run(null, "tap picker");
		Assert.Equal(before, picker.pickerEnabled);
	}

	[Fact]
	public void SmallScreenAlignsTheButtonsAndRemovesSave() {
		Constants.step = 1;
		// The step is reset by hand here because RunAt is called instead of Game.
		Play.RunAt(1024, 768, "Game", "frames 1");
		Assert.Null(GameObject.Find("save"));
		MButton sound = Play.Get<MButton>("soundBtn");
		MButton pen = Play.Get<MButton>("pen");
		Assert.Equal(MUIComponent.AligmentType.TOP_RIGHT, pen.aligment);
		Assert.Equal(new Vector2(-10, -660), pen.aligmentPadding);
		// The alignment takes effect at the next resize.
		Play.Run(null, "screen 800 600");
		// An orthographic camera spans 2 × orthographicSize world units over Screen.height pixels,
		// so this is world units per pixel at 600 high; the assert turns the 570-pixel gap between
		// sound and pen, times scaleFactor, into world units.
		float pixel = 2 * Camera.main.orthographicSize / Screen.height;
		Assert.Equal(570 * MApplication.instance.scaleFactor * pixel, sound.y - pen.y, 3);
		Assert.Equal(sound.x, pen.x, 3);
	}

	[Fact]
	public void ResizeMovesTheViewBackgroundAndAlignedButtons() {
		Game();
		Play.Run(null, "screen 1920 1080");
		// 1.5 is both 1920/1280 and 1080/720, the growth over a 1280 by 720 screen.
		Assert.Equal(1.5f, MApplication.instance.scaleFactor);
		Rect view = MApplication.instance.worldViewArea;
		MButton sound = Play.Get<MButton>("soundBtn");
		// The sound button's centre sits 10 pixels, times 1.5, in from the view's right edge, each
		// pixel being view.height/1080 world units, less half the button width.
		Assert.Equal(view.xMax - 10 * 1.5f * view.height / 1080 - sound.width / 2, sound.x, 3);
		Play.Run(null, "screen 720 1280");
		view = MApplication.instance.worldViewArea;
		Assert.Equal(12.8f, view.height, 3);
		MSprite back = Play.Get<MSprite>("Back");
		// Back must cover the whole portrait view; the 0.001 allows for float rounding in its
		// size.
		Assert.True(back.width >= view.width - 0.001f && back.height >= view.height - 0.001f);
		// No factor of 1.5 appears here: at 720 by 1280 the expected 10-pixel inset is unscaled,
		// at view.height/1280 world units per pixel.
		Assert.Equal(view.xMax - 10 * view.height / 1280 - sound.width / 2, sound.x, 3);
	}
}
