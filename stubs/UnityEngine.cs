// Stand-in for the Unity engine's UnityEngine namespace: a plain replacement with only the members
// that the game scripts and the other stand-ins call. Audio is a device here: a source that plays
// writes a line instead. Every line written starts with the frame number (see Engine).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// Unity's test for a live object: false for null and for a destroyed object.
		public static implicit operator bool (Object obj) => obj != null && !obj.destroyed;

		public static void Destroy (Object obj)
		{
			obj.destroyed = true;
			if (obj is Component component)
				component.gameObject.components.Remove (component);
			if (obj is MonoBehaviour behaviour)
				behaviour.live = false;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		// Like Unity's, Find sees only active objects.
		public static GameObject Find (string name) => Engine.objects.Find (o => o.activeSelf && o.name == name);

		public static GameObject[] FindGameObjectsWithTag (string tag) => Engine.objects.FindAll (o => o.activeSelf && o.tag == tag).ToArray ();

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T[] GetComponents<T> () => components.OfType<T> ().ToArray ();

		public T AddComponent<T> () where T : Component, new ()
		{
			var component = new T { name = name, gameObject = this };
			components.Add (component);
			if (component is MonoBehaviour behaviour)
				Engine.Refresh (behaviour);
			return component;
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
			foreach (var behaviour in GetComponents<MonoBehaviour> ())
				Engine.Refresh (behaviour);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled {
			get => isEnabled;
			set {
				isEnabled = value;
				if (this is MonoBehaviour behaviour)
					Engine.Refresh (behaviour);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		// Awake has run; OnEnable was the last of OnEnable and OnDisable sent; Start has run.
		internal bool awoken, live, started;

		public void Invoke (string methodName, float time) => Engine.Invoke (this, methodName, time);

		public static void print (object message) => Debug.Log (message);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) => new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);

		public override string ToString () => "(" + x + ", " + y + ", " + z + ")";
	}

	[System.AttributeUsage (System.AttributeTargets.Field)]
	public sealed class HideInInspector : System.Attribute
	{
	}

	public static class Input
	{
		public static bool multiTouchEnabled;
	}

	public static class Time
	{
		public static int frameCount;
	}

	public static class Debug
	{
		public static void Log (object message) => Engine.Write (message?.ToString ());

		public static void LogError (object message) => Engine.Write ("error: " + message);
	}

	public static class Application
	{
		// Unity loads the level at the end of the frame.
		public static void LoadLevel (string name) => Engine.pendingScene = name;

		public static void OpenURL (string url) => Engine.Write ("open URL " + url);
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0) => values.TryGetValue (key, out var value) && value is int number ? number : defaultValue;

		public static void SetInt (string key, int value) => values[key] = value;

		public static string GetString (string key) => values.TryGetValue (key, out var value) && value is string text ? text : "";

		public static void SetString (string key, string value) => values[key] = value;

		public static void DeleteAll () => values.Clear ();
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1f;

		public void Play () => PlayOneShot (clip, 1f);

		public void PlayOneShot (AudioClip clip, float volumeScale) => Engine.Write (name + " plays " + (clip ? clip.name : "nothing") + " at pitch " + pitch);
	}
}
