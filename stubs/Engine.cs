// Stand-in for the Unity engine's player loop, with the calls that a host program needs: it
// registers and loads scenes, sends the engine's messages (Awake, OnEnable, Start, Update, OnDisable)
// by name whatever their access, runs Invoke, and runs frames at a fixed 60 a second.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const int FramesPerSecond = 60;

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static string pendingScene;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		static readonly List<(int frame, MonoBehaviour target, string method)> invokes = new List<(int, MonoBehaviour, string)> ();
		static bool loading;

		// Every object of the loaded scene, inactive ones included.
		public static IEnumerable<GameObject> Objects => objects;

		// build makes the scene's objects and sets their fields, as a scene file does.
		public static void AddScene (string name, Action build) => scenes[name] = build;

		// Loads at once: the old scene's objects are destroyed, the new scene is built with every field
		// set, then each active behaviour gets Awake and OnEnable; Start comes before its first Update.
		public static void LoadScene (string name)
		{
			foreach (var component in objects.SelectMany (o => o.components))
				component.destroyed = true;
			objects.ForEach (o => o.destroyed = true);
			objects = new List<GameObject> ();
			invokes.Clear ();
			pendingScene = null;
			loading = true;
			scenes[name] ();
			loading = false;
			Write ("scene " + name + " loaded");
			foreach (var behaviour in objects.SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToArray ())
				Refresh (behaviour);
		}

		public static void RunFrame ()
		{
			Time.frameCount++;
			var behaviours = objects.SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToArray ();
			foreach (var behaviour in behaviours.Where (b => b.live && !b.started)) {
				behaviour.started = true;
				Send (behaviour, "Start");
			}
			foreach (var behaviour in behaviours.Where (b => b.live && b.started))
				Send (behaviour, "Update");
			foreach (var call in invokes.Where (i => i.frame <= Time.frameCount).ToArray ()) {
				invokes.Remove (call);
				if (call.target)
					Send (call.target, call.method);
			}
			if (pendingScene != null)
				LoadScene (pendingScene);
		}

		// Sends Awake once the object is active, then OnEnable or OnDisable when the behaviour
		// comes to run or stops running. Nothing is sent while a scene is being built.
		internal static void Refresh (MonoBehaviour behaviour)
		{
			if (loading || behaviour.destroyed)
				return;
			if (behaviour.gameObject.activeSelf && !behaviour.awoken) {
				behaviour.awoken = true;
				Send (behaviour, "Awake");
			}
			bool live = behaviour.gameObject.activeSelf && behaviour.enabled && behaviour.awoken;
			if (live != behaviour.live) {
				behaviour.live = live;
				Send (behaviour, live ? "OnEnable" : "OnDisable");
			}
		}

		internal static void Invoke (MonoBehaviour target, string method, float time) => invokes.Add ((Time.frameCount + (int)Math.Round (time * FramesPerSecond), target, method));

		// Like Unity's, a message may be private and may be declared on a base class.
		static void Send (MonoBehaviour target, string message)
		{
			for (var type = target.GetType (); type != typeof (MonoBehaviour); type = type.BaseType) {
				var method = type.GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method != null) {
					Call (target, method);
					return;
				}
			}
		}

		// As in Unity, an exception in a script is logged and the frame goes on.
		public static void Call (object target, MethodInfo method, params object[] arguments)
		{
			try {
				method.Invoke (target, arguments);
			} catch (TargetInvocationException e) {
				Write ("error: " + e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
		}

		internal static void Write (string line) => Console.WriteLine ("[" + Time.frameCount + "] " + line);
	}
}
