// Stand-in for the Unity engine, which can't be had here: only the members the game scripts call,
// plus what a host needs to build objects and feed a frame's tap and key. What the engine would
// show or do is printed, one line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Object {
		public string name { get; set; }

		public static implicit operator bool(Object o) { return o is not null; }
	}

	public class GameObject : Object {
		List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public Transform transform { get; }

		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this, name = name };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			return components.Find(c => c is T) as T;
		}

		/// <summary>Printed on every call, as the scripts may call it each frame.</summary>
		public void SetActive(bool value) {
			Console.WriteLine("GameObject " + name + (value ? " shown" : " hidden"));
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	}

	public class MonoBehaviour : Component {
		/// <summary>Runs the routine up to its first yield; nothing resumes it.</summary>
		public void StartCoroutine(IEnumerator routine) { routine.MoveNext(); }
	}

	public class Transform : Component {
		public Vector3 localPosition;

		public void Translate(Vector3 translation) { localPosition = localPosition + translation; }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public override string ToString() { return $"({x:F3}, {y:F3}, {z:F3})"; }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x; this.y = y; this.width = width; this.height = height;
		}

		public bool Contains(Vector3 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }

		public override string ToString() {
			return $"{Math.Round(x)} {Math.Round(y)} {Math.Round(width)} {Math.Round(height)}";
		}
	}

	public static class Time {
		/// <summary>Seconds per frame.</summary>
		public static float deltaTime = 1f / 60;
	}

	public class Texture : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip, float volumeScale) {
			Console.WriteLine("sound " + (clip ? clip.name : "none"));
		}
	}

	public static class AudioListener {
		static float current = 1f;

		public static float volume {
			get { return current; }
			set {
				if (value != current)
					Console.WriteLine("volume " + value);
				current = value;
			}
		}
	}

	public class GUIStyle {
		public string name;
	}

	public class GUISkin : Object {
		public GUIStyle[] customStyles;
	}

	public static class GUI {
		public static GUISkin skin;

		public static void DrawTexture(Rect position, Texture image) {
			Console.WriteLine("draw " + (image ? image.name : "none") + " " + position);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style) {
			return Button(position, image ? image.name : style.name);
		}

		public static bool Button(Rect position, string text, GUIStyle style) {
			return Button(position, text.Length > 0 ? text : style.name);
		}

		/// <summary>The frame's tap presses the first button that holds it, and is used up.</summary>
		static bool Button(Rect position, string label) {
			Console.WriteLine("button " + label + " " + position);
			if (Input.tap is Vector3 t && position.Contains(t)) {
				Input.tap = null;
				return true;
			}
			return false;
		}
	}

	public static class Screen {
		public static int width = 1920;
		public static int height = 1080;
	}

	public static class Resources {
		/// <summary>Loads a PNG of that name from the Resources folder beside the program, else null.</summary>
		public static Object Load(string path, Type systemTypeInstance) {
			if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")))
				return null;
			Object asset = (Object)Activator.CreateInstance(systemTypeInstance);
			asset.name = path;
			return asset;
		}
	}

	/// <summary>Keys are kept as key=value lines in a plain text file, read when the program starts.</summary>
	public static class PlayerPrefs {
		static Dictionary<string, string> keys;
		static string file;

		static PlayerPrefs() { path = Path.Combine(AppContext.BaseDirectory, "prefs.txt"); }

		/// <summary>The file; setting it reads the keys from it.</summary>
		public static string path {
			get { return file; }
			set {
				file = value;
				keys = new Dictionary<string, string>();
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file)) {
						int eq = line.IndexOf('=');
						if (eq > 0)
							keys[line.Substring(0, eq)] = line.Substring(eq + 1);
					}
			}
		}

		public static string GetString(string key) {
			return keys.TryGetValue(key, out string value) ? value : "";
		}

		public static void SetString(string key, string value) { keys[key] = value; }

		public static void Save() {
			List<string> lines = new List<string>();
			foreach (var pair in keys)
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(file, lines);
		}
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		/// <summary>The frame's key and tap (screen pixels, origin top left); the host sets them.</summary>
		public static KeyCode key;
		public static Vector3? tap;

		public static bool GetKeyDown(KeyCode k) { return key == k; }
	}

	public enum RuntimePlatform { WindowsEditor, LinuxPlayer }

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static int loadedLevel { get; private set; }
		/// <summary>Set once Quit is called; the host ends then.</summary>
		public static bool quitting;

		public static void OpenURL(string url) { Console.WriteLine("open " + url); }

		public static void Quit() {
			quitting = true;
			Console.WriteLine("quit");
		}

		public static void LoadLevel(int index) {
			loadedLevel = index;
			Console.WriteLine("load level " + index);
		}
	}

	public enum AndroidActivityIndicatorStyle { Large }

	public static class Handheld {
		static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle s) { style = s; }

		public static void StartActivityIndicator() { Console.WriteLine("activity indicator " + style); }
	}

	public class WaitForSeconds {
		public WaitForSeconds(float seconds) { }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
