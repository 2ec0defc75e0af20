// Stand-in for the LeanTween tween library: move and scale of a RectTransform that run over
// scaled time after their delay, driven by StandIn.Host once a frame. Every ease runs linear.
// Written from the scripts' calls; not LeanTween's code.
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
	notUsed,
	linear,
	easeOutQuad,
	easeInQuad,
	easeInOutQuad,
	easeInCubic,
	easeOutCubic,
	easeInOutCubic,
	easeInQuart,
	easeOutQuart,
	easeInOutQuart,
	easeInQuint,
	easeOutQuint,
	easeInOutQuint,
	easeInSine,
	easeOutSine,
	easeInOutSine,
	easeInExpo,
	easeOutExpo,
	easeInOutExpo,
	easeInCirc,
	easeOutCirc,
	easeInOutCirc,
	easeInBounce,
	easeOutBounce,
	easeInOutBounce,
	easeInBack,
	easeOutBack,
	easeInOutBack,
	easeInElastic,
	easeOutElastic,
	easeInOutElastic,
	easeSpring,
	easeShake,
	punch,
	once,
	clamp,
	pingPong,
	animationCurve
}

public class LTDescr
{
	internal RectTransform target;
	internal bool scaling;
	internal Vector3 from, to;
	internal float time, delay, elapsed;
	internal bool running;

	public LTDescr setDelay(float delay)
	{
		this.delay = delay;
		return this;
	}

	public LTDescr setEase(LeanTweenType ease)
	{
		return this;
	}
}

public static class LeanTween
{
	internal static readonly List<LTDescr> tweens = new List<LTDescr>();

	/// <summary>
	/// Moves the anchored position to the target.
	/// </summary>
	public static LTDescr move(RectTransform rectTrans, Vector3 to, float time)
	{
		return add(new LTDescr { target = rectTrans, to = to, time = time });
	}

	public static LTDescr scale(RectTransform rectTrans, Vector3 to, float time)
	{
		return add(new LTDescr { target = rectTrans, to = to, time = time, scaling = true });
	}

	static LTDescr add(LTDescr tween)
	{
		tweens.Add(tween);
		return tween;
	}

	/// <summary>
	/// Advances every tween by dt seconds; a tween takes its start value when its delay is over.
	/// </summary>
	internal static void update(float dt)
	{
		foreach (LTDescr tween in tweens.ToArray()) {
			tween.elapsed += dt;
			if (tween.elapsed < tween.delay)
				continue;
			if (!tween.running) {
				tween.running = true;
				tween.from = tween.scaling ? tween.target.localScale : tween.target.localPosition;
			}
			float t = tween.time <= 0 ? 1 : Mathf.Lerp(0, 1, (tween.elapsed - tween.delay) / tween.time);
			Vector3 value = tween.from + (tween.to - tween.from) * t;
			if (tween.scaling)
				tween.target.localScale = value;
			else
				tween.target.localPosition = value;
			if (t >= 1)
				tweens.Remove(tween);
		}
	}
}
