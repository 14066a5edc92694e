// Stand-in for the Unity engine: application, screen, input, time, log and GUI, with nothing drawn.
using System;

namespace UnityEngine {

	public static class Application {
		public static void LoadLevel(string name) {
			Scene.pendingLevel = name;
		}

		public static void Quit() {
			Engine.quitRequested = true;
		}

		/// <summary>
		/// There is no renderer to read: the path is printed.
		/// </summary>
		public static void CaptureScreenshot(string filename) {
			Console.WriteLine("screenshot " + filename);
		}
	}

	public static class Screen {
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
	}

	public static class Input {
		internal static KeyCode keyDown;
		internal static KeyCode keyUp;

		/// <summary>
		/// In screen pixels, origin bottom left.
		/// </summary>
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && keyDown == key; }

		public static bool GetKeyUp(KeyCode key) { return key != KeyCode.None && keyUp == key; }
	}

	public static class Time {
		internal static float levelStart;

		public static float time { get; internal set; }

		public static float timeSinceLevelLoad { get { return time - levelStart; } }
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message == null ? "Null" : message.ToString());
		}

		internal static void LogException(Exception exception) {
			Console.WriteLine(exception.GetType().Name + ": " + exception.Message);
			Console.WriteLine(exception.StackTrace);
		}
	}

	public enum EventType { MouseDown, Repaint, Used }

	/// <summary>
	/// The GUI event being handled: a mouse click, or a repaint; positions in GUI pixels, origin top
	/// left.
	/// </summary>
	public class Event {
		public EventType type { get; set; }
		public Vector2 mousePosition { get; set; }

		public static Event current { get; internal set; }

		public void Use() { type = EventType.Used; }
	}

	public class GUIStyle {
		public GUIStyle() { }

		public GUIStyle(GUIStyle other) { fontSize = other.fontSize; }

		public int fontSize { get; set; }
	}

	public class GUISkin {
		public GUIStyle label { get; } = new GUIStyle();
	}

	/// <summary>
	/// There is no screen: the calls draw nothing.
	/// </summary>
	public static class GUI {
		public static GUISkin skin { get; } = new GUISkin();

		public static void Label(Rect position, string text, GUIStyle style) { }

		public static void DrawTexture(Rect position, Texture image) { }
	}
}
