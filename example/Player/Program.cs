/*
 * Reads a screen size and a first scene from the command line, builds and loads that scene, then
 * turns each line of standard input into engine input followed by one or more frames, or into a
 * printed report on a named object. Every frame goes through Frame. Once the engine asks to quit,
 * frames stop, "quit" is printed once, and Main stops reading input. Show and Painted build the
 * reports that "show" prints.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part: loads the game's scenes, runs frames and feeds them the commands read from
/// standard input, one a line.
/// </summary>
public static class Program {

	public static int Main(string[] args) {
		string scene = "preMenu";
		// Options come in name and value pairs, so a last name with no value after it is ignored,
		// as are unknown names. For example, "--screen 1280x720" splits into 1280 and 720.
		for (int i = 0; i + 1 < args.Length; i += 2) {
			if (args[i] == "--screen") {
				string[] size = args[i + 1].Split('x');
				Engine.SetScreen(int.Parse(size[0]), int.Parse(size[1]));
			} else if (args[i] == "--scene") {
				scene = args[i + 1];
			}
		}
		// Start registers the scenes, so it has to run before the first command.
		Start(scene);
		string line;
		while (!Engine.quitRequested && (line = Console.ReadLine()) != null) {
			Run(line);
		}
		return 0;
	}

	/// <summary>
	/// Registers the scenes, loads the first one and runs a frame.
	/// </summary>
	public static void Start(string scene) {
		Scenes.Register();
		Engine.LoadScene(scene);
		Frame();
	}

	/// <summary>
	/// Runs one command; positions are screen pixels, origin bottom left.
	/// </summary>
	public static void Run(string line) {
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		string[] rest = words.Skip(1).ToArray();
		// The first word after the command names the object; with no further word the target is
		// null.
		GameObject target = rest.Length > 0 ? Engine.Find(rest[0]) : null;
		switch (words[0]) {
		// The press and the release each get their own frame, so scripts see them in separate
		// frames.
		case "tap":
			Vector3 at = Position(target, rest);
			Engine.MouseDown(target, at);
			Frame();
			Engine.MouseUp(at);
			Frame();
			break;
		case "press":
			Engine.MouseDown(target, Position(target, rest));
			Frame();
			break;
		case "drag":
			Engine.MouseDrag(Position(target, rest));
			Frame();
			break;
		case "release":
			Engine.MouseUp(Position(target, rest));
			Frame();
			break;
		case "click":
			Engine.Click(new Vector2(Number(rest[0]), Number(rest[1])));
			Frame();
			Frame();
			break;
		// Any words after "key" are ignored: it always sends Escape down and then up.
		case "key":
			Engine.KeyDown(KeyCode.Escape);
			Frame();
			Engine.KeyUp(KeyCode.Escape);
			Frame();
			break;
		case "frames":
			// A count of zero or less runs no frames, and the loop stops early if a frame asks to
			// quit.
			for (int i = int.Parse(rest[0]); i > 0 && !Engine.quitRequested; i--) {
				Frame();
			}
			break;
		case "screen":
			Engine.SetScreen(int.Parse(rest[0]), int.Parse(rest[1]));
			Frame();
			break;
		case "show":
			Console.WriteLine(target == null ? "no object " + rest[0] : Show(target));
			break;
		case "pixel":
			SpriteRenderer sprite = target == null ? null : target.GetComponent<SpriteRenderer>();
			// The x and y are texture pixels counted from the bottom row.
			Console.WriteLine(sprite == null ? "no sprite " + rest[0] : sprite.sprite.texture.GetPixel(int.Parse(rest[1]), int.Parse(rest[2])).ToString());
			break;
		default:
			Console.WriteLine("unknown command " + words[0]);
			break;
		}
	}

	/// <summary>
	/// Once quit is requested, no frame runs again and "quit" is not printed a second time.
	/// </summary>
	private static void Frame() {
		if (Engine.quitRequested) {
			return;
		}
		Engine.Frame();
		if (Engine.quitRequested) {
			Console.WriteLine("quit");
		}
	}

	private static float Number(string text) {
		// The invariant culture makes "1.5" parse the same way in every locale.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The pixels given after the name, else the object's place on screen.
	/// </summary>
	private static Vector3 Position(GameObject target, string[] rest) {
		// "tap draw 100 200" presses at pixel (100, 200), and the object named draw still goes to
		// MouseDown as the target.
		if (rest.Length >= 3) {
			return new Vector3(Number(rest[1]), Number(rest[2]), 0);
		}
		// With no object or no camera, the pointer stays where it is.
		if (target == null || Camera.main == null) {
			return Input.mousePosition;
		}
		// The depth from the camera is dropped, so only x and y are used.
		Vector3 screen = Camera.main.WorldToScreenPoint(target.transform.position);
		return new Vector3(screen.x, screen.y, 0);
	}

	/// <summary>
	/// The count of non-transparent pixels.
	/// </summary>
	public static int Painted(Texture2D texture) {
		int painted = 0;
		// Counts every pixel whose alpha is above zero, whatever its colour.
		for (int x = 0; x < texture.width; x++) {
			for (int y = 0; y < texture.height; y++) {
				painted += texture.GetPixel(x, y).a > 0 ? 1 : 0;
			}
		}
		return painted;
	}

	/// <summary>
	/// One line of what the object holds.
	/// </summary>
	public static string Show(GameObject target) {
		// Gives something like "title active=True pos=... scale=...", and a part is added for each
		// component the object has.
		string text = target.name + " active=" + target.active + " pos=" + target.transform.position + " scale=" + target.transform.localScale;
		SpriteRenderer sprite = target.GetComponent<SpriteRenderer>();
		if (sprite != null && sprite.sprite != null) {
			text += " sprite=" + sprite.sprite.name + " painted=" + Painted(sprite.sprite.texture);
		}
		Renderer renderer = target.GetComponent<Renderer>();
		if (renderer != null) {
			text += " renderer=" + (renderer.enabled ? "on" : "off") + " alpha=" + renderer.sharedMaterial.color.a.ToString("0.##", CultureInfo.InvariantCulture);
			// Particle systems report their material's _TintColor; other renderers report the main
			// colour.
			text += target.GetComponent<ParticleSystem>() != null ? " tint=" + renderer.sharedMaterial.GetColor("_TintColor") : " color=" + renderer.sharedMaterial.color;
		}
		BoxCollider2D box = target.GetComponent<BoxCollider2D>();
		if (box != null) {
			text += " collider=" + (box.enabled ? "on" : "off");
		}
		TextMesh label = target.GetComponent<TextMesh>();
		if (label != null) {
			text += " text=\"" + label.text + "\"";
		}
		AudioSource audio = target.GetComponent<AudioSource>();
		if (audio != null) {
			text += " volume=" + audio.volume.ToString("0.##", CultureInfo.InvariantCulture);
		}
		Camera camera = target.GetComponent<Camera>();
		if (camera != null) {
			text += " background=" + camera.backgroundColor;
		}
		return text;
	}
}
