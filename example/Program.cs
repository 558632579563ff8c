/*
 * Turns text commands into engine actions: Main registers the scenes, loads Menu and feeds each
 * input line to Execute, whose first word picks waiting frames, showing an object, a pointer
 * press, or a call of a named public method. A failed lookup prints a line instead of throwing,
 * and exceptions raised inside game methods are logged by Engine.Call.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the game scripts: registers the scenes, loads "Menu", then reads
/// commands, one a line, until the input ends:
///   &lt;object&gt; &lt;method&gt; [integer]   clicks a button: calls that public method on the named active object
///   press &lt;object&gt;                 a pointer press on it
///   wait &lt;seconds&gt;                runs frames at 60 a second
///   show &lt;object&gt;                  prints what a person would see of it
/// </summary>
public static class Program
{
	public static void Main ()
	{
		Scenes.Register ();
		Engine.LoadScene ("Menu");
		string line;
		while ((line = Console.ReadLine ()) != null)
			Execute (line);
	}

	public static void Execute (string line)
	{
		// RemoveEmptyEntries lets repeated spaces through, and a blank line leaves no words and is
		// skipped.
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		string rest = string.Join (" ", words.Skip (1));
		// A wait whose seconds do not parse falls through to the later branches, so "wait x"
		// becomes a call of method x on an object named wait.
		if (words[0] == "wait" && float.TryParse (rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) {
			// Seconds become a whole frame count: 0.25 s gives 15 frames and 0.3 s gives 18, while
			// zero or negative seconds run none.
			for (long frames = (long)Math.Round (seconds * Engine.FramesPerSecond); frames > 0; frames--)
				Engine.RunFrame ();
		} else if (words[0] == "show") {
			Show (rest);
		} else if (words[0] == "press") {
			Press (rest);
		} else if (words.Length >= 2) {
			// A trailing integer is an argument only with three or more words, so "Pads Pad3"
			// calls Pad3 with none and "A B 2" calls B with 2, while "A 2" looks for a method
			// named 2.
			bool hasArgument = int.TryParse (words[^1], out int argument) && words.Length >= 3;
			int methodAt = words.Length - (hasArgument ? 2 : 1);
			// Every word before the method word forms the object name, so names with spaces work.
			Click (string.Join (" ", words.Take (methodAt)), words[methodAt], hasArgument ? new object[] { argument } : new object[0]);
		} else {
			Console.WriteLine ("unknown command: " + line);
		}
	}

	static GameObject Active (string name)
	{
		// Find sees only active objects, so an inactive one is reported as missing.
		var found = GameObject.Find (name);
		if (found == null)
			Console.WriteLine ("no active object " + name);
		return found;
	}

	static void Press (string objectName)
	{
		var target = Active (objectName);
		if (target == null)
			return;
		var handlers = target.GetComponents<IPointerDownHandler> ();
		if (handlers.Length == 0)
			Console.WriteLine ("nothing on " + objectName + " takes a press");
		foreach (var handler in handlers)
			Engine.Call (handler, typeof (IPointerDownHandler).GetMethod ("OnPointerDown"), new PointerEventData ());
	}

	static void Click (string objectName, string methodName, object[] arguments)
	{
		var target = Active (objectName);
		if (target == null)
			return;
		// GetMethod matches these exact parameter types, so an int argument finds only an overload
		// taking int, and no argument finds only a parameterless one.
		var types = arguments.Select (a => a.GetType ()).ToArray ();
		foreach (var component in target.GetComponents<Component> ()) {
			var method = component.GetType ().GetMethod (methodName, types);
			// The first component, in component order, with a matching instance method is the only
			// one called.
			if (method != null && !method.IsStatic && !method.IsGenericMethodDefinition) {
				Engine.Call (component, method, arguments);
				return;
			}
		}
		Console.WriteLine ("no method " + methodName + " on " + objectName);
	}

	static void Show (string name)
	{
		// Engine.Objects includes inactive objects, so show, unlike the other commands, can report
		// them.
		var shown = Engine.Objects.FirstOrDefault (o => o.name == name);
		if (shown == null) {
			Console.WriteLine ("no object " + name);
			return;
		}
		var parts = new[] { shown.activeSelf ? "active" : "inactive", "position " + shown.transform.localPosition, "scale " + shown.transform.localScale }.ToList ();
		foreach (var component in shown.GetComponents<Behaviour> ()) {
			if (component is Text text)
				parts.Add ("text \"" + text.text + "\"");
			else if (component is Image image)
				parts.Add ("alpha " + image.alpha);
			else if (component is Button button)
				parts.Add ("interactable " + button.interactable);
			else if (!(component is AudioSource))
				parts.Add (component.GetType ().Name + (component.enabled ? " enabled" : " disabled"));
		}
		// Only the first AudioSource's pitch is shown; sources were skipped in the loop above.
		var source = shown.GetComponent<AudioSource> ();
		if (source != null)
			parts.Add ("pitch " + source.pitch);
		Console.WriteLine (name + ": " + string.Join (", ", parts));
	}
}
