// Stand-in for the Unity engine: objects, game objects, components and the transform hierarchy.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	/// <summary>
	/// Base of everything the scene holds; a destroyed object compares equal to null.
	/// </summary>
	public class Object {
		private string objectName = "";
		internal bool destroyed;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		internal static bool Alive(Object obj) {
			return (object)obj != null && !obj.destroyed;
		}

		public static implicit operator bool(Object obj) { return Alive(obj); }

		public static bool operator ==(Object a, Object b) {
			if ((object)a == null || (object)b == null) {
				return !Alive(a) && !Alive(b);
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other) { return ReferenceEquals(this, other); }

		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Here ToString gives only the name; Unity adds the type in brackets.
		/// </summary>
		public override string ToString() { return name; }

		/// <summary>
		/// Copies the object with its children and components; fields that pointed into the copied
		/// object point at the copy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = Scene.Clone(source, copies);
			foreach (MonoBehaviour behaviour in copies.Values.OfType<MonoBehaviour>()) {
				Scene.Repoint(behaviour, copies);
			}
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Scene.AwakeTree(copy);
			return copies[original];
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj) {
			if (Alive(obj) && !Scene.destroyQueue.Contains(obj)) {
				Scene.destroyQueue.Add(obj);
			}
		}

		public static void DontDestroyOnLoad(Object target) {
			Transform root = (target as GameObject ?? ((Component)target).gameObject).transform;
			while (root.parent != null) {
				root = root.parent;
			}
			root.gameObject.keep = true;
		}

		/// <summary>
		/// Every component of that type on an active object, in an array whose element type is that
		/// type.
		/// </summary>
		public static Object[] FindObjectsOfType(Type type) {
			List<Component> found = Scene.objects.Where(o => o.activeInHierarchy)
				.SelectMany(o => o.components).Where(c => type.IsInstanceOfType(c) && Alive(c)).ToList();
			Object[] result = (Object[])Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) {
				result[i] = found[i];
			}
			return result;
		}

		public static T[] FindObjectsOfType<T>() where T : Object {
			return (T[])FindObjectsOfType(typeof(T));
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool keep;
		internal bool isPrefab;

		public GameObject(string name) {
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Scene.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		internal bool activeInHierarchy {
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Reads whether the object is active in the hierarchy; setting it wakes the object's
		/// components the first time it becomes active.
		/// </summary>
		public bool active {
			get { return activeInHierarchy; }
			set {
				activeSelf = value;
				Scene.AwakeTree(this);
			}
		}

		/// <summary>
		/// Finds an active object by name.
		/// </summary>
		public static GameObject Find(string name) {
			// Here a name containing slashes is matched as a whole name, while Unity reads it as a
			// path through the hierarchy.
			return Scene.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public T AddComponent<T>() where T : Component {
			Component component = (Component)Activator.CreateInstance(typeof(T));
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy) {
				Scene.Awake(component);
			}
			return (T)component;
		}

		public Component GetComponent(Type type) {
			return components.FirstOrDefault(c => type.IsInstanceOfType(c) && Alive(c));
		}

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponentInChildren(Type type) {
			if (!activeInHierarchy) {
				return null;
			}
			Component own = GetComponent(type);
			if (own != null) {
				return own;
			}
			foreach (Transform child in transform.children) {
				Component found = child.gameObject.GetComponentInChildren(type);
				if (found != null) {
					return found;
				}
			}
			return null;
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool received = false;
			if (activeInHierarchy) {
				foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) {
					received |= Scene.Send(behaviour, methodName, value, true);
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver) {
				// Here a missing receiver is logged as a plain message, while Unity logs it as an
				// error.
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component : Object {
		internal bool awoken;
		internal bool started;

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public Component GetComponentInChildren(Type type) { return gameObject.GetComponentInChildren(type); }

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			gameObject.SendMessage(methodName, value, options);
		}

		internal virtual Component Copy() {
			Component copy = (Component)MemberwiseClone();
			copy.awoken = false;
			copy.started = false;
			return copy;
		}
	}

	public class Behaviour : Component {
		/// <summary>
		/// Here enabled is a plain flag; Unity also calls OnEnable or OnDisable when it changes.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		public static void print(object message) {
			Debug.Log(message);
		}
	}

	/// <summary>
	/// Position and scale relative to the parent; a child moves with its parent and is scaled by
	/// it. Rotation is kept per object and not composed.
	/// </summary>
	public sealed class Transform : Component {
		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 lossyScale {
			get { return parentTransform == null ? localScale : Scale(parentTransform.lossyScale, localScale); }
		}

		public Vector3 position {
			get {
				if (parentTransform == null) {
					return localPosition;
				}
				return parentTransform.position + Scale(parentTransform.lossyScale, localPosition);
			}
			set {
				if (parentTransform == null) {
					localPosition = value;
					return;
				}
				Vector3 offset = value - parentTransform.position;
				Vector3 scale = parentTransform.lossyScale;
				localPosition = new Vector3(offset.x / scale.x, offset.y / scale.y, offset.z / scale.z);
			}
		}

		/// <summary>
		/// Setting the parent keeps the world position.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				Attach(value);
				position = world;
			}
		}

		internal void Attach(Transform newParent) {
			if (parentTransform != null) {
				parentTransform.children.Remove(this);
			}
			parentTransform = newParent;
			if (newParent != null) {
				newParent.children.Add(this);
			}
		}

		private static Vector3 Scale(Vector3 a, Vector3 b) {
			return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		}
	}
}
