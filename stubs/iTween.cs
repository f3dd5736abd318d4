// Stand-in for the iTween tween library: a small working replacement with what the game's scripts call.
// Every ease type runs linear. As in the library, a tween is a component added to its target, so it runs with
// the target's frames: after "delay", the keys x, y, z (of the position, the scale or the rotation's angles) and
// "alpha" or "a" (the GUITexture's colour alpha) go from their present values to the targets over "time"
// seconds (1 if not given); then the "OnComplete" message is sent to the target. Keys match whatever their case.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeInBack }

	public enum LoopType { none, loop }

	const string axisNames = "xyza";
	string kind;
	int[] axes;
	float[] from, to;
	double delay, time, elapsed;
	bool loop;
	string onComplete;

	public static Hashtable Hash(params object[] args) {
		var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, "move");

	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, "scale");

	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, "rotate");

	public static void FadeTo(GameObject target, Hashtable args) => Launch(target, args, "fade");

	/// <summary>Sets the given alpha at once and goes back to the present one.</summary>
	public static void FadeFrom(GameObject target, Hashtable args) {
		var texture = target.guiTexture;
		var color = texture.color;
		var present = color.a;
		color.a = Number(args["alpha"] ?? args["a"]);
		texture.color = color;
		args.Remove("alpha");
		args["a"] = present;
		Launch(target, args, "fade");
	}

	static void Launch(GameObject target, Hashtable args, string kind) {
		if (args.ContainsKey("alpha")) args["a"] = args["alpha"];
		var axes = Enumerable.Range(0, 4).Where(i => args.ContainsKey(axisNames[i].ToString())).ToArray();
		// A new tween ends the running ones of its kind that move the same values.
		foreach (var running in target.GetComponents<iTween>().Where(t => t.kind == kind && t.axes.Intersect(axes).Any())) {
			running.enabled = false;
			Destroy(running);
		}
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.axes = axes;
		tween.to = axes.Select(i => Number(args[axisNames[i].ToString()])).ToArray();
		tween.delay = Number(args["delay"] ?? 0);
		tween.time = Number(args["time"] ?? 1);
		tween.loop = args["looptype"] is LoopType.loop;
		tween.onComplete = args["oncomplete"] as string;
	}

	static float Number(object value) => Convert.ToSingle(value);

	void Update() {
		elapsed += Engine.deltaTime;
		if (elapsed < delay - 1e-6) return;
		from ??= axes.Select(Get).ToArray();
		var part = time > 0 ? Math.Min(1, (elapsed - delay + 1e-6) / time) : 1;
		for (int i = 0; i < axes.Length; i++) Set(axes[i], from[i] + (to[i] - from[i]) * (float)part);
		if (part < 1) return;
		if (loop) {
			elapsed = delay;
			return;
		}
		enabled = false;
		Destroy(this);
		if (onComplete != null) SendMessage(onComplete);
	}

	Vector3 Values() => kind == "move" ? transform.position : kind == "scale" ? transform.localScale : transform.eulerAngles;

	float Get(int axis) => axis == 3 ? guiTexture.color.a : Values()[axis];

	void Set(int axis, float value) {
		if (axis == 3) {
			var color = guiTexture.color;
			color.a = value;
			guiTexture.color = color;
			return;
		}
		var values = Values();
		values[axis] = value;
		if (kind == "move") transform.position = values;
		else if (kind == "scale") transform.localScale = values;
		else transform.eulerAngles = values;
	}
}
