// Stand-in for the Unity engine: the loaded scene, message sending, the frame loop and the host's
// calls (Engine) that load scenes, run frames and feed input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	internal static class Scene {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static string pendingLevel;
		internal static bool loading;
		private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>
		/// The method of that name on the most derived class that declares one, private ones too.
		/// </summary>
		private static MethodInfo Find(Type type, string message, bool withValue) {
			string key = type.FullName + "." + message + withValue;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) {
				return found;
			}
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					int count = m.Name == message ? m.GetParameters().Length : -1;
					if (count == 0 && found == null || count == 1 && withValue) {
						found = m;
					}
				}
			}
			methods[key] = found;
			return found;
		}

		/// <summary>
		/// Calls the message on the behaviour; an exception is printed and the frame goes on.
		/// </summary>
		internal static bool Send(MonoBehaviour behaviour, string message, object value = null, bool withValue = false) {
			MethodInfo method = Find(behaviour.GetType(), message, withValue);
			if (method == null) {
				return false;
			}
			try {
				method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Debug.LogException(e.InnerException);
			}
			return true;
		}

		internal static void Awake(Component component) {
			if (loading || component.awoken || component.gameObject.isPrefab) {
				return;
			}
			component.awoken = true;
			if (component is MonoBehaviour) {
				Send((MonoBehaviour)component, "Awake");
			}
		}

		internal static void AwakeTree(GameObject root) {
			if (!root.activeInHierarchy) {
				return;
			}
			foreach (Component component in root.components.ToList()) {
				Awake(component);
			}
			foreach (Transform child in root.transform.children.ToList()) {
				AwakeTree(child.gameObject);
			}
		}

		/// <summary>
		/// The enabled behaviours of the active objects, as they stand now.
		/// </summary>
		internal static List<MonoBehaviour> Behaviours() {
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components)
				.OfType<MonoBehaviour>().Where(b => b.enabled && !b.destroyed).ToList();
		}

		internal static void SendToAll(string message) {
			foreach (MonoBehaviour behaviour in Behaviours()) {
				if (Object.Alive(behaviour) && behaviour.gameObject.activeInHierarchy) {
					Send(behaviour, message);
				}
			}
		}

		internal static void StartAll() {
			List<MonoBehaviour> waiting;
			while ((waiting = Behaviours().Where(b => !b.started).ToList()).Count > 0) {
				foreach (MonoBehaviour behaviour in waiting) {
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			}
		}

		internal static GameObject Clone(GameObject source, Dictionary<Object, Object> copies) {
			GameObject copy = new GameObject(source.name);
			copy.activeSelf = source.activeSelf;
			copies[source] = copy;
			copies[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.rotation = source.transform.rotation;
			foreach (Component component in source.components.Skip(1)) {
				Component part = component.Copy();
				part.gameObject = copy;
				copy.components.Add(part);
				copies[component] = part;
			}
			foreach (Transform child in source.transform.children) {
				Clone(child.gameObject, copies).transform.Attach(copy.transform);
			}
			return copy;
		}

		/// <summary>
		/// Fields that point into the copied object are pointed at the copy.
		/// </summary>
		internal static void Repoint(MonoBehaviour behaviour, Dictionary<Object, Object> copies) {
			for (Type t = behaviour.GetType(); t != typeof(MonoBehaviour); t = t.BaseType) {
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					Object target = field.GetValue(behaviour) as Object;
					Object copy;
					if ((object)target != null && copies.TryGetValue(target, out copy)) {
						field.SetValue(behaviour, copy);
					}
				}
			}
		}

		private static void DestroyNow(Object obj) {
			GameObject go = obj as GameObject;
			if (go == null) {
				Component component = (Component)obj;
				if (component.awoken && component is MonoBehaviour) {
					Send((MonoBehaviour)component, "OnDestroy");
				}
				component.destroyed = true;
				component.gameObject.components.Remove(component);
				return;
			}
			foreach (Transform child in go.transform.children.ToList()) {
				DestroyNow(child.gameObject);
			}
			foreach (Component component in go.components.ToList()) {
				if (component.awoken && component is MonoBehaviour) {
					Send((MonoBehaviour)component, "OnDestroy");
				}
				component.destroyed = true;
			}
			go.destroyed = true;
			go.transform.Attach(null);
			objects.Remove(go);
		}

		/// <summary>
		/// Destroys what was asked for, then loads the level that was asked for: every object not
		/// kept by DontDestroyOnLoad goes, the host builds the scene, then the new objects wake.
		/// </summary>
		internal static void EndFrame() {
			while (destroyQueue.Count > 0 || pendingLevel != null) {
				foreach (Object obj in destroyQueue.ToList()) {
					destroyQueue.Remove(obj);
					if (Object.Alive(obj)) {
						DestroyNow(obj);
					}
				}
				if (pendingLevel != null) {
					string level = pendingLevel;
					pendingLevel = null;
					Load(level);
				}
			}
		}

		private static void Load(string level) {
			if (!builders.ContainsKey(level)) {
				Debug.Log("Level '" + level + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.keep).ToList()) {
				DestroyNow(go);
			}
			Time.levelStart = Time.time;
			loading = true;
			try {
				builders[level]();
			} finally {
				loading = false;
			}
			foreach (GameObject go in objects.Where(o => o.transform.parent == null).ToList()) {
				AwakeTree(go);
			}
		}
	}

	/// <summary>
	/// The host's calls: what the engine's player would do with its scenes and the player's input.
	/// </summary>
	public static class Engine {
		private static GameObject mouseTarget;
		private static string mouseMessage;
		private static Event guiEvent;

		public static bool quitRequested { get; internal set; }

		/// <summary>
		/// The builder makes the scene's objects, as the engine would load them; Awake runs once the
		/// whole scene exists.
		/// </summary>
		public static void AddScene(string name, Action builder) {
			Scene.builders[name] = builder;
		}

		/// <summary>
		/// Loads the scene at once, as the engine loads its first scene.
		/// </summary>
		public static void LoadScene(string name) {
			quitRequested = false;
			Application.LoadLevel(name);
			Scene.EndFrame();
		}

		/// <summary>
		/// Takes the object out of the scene: it is found by nothing and gets no messages, and
		/// Instantiate makes scene objects from it.
		/// </summary>
		public static void MakePrefab(GameObject prefab) {
			prefab.isPrefab = true;
			Scene.objects.Remove(prefab);
			foreach (Transform child in prefab.transform.children) {
				MakePrefab(child.gameObject);
			}
		}

		public static void SetScreen(int width, int height) {
			Screen.width = width;
			Screen.height = height;
		}

		/// <summary>
		/// The mouse goes down on the object at the next frame; it takes the message only with an
		/// enabled collider.
		/// </summary>
		public static void MouseDown(GameObject target, Vector3 position) {
			Input.mousePosition = position;
			BoxCollider2D box = target == null ? null : target.GetComponent<BoxCollider2D>();
			mouseTarget = box != null && box.enabled ? target : null;
			mouseMessage = "OnMouseDown";
		}

		/// <summary>
		/// The held mouse moves, or is released, over the object that took the mouse down.
		/// </summary>
		public static void MouseDrag(Vector3 position) {
			Input.mousePosition = position;
			mouseMessage = "OnMouseDrag";
		}

		public static void MouseUp(Vector3 position) {
			Input.mousePosition = position;
			mouseMessage = "OnMouseUp";
		}

		/// <summary>
		/// A GUI click at screen pixels (origin bottom left), seen by OnGUI in the next frame.
		/// </summary>
		public static void Click(Vector2 position) {
			guiEvent = new Event { type = EventType.MouseDown, mousePosition = new Vector2(position.x, Screen.height - position.y) };
		}

		public static void KeyDown(KeyCode key) { Input.keyDown = key; }

		public static void KeyUp(KeyCode key) { Input.keyUp = key; }

		/// <summary>
		/// One frame: Start, the mouse message, Update, LateUpdate, OnGUI, then the end of the frame.
		/// </summary>
		public static void Frame() {
			Scene.StartAll();
			if (mouseMessage != null && mouseTarget != null && mouseTarget.activeInHierarchy) {
				foreach (MonoBehaviour behaviour in mouseTarget.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList()) {
					Scene.Send(behaviour, mouseMessage);
				}
			}
			if (mouseMessage == "OnMouseUp") {
				mouseTarget = null;
			}
			mouseMessage = null;
			Scene.SendToAll("Update");
			Scene.SendToAll("LateUpdate");
			Event.current = guiEvent ?? new Event { type = EventType.Repaint };
			guiEvent = null;
			Scene.SendToAll("OnGUI");
			Input.keyDown = KeyCode.None;
			Input.keyUp = KeyCode.None;
			Time.time += 1f / 60;
			Scene.EndFrame();
		}

		/// <summary>
		/// The scene's object of that name, active or not; "NAME#N" takes the N-th of several.
		/// </summary>
		public static GameObject Find(string name) {
			int mark = name.LastIndexOf('#');
			int number;
			if (mark > 0 && int.TryParse(name.Substring(mark + 1), out number)) {
				return Scene.objects.Where(o => o.name == name.Substring(0, mark)).ElementAtOrDefault(number - 1);
			}
			return Scene.objects.FirstOrDefault(o => o.name == name);
		}
	}
}
