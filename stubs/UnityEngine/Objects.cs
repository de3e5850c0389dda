// A stand-in for the Unity engine: objects, components and behaviours, with only what the scripts call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A destroyed object tests false, as in Unity.
		public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }

		/// <summary>
		/// Takes only GameObjects, while Unity's Destroy also removes a single component or asset.
		/// </summary>
		public static void Destroy(Object obj, float t = 0) { Engine.Destroy((GameObject)obj, t); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			if (activeSelf != value) Engine.Log(name + (value ? " on" : " off"));
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(System.Type type)
		{
			var c = (Component)System.Activator.CreateInstance(type);
			c.gameObject = this;
			c.name = name;
			// Unity's inspector never leaves a style or texture field null: missing art is blank.
			foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.GetValue(c) == null && f.FieldType == typeof(GUIStyle))
					f.SetValue(c, new GUIStyle { name = f.Name });
				else if (f.GetValue(c) == null && typeof(Texture).IsAssignableFrom(f.FieldType))
					f.SetValue(c, new Texture2D { name = f.Name });
			components.Add(c);
			// Awake runs at once even on an inactive object, while Unity waits until the object is
			// activated.
			if (c is MonoBehaviour) Engine.Send((MonoBehaviour)c, "Awake");
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)components.Find(c => c is T); }

		/// <summary>
		/// A component without the method is skipped silently, while Unity reports a missing
		/// receiver by default.
		/// </summary>
		public void SendMessage(string method, object value = null)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) Engine.Send((MonoBehaviour)c, method, value);
		}

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.Live().Find(o => o.tag == tag); }

		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Live().FindAll(o => o.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void Invoke(string method, float delay) { Engine.invokes.Add(new Engine.Call(this, method, delay, -1)); }

		public void InvokeRepeating(string method, float delay, float rate) { Engine.invokes.Add(new Engine.Call(this, method, delay, rate)); }

		public void CancelInvoke(string method) { Engine.invokes.RemoveAll(c => c.target == this && c.method == method); }

		public static void print(object message) { Engine.Log(message.ToString()); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		Vector3 forward = Vector3.forward;

		public void LookAt(Transform target)
		{
			Vector3 way = target.position - position;
			if (way.magnitude > 0) forward = way.normalized;
		}

		/// <summary>Moves along the way the object faces (x to its right, y up, z ahead).</summary>
		public void Translate(Vector3 v)
		{
			Vector3 right = Vector3.Cross(Vector3.up, forward).normalized;
			position = position + right * v.x + Vector3.Cross(forward, right) * v.y + forward * v.z;
		}
	}

	public enum PlayMode { StopSameLayer, StopAll }

	public class Animation : Component
	{
		string clip;

		public void Play(string animation, PlayMode mode)
		{
			if (clip != animation) Engine.Log(name + " plays " + animation);
			clip = animation;
		}
	}

	public class AudioSource : Component
	{
		bool playing;

		public void Play() { playing = true; Engine.Log(name + " sound plays"); }

		public void Stop()
		{
			if (playing) Engine.Log(name + " sound stops");
			playing = false;
		}
	}

	public class Collision
	{
		public GameObject other;
	}
}
