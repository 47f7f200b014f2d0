// Stand-in for the Unity engine (not Unity's code): built-in components, saved preferences, GUI,
// logging, screen and device calls, with only the members that the game's scripts, the start and
// the tests call. There is no renderer, sound or device here: these keep what they are told.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public class Camera : Component {
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5;

		public static Camera main {
			get {
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		// A plain orthographic view: orthographicSize world units from the centre to the top edge.
		public Vector3 WorldToScreenPoint(Vector3 position) {
			Vector3 offset = position - transform.position;
			float pixelsPerUnit = Screen.height / (2 * orthographicSize);
			return new Vector3(Screen.width / 2f + offset.x * pixelsPerUnit, Screen.height / 2f + offset.y * pixelsPerUnit, offset.z);
		}
	}

	public class AudioClip : Object {
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool mute, isPlaying;

		public void PlayOneShot(AudioClip sound) {
			clip = sound;
			isPlaying = true;
		}

		public void Stop() { isPlaying = false; }
	}

	public class Animation : Component {
		public string playing;
		public void Play(string animation) { playing = animation; }
	}

	public class Material {
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	// A box of the given size around its object's position.
	public class Collider : Component {
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;

		internal bool Overlaps(Collider other) {
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x
				&& Math.Abs(a.y - b.y) * 2 < size.y + other.size.y
				&& Math.Abs(a.z - b.z) * 2 < size.z + other.size.z;
		}
	}

	public class GUIStyle {
	}

	public static class GUI {
		public static void Label(Rect position, string text, GUIStyle style) { Engine.Draw(text); }
	}

	public static class GUILayout {
		public static void Label(string text) { Engine.Draw(text); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { Console.WriteLine("DrawLine " + start + " " + end); }
	}

	public static class Screen {
		public static int width = 480, height = 800;
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Handheld {
		public static void Vibrate() { Console.WriteLine("Vibrate"); }
	}

	// Kept in a file in the working folder: read at start, written by Save.
	public static class PlayerPrefs {
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, string> values = new Dictionary<string, string>();

		static PlayerPrefs() {
			if (!File.Exists(FileName)) return;
			foreach (string line in File.ReadAllLines(FileName)) {
				int tab = line.IndexOf('\t');
				if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
			}
		}

		public static int GetInt(string key) {
			int value;
			return values.ContainsKey(key) && int.TryParse(values[key], out value) ? value : 0;
		}

		public static string GetString(string key) { return values.ContainsKey(key) ? values[key] : ""; }
		public static void SetInt(string key, int value) { values[key] = value.ToString(); }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }

		public static void Save() {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values) lines.Add(pair.Key + "\t" + pair.Value);
			File.WriteAllLines(FileName, lines);
		}
	}

	public class RequireComponent : Attribute {
		public RequireComponent(Type type) { }
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu(string menuName) { }
	}

	public class ExecuteInEditMode : Attribute {
	}

	// No Android here: these keep the class name, and a static field reads as an object named after it.
	public class AndroidJavaObject {
		public string className;
		public AndroidJavaObject(string className) { this.className = className; }
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) { }
		public T GetStatic<T>(string fieldName) { return (T)(object)new AndroidJavaObject(className + "." + fieldName); }
	}
}
