using UnityEngine;

/// <summary>
/// Rows that slide in one after the other like the slats of blinds: each moves from one place to
/// another over duration, after its own delay.
/// </summary>
public class Blinds
{
    public static TweenPosition Begin(Transform target, float delay, float duration, Vector3 from, Vector3 to)
    {
        return Begin(target, delay, duration, from, to, null);
    }

    public static TweenPosition Begin(Transform target, float delay, float duration, Vector3 from, Vector3 to, UITweener.OnFinished onFinished)
    {
        target.localPosition = from;
        TweenPosition tween = TweenPosition.Begin(target.gameObject, duration, to);
        tween.from = from;
        tween.delay = delay;
        tween.onFinished = onFinished;
        return tween;
    }
}
