// Stand-in for iTween, an outside tweening plug-in that no package registry serves: a small working
// replacement. After "delay" seconds it moves the target's local scale (ScaleTo) or local position
// (MoveTo) to the "x" and "y" given, over "time" seconds, frame by frame. Every ease type runs
// linear, and an axis not named keeps its value. A new tween of the same kind replaces a running one.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeInBack, easeInQuart, easeOutElastic, linear, spring }

	bool scale;
	Hashtable args;
	int frame, delayFrames, frames;
	Vector3 from, to;

	public static Hashtable Hash (params object[] args)
	{
		var hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void ScaleTo (GameObject target, Hashtable args) => Launch (target, args, true);

	public static void MoveTo (GameObject target, Hashtable args) => Launch (target, args, false);

	static void Launch (GameObject target, Hashtable args, bool scale)
	{
		foreach (var running in target.GetComponents<iTween> ())
			if (running.scale == scale)
				Destroy (running);
		var tween = target.AddComponent<iTween> ();
		tween.scale = scale;
		tween.args = args;
		tween.delayFrames = Frames ("delay", args);
		tween.frames = Frames ("time", args);
	}

	static int Frames (string key, Hashtable args) => args.ContainsKey (key) ? (int)Math.Round (Convert.ToDouble (args[key]) * Engine.FramesPerSecond) : 0;

	float Axis (string key, float keep) => args.ContainsKey (key) ? Convert.ToSingle (args[key]) : keep;

	Vector3 value {
		get => scale ? transform.localScale : transform.localPosition;
		set {
			if (scale)
				transform.localScale = value;
			else
				transform.localPosition = value;
		}
	}

	void Update ()
	{
		frame++;
		if (frame <= delayFrames)
			return;
		if (frame == delayFrames + 1) {
			from = value;
			to = new Vector3 (Axis ("x", from.x), Axis ("y", from.y), from.z);
		}
		float done = frames == 0 ? 1f : Math.Min (1f, (float)(frame - delayFrames) / frames);
		value = Vector3.Lerp (from, to, done);
		if (done >= 1f)
			Destroy (this);
	}
}
