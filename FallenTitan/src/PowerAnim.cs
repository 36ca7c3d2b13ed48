/*
 * Attaches the tween sequence for a strong-hit label: a shrink from 2.5 to the current scale, a
 * short sideways shake, a hold, a rise and a fade. endDel is called when the fade ends at about
 * 0.65 s, and all positions are captured from the transform when addAnimation runs.
 */
using UnityEngine;
using FallenTitan;

class PowerAnim : DamageImageAnim
{
    public PowerAnim(GameObject obj, UITweener.OnFinished endDel)
    {

    }

    public static void addAnimation(GameObject obj, UITweener.OnFinished endDel)
    {
        TweenScale scale1Tweener = obj.AddComponent<TweenScale>();
        scale1Tweener.style = UITweener.Style.Once;
        scale1Tweener.duration = 0.1f;
        // Starts at 2.5 on x and y but 0 on z, reaching the captured scale in 0.1 s.
        scale1Tweener.from = new Vector3(2.5f, 2.5f, 0);
        scale1Tweener.to = obj.transform.localScale;
        scale1Tweener.method = UITweener.Method.EaseIn;

        TweenPosition posTween = obj.AddComponent<TweenPosition>();
        // Shakes the label ±13 units on x, 0.06 s per swing.
        posTween.style = UITweener.Style.PingPong;
        posTween.duration = 0.06f;
        posTween.delay = 0.05f;//启动晚一点
        posTween.from = new Vector3(obj.transform.localPosition.x - 13, obj.transform.localPosition.y, obj.transform.localPosition.z);
        posTween.to = new Vector3(obj.transform.localPosition.x + 13, obj.transform.localPosition.y, obj.transform.localPosition.z);
        posTween.method = UITweener.Method.Linear;

		TweenPosition posTween2 = obj.AddComponent<TweenPosition>();
		posTween2.style = UITweener.Style.Once;
		posTween2.duration = 0.3f;
		posTween2.delay = 0.22f;
		// From and to are equal, so from 0.22 s to 0.52 s this tween writes the start position.
		posTween2.from = obj.transform.localPosition;
		posTween2.to = obj.transform.localPosition;
		posTween2.method = UITweener.Method.Linear;

        TweenPosition posTween3 = obj.AddComponent<TweenPosition>();
        posTween3.style = UITweener.Style.Once;
        posTween3.duration = 0.25f;
        posTween3.delay = 0.4f;
        posTween3.from = obj.transform.localPosition;
        // The 60-unit rise runs from 0.4 s to 0.65 s and the fade from 0.55 s to 0.65 s, so both
        // end together.
        posTween3.to = obj.transform.localPosition - new Vector3(0, -60, 0);
        posTween3.method = UITweener.Method.EaseIn;

        TweenAlpha apl1Tween = obj.AddComponent<TweenAlpha>();
        apl1Tween.style = UITweener.Style.Once;
        apl1Tween.duration = 0.1f;
        apl1Tween.from = 1;
        apl1Tween.to = 0;
        apl1Tween.delay = 0.55f;
        apl1Tween.onFinished = endDel;
    }
}
