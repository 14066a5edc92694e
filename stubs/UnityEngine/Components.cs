// Stand-in for the Unity engine: renderers, materials, text, colliders, camera and audio source.
// Nothing here draws or plays: the components hold the state that the scripts read and write.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Renderer : Component {
		private static readonly Material defaultMaterial = new Material();
		private Material shared = defaultMaterial;
		private bool instanced;

		public bool enabled { get; set; } = true;
		public string sortingLayerName { get; set; } = "Default";
		public int sortingOrder { get; set; }

		/// <summary>
		/// World bounds; empty, centred on the object, for renderers other than sprites.
		/// </summary>
		public virtual Bounds bounds {
			get { return new Bounds(transform.position, new Vector3()); }
		}

		public Material sharedMaterial {
			get { return shared; }
			set { shared = value; instanced = false; }
		}

		/// <summary>
		/// The renderer's own material, copied from the shared one on first use.
		/// </summary>
		public Material material {
			get {
				if (!instanced) {
					shared = new Material(shared);
					instanced = true;
				}
				return shared;
			}
			set { shared = value; instanced = true; }
		}

		internal override Component Copy() {
			Renderer copy = (Renderer)base.Copy();
			copy.instanced = false;
			return copy;
		}
	}

	/// <summary>
	/// Bounds are the sprite's rect at 100 pixels per unit times the world scale.
	/// </summary>
	public class SpriteRenderer : Renderer {
		public Sprite sprite { get; set; }

		public override Bounds bounds {
			get {
				if (sprite == null) {
					return base.bounds;
				}
				Vector3 scale = transform.lossyScale;
				Vector3 size = new Vector3(sprite.rect.width / 100 * Math.Abs(scale.x), sprite.rect.height / 100 * Math.Abs(scale.y), 0);
				return new Bounds(transform.position, size);
			}
		}
	}

	public class MeshRenderer : Renderer {
	}

	public class Material : Object {
		private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		internal Material() {
			colors["_Color"] = Color.white;
		}

		public Material(Material source) {
			name = source.name;
			colors = new Dictionary<string, Color>(source.colors);
		}

		public Color color {
			get { return GetColor("_Color"); }
			set { SetColor("_Color", value); }
		}

		public Color GetColor(string propertyName) {
			Color value;
			return colors.TryGetValue(propertyName, out value) ? value : Color.clear;
		}

		public void SetColor(string propertyName, Color value) {
			colors[propertyName] = value;
		}
	}

	public class ParticleSystem : Component {
	}

	public class TextMesh : Component {
		public string text { get; set; } = "";
		public float characterSize { get; set; } = 1;
		public Color color { get; set; } = Color.white;
	}

	public class BoxCollider2D : Component {
		public bool enabled { get; set; } = true;
		public Vector2 size { get; set; } = new Vector2(1, 1);
	}

	public class AudioSource : Behaviour {
		public float volume { get; set; } = 1;
		public AudioClip clip { get; set; }
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }
	}

	/// <summary>
	/// An orthographic camera: orthographicSize is half the view's height in world units, the view
	/// is centred on the camera and Screen gives its pixels.
	/// </summary>
	public class Camera : Behaviour {
		public float orthographicSize { get; set; } = 5;
		public Color backgroundColor { get; set; } = new Color(0.192f, 0.302f, 0.475f, 0);

		/// <summary>
		/// The scene's first active camera.
		/// </summary>
		public static Camera main {
			get {
				return Scene.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>())
					.FirstOrDefault(c => c != null && c.enabled);
			}
		}

		private float unitsPerPixel { get { return 2 * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 point) {
			Vector3 centre = transform.position;
			return new Vector3(centre.x + (point.x - Screen.width * 0.5f) * unitsPerPixel,
				centre.y + (point.y - Screen.height * 0.5f) * unitsPerPixel, centre.z + point.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 point) {
			Vector3 centre = transform.position;
			return new Vector3((point.x - centre.x) / unitsPerPixel + Screen.width * 0.5f,
				(point.y - centre.y) / unitsPerPixel + Screen.height * 0.5f, point.z - centre.z);
		}
	}
}
