// A stand-in for the Unity engine: its own part that runs the scripts. Frames go at a fixed step;
// the host hands in the scene builder and queues each frame's click, key and collisions.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 0.02f;

		internal class Call
		{
			public MonoBehaviour target;
			public string method;
			public float due, rate;

			public Call(MonoBehaviour target, string method, float delay, float rate)
			{
				this.target = target; this.method = method; due = Time.time + delay; this.rate = rate;
			}
		}

		/// <summary>Where the engine reports what happens: loads, objects on and off, sounds, prints.</summary>
		public static System.Action<string> Output = delegate { };
		/// <summary>What the last frame drew, in order.</summary>
		public static readonly List<string> drawn = new List<string>();
		public static bool quit;
		public static string[] scenes;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Call> invokes = new List<Call>();
		internal static (float x, float y)? click;
		internal static KeyCode? key;
		internal static int? load;
		static System.Action<int> build;
		static bool building;
		static double now, levelStart;
		static readonly List<(GameObject target, GameObject other)> hits = new List<(GameObject, GameObject)>();
		static readonly List<(GameObject target, float due)> destroys = new List<(GameObject, float)>();

		internal static void Log(string line) { if (!building) Output(line); }

		/// <summary>A new run: empty memory, then the scene, built by the host's builder.</summary>
		public static void Start(string[] sceneNames, System.Action<int> builder, int scene)
		{
			scenes = sceneNames; build = builder; quit = false;
			// PlayerPrefs are wiped on each Start, while Unity keeps them on disk between runs.
			PlayerPrefs.ints.Clear();
			now = Time.time = 0;
			Load(scene);
		}

		public static void Click(float x, float y) { click = (x, y); }

		public static void Press(KeyCode k) { key = k; }

		/// <summary>Delivers OnCollisionEnter to the target in the next frame, after Update.</summary>
		public static void Collide(GameObject target, GameObject other) { hits.Add((target, other)); }

		internal static List<GameObject> Live() { return objects.FindAll(o => o.activeSelf); }

		internal static void Destroy(GameObject obj, float delay) { destroys.Add((obj, Time.time + delay)); }

		internal static void Send(MonoBehaviour b, string method, object value = null)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m != null) m.Invoke(b, m.GetParameters().Length == 1 ? new[] { value } : null);
		}

		static List<MonoBehaviour> Behaviours()
		{
			var all = new List<MonoBehaviour>();
			foreach (GameObject o in Live())
				foreach (Component c in o.components)
					if (c is MonoBehaviour) all.Add((MonoBehaviour)c);
			return all;
		}

		public static void Frame()
		{
			Time.deltaTime = Step * Time.timeScale;
			now += Time.deltaTime;
			Time.time = (float)now;
			Time.timeSinceLevelLoad = (float)(now - levelStart);
			// Unity delivers collision callbacks before Update; here Start runs first, then
			// Update, then the queued collisions.
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started) { b.started = true; Send(b, "Start"); }
			foreach (MonoBehaviour b in Behaviours()) Send(b, "Update");
			foreach (var hit in hits) hit.target.SendMessage("OnCollisionEnter", new Collision { other = hit.other });
			hits.Clear();
			foreach (Call call in invokes.FindAll(c => c.due <= Time.time))
				if (invokes.Contains(call) && call.target.gameObject.activeSelf)
				{
					if (call.rate < 0) invokes.Remove(call); else call.due += call.rate;
					Send(call.target, call.method);
				}
			drawn.Clear();
			foreach (MonoBehaviour b in Behaviours()) Send(b, "OnGUI");
			click = null; key = null;
			foreach (var d in destroys.FindAll(d => d.due <= Time.time))
			{
				destroys.Remove(d);
				if (d.target.destroyed) continue;
				d.target.destroyed = true;
				// Removal sends no OnDisable or OnDestroy message, unlike Unity, and the scene
				// load below drops objects the same way.
				objects.Remove(d.target);
				invokes.RemoveAll(c => c.target.gameObject == d.target);
				Log(d.target.name + " destroyed");
			}
			if (load != null) Load(load.Value);
		}

		static void Load(int index)
		{
			foreach (GameObject o in objects) o.destroyed = true;
			objects.Clear(); invokes.Clear(); destroys.Clear(); hits.Clear(); load = null;
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index];
			Time.timeSinceLevelLoad = 0;
			levelStart = now;
			building = true;
			build(index);
			building = false;
			Log("loaded level " + index + " " + scenes[index]);
		}
	}
}
