// Stand-in for LeanTween (tweening library, served by no registry): a small working replacement of
// just the calls that src/ makes. Tweens advance once a frame, after the scripts' Update; a time of
// 0 finishes at once, and a tween whose object is destroyed is dropped.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { linear, easeInSine, easeOutSine }

public class LTDescr {
	public float delay;
	internal GameObject target;
	internal float time, passed;
	internal Func<Vector3> get;
	internal Action<Vector3> set;
	internal Vector3 from, to;
	internal bool begun;
	internal LeanTweenType ease;
	internal Action onComplete;

	public LTDescr setEase(LeanTweenType ease) { this.ease = ease; return this; }
	public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }

	// Moves the value one frame on, from where it stood when the delay ran out; true when done.
	internal bool Advance(float dt) {
		if (delay > 0) { delay -= dt; return false; }
		if (!begun) { begun = true; from = get(); }
		passed += dt;
		float k = time <= 0 ? 1 : Math.Min(1, passed / time);
		double e = ease == LeanTweenType.easeInSine ? 1 - Math.Cos(k * Math.PI / 2) : ease == LeanTweenType.easeOutSine ? Math.Sin(k * Math.PI / 2) : k;
		set(from + (to - from) * (float)e);
		return k >= 1;
	}
}

public static class LeanTween {
	static readonly List<LTDescr> tweens = new List<LTDescr>();

	static LeanTween() { Engine.onFrame += update; }

	static void update() {
		foreach (LTDescr t in tweens.ToArray()) {
			if (!tweens.Contains(t)) continue;
			if (!t.target) tweens.Remove(t);
			else if (t.Advance(Time.deltaTime)) {
				tweens.Remove(t);
				if (t.onComplete != null) Engine.Guard(t.onComplete);
			}
		}
	}

	static LTDescr add(GameObject target, float time, Vector3 to, Func<Vector3> get, Action<Vector3> set) {
		var t = new LTDescr { target = target, time = time, to = to, get = get, set = set };
		tweens.Add(t);
		return t;
	}

	public static LTDescr move(GameObject gameObject, Vector3 to, float time) {
		Transform t = gameObject.transform;
		return add(gameObject, time, to, () => t.position, v => t.position = v);
	}

	// A Vector2 target keeps the object's z.
	public static LTDescr move(GameObject gameObject, Vector2 to, float time) {
		return move(gameObject, new Vector3(to.x, to.y, gameObject.transform.position.z), time);
	}

	public static LTDescr moveX(GameObject gameObject, float to, float time) {
		Transform t = gameObject.transform;
		return add(gameObject, time, new Vector3(to, 0, 0), () => new Vector3(t.position.x, 0, 0), v => t.position = new Vector3(v.x, t.position.y, t.position.z));
	}

	public static LTDescr rotateZ(GameObject gameObject, float to, float time) {
		Transform t = gameObject.transform;
		return add(gameObject, time, new Vector3(0, 0, to), () => t.eulerAngles, v => t.eulerAngles = v);
	}

	public static LTDescr scale(GameObject gameObject, Vector3 to, float time) {
		Transform t = gameObject.transform;
		return add(gameObject, time, to, () => t.localScale, v => t.localScale = v);
	}

	public static void cancelAll(bool callComplete) {
		LTDescr[] all = tweens.ToArray();
		tweens.Clear();
		if (callComplete) foreach (LTDescr t in all) if (t.onComplete != null) Engine.Guard(t.onComplete);
	}
}
