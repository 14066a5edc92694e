using UnityEngine;

/// <summary>
/// Colour picker drawn with GUI: a swatch of the current colour that opens a panel of colours. A
/// click in the panel sends that colour to the receiver's OnSetColor and closes the panel.
/// </summary>
public class ColorPicker : MonoBehaviour {

	public GameObject receiver;
	// Shown in the open panel; built by the picker when none is given.
	public Texture2D colorSpace;
	// Top left corner in GUI pixels.
	public Vector2 position = new Vector2(10, 10);
	private float closedSize = 64;
	private float openSize = 256;
	public int drawOrder;
	public bool useExternalDrawer = false;
	/// <summary>
	/// True while a panel is open.
	/// </summary>
	public static bool openPanel = false;
	/// <summary>
	/// Side of the picker on screen in pixels: under 200 closed, 200 or more open.
	/// </summary>
	public float rectSizeTrue;

	private Color color = Color.white;
	private Texture2D swatch;
	private bool open = false;

	// Use this for initialization
	void Start () {
		if (colorSpace == null) {
			colorSpace = buildColorSpace(128, 128);
		}
		rectSizeTrue = closedSize;
		NotifyColor(color);
		// The receiver hands back the colour it has now.
		if (receiver != null) {
			receiver.SendMessage("OnGetColor", this, SendMessageOptions.DontRequireReceiver);
		}
	}

	void OnGUI () {
		if (!useExternalDrawer) {
			_DrawGUI();
		}
	}

	/// <summary>
	/// Sets the colour that the closed picker shows.
	/// </summary>
	public void NotifyColor(Color color) {
		this.color = color;
		if (swatch == null) {
			swatch = new Texture2D(1, 1);
		}
		swatch.SetPixel(0, 0, color);
		swatch.Apply();
	}

	/// <summary>
	/// Draws the picker and takes the GUI click: a click on the closed picker opens it, a click in
	/// the open panel picks that point's colour and closes it, a click outside closes it.
	/// </summary>
	public void _DrawGUI () {
		Rect rect = new Rect(position.x, position.y, rectSizeTrue, rectSizeTrue);
		GUI.DrawTexture(rect, open ? colorSpace : swatch);
		Event e = Event.current;
		if (e == null || e.type != EventType.MouseDown) {
			return;
		}
		if (!rect.Contains(e.mousePosition)) {
			setOpen(false);
		} else if (!open) {
			setOpen(true);
			e.Use();
		} else {
			int x = (int)((e.mousePosition.x - rect.x) / rect.width * colorSpace.width);
			// GUI y counts down from the top, texture y up from the bottom.
			int y = (int)((rect.yMax - e.mousePosition.y) / rect.height * colorSpace.height);
			NotifyColor(colorSpace.GetPixel(x, y));
			if (receiver != null) {
				receiver.SendMessage("OnSetColor", color, SendMessageOptions.DontRequireReceiver);
			}
			setOpen(false);
			e.Use();
		}
	}

	/// <summary>
	/// Returns true only when it closed an open panel.
	/// </summary>
	public bool onBack() {
		if (open) {
			setOpen(false);
			return true;
		}
		return false;
	}

	private void setOpen(bool value) {
		open = value;
		openPanel = value;
		rectSizeTrue = value ? openSize : closedSize;
	}

	/// <summary>
	/// Hue runs left to right; the top half goes from white to full colour, the bottom half from
	/// full colour to black.
	/// </summary>
	private static Texture2D buildColorSpace(int width, int height) {
		Texture2D tex = new Texture2D(width, height);
		for (int i = 0; i < width; i++) {
			for (int j = 0; j < height; j++) {
				float up = (float)j / (height - 1);
				float saturation = up > 0.5f ? (1 - up) * 2 : 1;
				float brightness = up > 0.5f ? 1 : up * 2;
				tex.SetPixel(i, j, hsvToRgb((float)i / width, saturation, brightness));
			}
		}
		tex.Apply();
		return tex;
	}

	private static Color hsvToRgb(float h, float s, float v) {
		float sector = h * 6;
		float f = sector - (int)sector;
		float p = v * (1 - s);
		float q = v * (1 - s * f);
		float t = v * (1 - s * (1 - f));
		switch ((int)sector % 6) {
			case 0: return new Color(v, t, p);
			case 1: return new Color(q, v, p);
			case 2: return new Color(p, v, t);
			case 3: return new Color(p, q, v);
			case 4: return new Color(t, p, v);
			default: return new Color(v, p, q);
		}
	}
}
