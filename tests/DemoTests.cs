/*
 * Runs the colour-picker demo, checks the three pickers' drawOrder values, then opens each picker
 * and checks that a click in its panel colours its receiver.
 */
using UnityEngine;
using Xunit;

public class DemoTests {

	/// <summary>
	/// Pickers at GUI (10, 10), (10, 90) and (10, 170); an open panel shows its 128-pixel colour
	/// space 256 pixels square.
	/// </summary>
	[Fact]
	public void PickersColourTheirReceivers() {
		Play.Run("ColorPickerDemo");
		ColorPicker[] order = Play.Get<DrawGUIOrderColorPicker>("DrawGUIOrder").colorPicker;
		Assert.Equal(new[] { 2, 1, 0 }, System.Array.ConvertAll(order, p => p.drawOrder));
		Assert.True(order[0].useExternalDrawer);

		// On a 720-pixel-high screen, click y 680 is GUI y 40, on the picker at (10, 10); (100,
		// 600) is GUI (100, 120), 90 across and 146 up in the 256 panel, so colour-space pixel
		// (45, 73).
		Play.Run(null, "click 40 680", "click 100 600");
		Assert.Equal(Play.Get<ColorPicker>("CameraPicker").colorSpace.GetPixel(45, 73), Play.Get<Camera>("MainCamera").backgroundColor);
		Play.Run(null, "click 40 600", "click 200 500");
		Assert.Equal(Play.Get<ColorPicker>("CubePicker").colorSpace.GetPixel(95, 63), Play.Get<MeshRenderer>("Cube").material.color);
		Play.Run(null, "click 40 520", "click 30 420");
		Assert.Equal(Play.Get<ColorPicker>("ParticlesPicker").colorSpace.GetPixel(10, 63), Play.Get<MeshRenderer>("Particles").material.GetColor("_TintColor"));
	}
}
