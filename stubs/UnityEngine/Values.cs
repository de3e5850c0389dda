// A stand-in for the Unity engine: the value types and static services that the scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public float magnitude { get { return (float)System.Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { return magnitude > 0 ? this * (1 / magnitude) : this; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 way = target - current;
			return way.magnitude <= maxDistanceDelta ? target : current + way.normalized * maxDistanceDelta;
		}

		public override string ToString() { return string.Format("({0:0.#}, {1:0.#}, {2:0.#})", x, y, z); }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(float px, float py) { return px >= x && px < x + width && py >= y && py < y + height; }

		public override string ToString() { return string.Format("{0:0.##},{1:0.##},{2:0.##},{3:0.##}", x, y, width, height); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// The max value is never returned, while Unity's float Range includes max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Time
	{
		public static float time, deltaTime, timeSinceLevelLoad;
		public static float timeScale = 1;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		/// <summary>
		/// The screen size is fixed at 800 by 480, while Unity reports the real display.
		/// </summary>
		public static int width = 800, height = 480, sleepTimeout;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.key == key; }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { return ints.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void Save() { }
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;

		public static void LoadLevel(int index) { Engine.load = index; }
		public static void LoadLevel(string name) { Engine.load = System.Array.IndexOf(Engine.scenes, name); }
		public static void OpenURL(string url) { Engine.Log("open " + url); }
		public static void Quit() { Engine.Log("quit"); Engine.quit = true; }
	}

	public static class Resources
	{
		/// <summary>Missing art: a blank texture named by its path.</summary>
		public static Object Load(string path) { return new Texture2D { name = path }; }
	}
}
