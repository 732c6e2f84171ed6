// Stand-in for the Unity engine: only the members that the scripts, the start and the tests call.
// It draws nothing and prints a line for what the engine would do; its bookkeeping (GUI matrix,
// clicks, positions, prefs) is real.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}

		public override string ToString() { return "(" + x + ", " + y + ", " + width + ", " + height + ")"; }
	}

	// Translation and scale only: identity is the only rotation the scripts use.
	public struct Matrix4x4
	{
		Vector3 position, scale;

		public static Matrix4x4 identity { get { return TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1)); } }

		public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale)
		{
			return new Matrix4x4 { position = position, scale = scale };
		}

		internal Rect ToScreen(Rect r)
		{
			return new Rect(r.x * scale.x + position.x, r.y * scale.y + position.y, r.width * scale.x, r.height * scale.y);
		}

		internal Vector3 FromScreen(Vector3 p)
		{
			return new Vector3((p.x - position.x) / scale.x, (p.y - position.y) / scale.y, 0);
		}
	}

	public class Object
	{
		public string name;

		public override string ToString() { return name; }
	}

	public class Texture2D : Object { }
	public class AudioClip : Object { }
	public class GUIStyle : Object { }

	public class Transform
	{
		public Vector3 position;

		public void Translate(float x, float y, float z)
		{
			position = new Vector3(position.x + x, position.y + y, position.z + z);
		}
	}

	public class MonoBehaviour
	{
		public Transform transform = new Transform();
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;

		public static void DrawTexture(Rect position, Texture2D image)
		{
			Console.WriteLine("draw " + image + " at " + matrix.ToScreen(position));
		}

		// True when this frame's click, taken back into the script's space, lies inside the rect.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			if (Input.click == null)
			{
				return false;
			}
			Vector3 p = matrix.FromScreen(Input.click.Value);
			return p.x >= position.x && p.x < position.x + position.width && p.y >= position.y && p.y < position.y + position.height;
		}
	}

	public static class Screen
	{
		public static int width = 2048, height = 1536;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static bool escape;
		// Screen pixels, origin top left as in OnGUI.
		internal static Vector3? click;

		public static bool GetKey(KeyCode key) { return key == KeyCode.Escape && escape; }
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Application
	{
		static int frameRate = -1;
		public static int targetFrameRate
		{
			get { return frameRate; }
			set { frameRate = value; Console.WriteLine("frame rate cap " + value); }
		}
		public static int loadedLevel;
		internal static bool quit;

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Console.WriteLine("load scene " + index);
		}

		public static void OpenURL(string url) { Console.WriteLine("open " + url); }

		public static void Quit()
		{
			quit = true;
			Console.WriteLine("quit");
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			Console.WriteLine("prefs " + key + " = " + value);
		}

		public static int GetInt(string key) { return values.TryGetValue(key, out int value) ? value : 0; }

		public static bool HasKey(string key) { return values.ContainsKey(key); }

		public static void DeleteAll() { values.Clear(); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static void InitState(int seed) { random = new System.Random(seed); }

		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class AudioSource
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Console.WriteLine("play " + clip + " at " + position); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine("log " + message); }
	}

	// The engine's player loop for one object, as the start and the tests drive it.
	public static class PlayerLoop
	{
		// Gives each art field a blank placeholder named after it, then calls Awake and Start.
		public static void Start(MonoBehaviour script)
		{
			foreach (FieldInfo field in script.GetType().GetFields())
			{
				if (typeof(Object).IsAssignableFrom(field.FieldType) && field.GetValue(script) == null)
				{
					Object placeholder = (Object)Activator.CreateInstance(field.FieldType);
					placeholder.name = field.Name;
					field.SetValue(script, placeholder);
				}
			}
			Application.quit = false;
			Call(script, "Awake");
			Call(script, "Start");
		}

		// One frame a step: "frame", "click:X,Y", "esc", or "frames:N" for N frames with no input.
		public static void Run(MonoBehaviour script, params string[] steps)
		{
			foreach (string step in steps)
			{
				string[] parts = step.Split(':');
				int count = parts[0] == "frames" ? int.Parse(parts[1]) : 1;
				for (int i = 0; i < count && !Application.quit; i++)
				{
					Time.deltaTime = 1f / 60;
					Input.escape = step == "esc";
					Input.click = null;
					if (parts[0] == "click")
					{
						string[] xy = parts[1].Split(',');
						Input.click = new Vector3(float.Parse(xy[0]), float.Parse(xy[1]), 0);
					}
					Call(script, "Update");
					Call(script, "OnGUI");
				}
			}
		}

		static void Call(MonoBehaviour script, string name)
		{
			MethodInfo method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				method.Invoke(script, null);
			}
		}
	}
}
