// Stand-in for the Unity engine: textures, sprites, text and audio assets, Resources and PlayerPrefs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using StbImageSharp;

namespace UnityEngine {

	public class Texture : Object {
	}

	/// <summary>
	/// Real pixels; y counts from the bottom row.
	/// </summary>
	public class Texture2D : Texture {
		private readonly Color[] pixels;

		public Texture2D(int width, int height) {
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public int width { get; private set; }
		public int height { get; private set; }

		/// <summary>
		/// Coordinates outside the texture are clamped to its edge.
		/// </summary>
		public Color GetPixel(int x, int y) {
			x = Math.Max(0, Math.Min(width - 1, x));
			y = Math.Max(0, Math.Min(height - 1, y));
			return pixels[y * width + x];
		}

		public void SetPixel(int x, int y, Color color) {
			if (x >= 0 && x < width && y >= 0 && y < height) {
				pixels[y * width + x] = color;
			}
		}

		/// <summary>
		/// Would upload the pixels to the graphics card; there is none.
		/// </summary>
		public void Apply() {
		}

		internal static Texture2D FromPng(byte[] data) {
			ImageResult image = ImageResult.FromMemory(data, ColorComponents.RedGreenBlueAlpha);
			Texture2D texture = new Texture2D(image.Width, image.Height);
			for (int row = 0; row < image.Height; row++) {
				for (int x = 0; x < image.Width; x++) {
					int i = (row * image.Width + x) * 4;
					Color c = new Color(image.Data[i] / 255f, image.Data[i + 1] / 255f, image.Data[i + 2] / 255f, image.Data[i + 3] / 255f);
					texture.SetPixel(x, image.Height - 1 - row, c);
				}
			}
			return texture;
		}
	}

	public class Sprite : Object {
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }

		/// <summary>
		/// A sprite of part of a texture; its bounds are centred on the object whatever the pivot.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) {
			return new Sprite { texture = texture, rect = rect, name = texture.name };
		}
	}

	public class TextAsset : Object {
		public string text { get; internal set; }
	}

	public class AudioClip : Object {
	}

	/// <summary>
	/// Loads assets from the Resources folder beside the program, by path without extension.
	/// </summary>
	public static class Resources {
		private static readonly string[] textExtensions = { ".txt", ".xml", ".csv", ".tsv", ".json", ".bytes" };
		private static readonly string[] audioExtensions = { ".wav", ".ogg", ".mp3" };
		private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path) {
			return Load(path, typeof(Object));
		}

		public static T Load<T>(string path) where T : Object {
			return Load(path, typeof(T)) as T;
		}

		/// <summary>
		/// A PNG gives a Texture2D, or a Sprite of the whole texture when a Sprite is asked for;
		/// text files give a TextAsset and audio files an AudioClip; null where nothing fits.
		/// </summary>
		public static Object Load(string path, Type type) {
			string key = path + "|" + type.Name;
			Object asset;
			if (loaded.TryGetValue(key, out asset)) {
				return asset;
			}
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
			string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").OrderBy(f => f).FirstOrDefault() : null;
			if (file == null) {
				return null;
			}
			string extension = Path.GetExtension(file).ToLowerInvariant();
			if (extension == ".png" && type == typeof(Sprite)) {
				Texture2D texture = (Texture2D)Load(path, typeof(Texture2D));
				asset = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
			} else if (extension == ".png") {
				asset = Texture2D.FromPng(File.ReadAllBytes(file));
			} else if (textExtensions.Contains(extension)) {
				asset = new TextAsset { text = File.ReadAllText(file) };
			} else if (audioExtensions.Contains(extension)) {
				asset = new AudioClip();
			}
			if (asset == null || !type.IsInstanceOfType(asset)) {
				return null;
			}
			asset.name = path;
			loaded[key] = asset;
			return asset;
		}
	}

	/// <summary>
	/// Settings kept in memory; Save writes them to a file that the next run reads. The file is
	/// PlayerPrefs.txt beside the program, or the one named by the environment variable
	/// PLAYERPREFS_FILE; when that variable changes, the settings are read from the new file.
	/// </summary>
	public static class PlayerPrefs {
		private static Dictionary<string, string> values;
		private static string loadedFrom;

		private static string file {
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt"); }
		}

		private static Dictionary<string, string> prefs {
			get {
				if (values == null || loadedFrom != file) {
					loadedFrom = file;
					values = new Dictionary<string, string>();
					if (File.Exists(loadedFrom)) {
						foreach (string line in File.ReadAllLines(loadedFrom)) {
							string[] parts = line.Split('\t');
							if (parts.Length == 2) {
								values[parts[0]] = parts[1];
							}
						}
					}
				}
				return values;
			}
		}

		public static bool HasKey(string key) { return prefs.ContainsKey(key); }

		public static int GetInt(string key) {
			string value;
			return prefs.TryGetValue(key, out value) ? (int)float.Parse(value, CultureInfo.InvariantCulture) : 0;
		}

		public static float GetFloat(string key) {
			string value;
			return prefs.TryGetValue(key, out value) ? float.Parse(value, CultureInfo.InvariantCulture) : 0;
		}

		public static void SetInt(string key, int value) { prefs[key] = value.ToString(CultureInfo.InvariantCulture); }

		public static void SetFloat(string key, float value) { prefs[key] = value.ToString("R", CultureInfo.InvariantCulture); }

		public static void Save() {
			File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + p.Value));
		}
	}
}
