// Small working replacement for the GUI package's position animation: only the calls the pause menu makes.
using System;
using UnityEngine;

public class EZAnimation {
	public enum ANIM_MODE { FromTo }
	public static float elasticOut(float t) {
		return t >= 1 ? 1 : 1 - (float)(Math.Pow(2, -10 * t) * Math.Cos(t * 20));
	}
}

public class AnimatePosition : MonoBehaviour {
	Vector3 start, dest;
	Func<float, float> interpolator;
	float duration, time;

	public static void Do(GameObject sub, EZAnimation.ANIM_MODE mode, Vector3 start, Vector3 dest, Func<float, float> interpolator, float duration, float delay) {
		AnimatePosition a = sub.AddComponent<AnimatePosition>();
		a.start = start; a.dest = dest; a.interpolator = interpolator; a.duration = duration; a.time = -delay;
	}

	void Update() {
		time += Time.deltaTime;
		if (time < 0) return;
		float t = time / duration;
		transform.position = t < 1 ? start + (dest - start) * interpolator(t) : dest;
		if (t >= 1) Destroy(this);
	}
}
