/*
 * Attaches a tween sequence for a heavy-hit label: a two-step scale burst, a sideways shake, a
 * hold, a rise and a fade, ending with endDel about 0.9 s after start. Every position and the
 * final scale are captured from the transform when addAnimation runs.
 */
using UnityEngine;
using FallenTitan;

class MorePowerAnim : DamageImageAnim
{
    public MorePowerAnim(GameObject obj, UITweener.OnFinished endDel)
    {

    }
    public static void addAnimation(GameObject obj, UITweener.OnFinished endDel)
    {
        TweenScale scale1Tweener = obj.AddComponent<TweenScale>();
        scale1Tweener.style = UITweener.Style.Once;
        scale1Tweener.duration = 0.05f;
        // These scales are absolute: 2.5 to 4 in 0.05 s, then from 4 to 1.5 times the original
        // scale over the next 0.05 s.
        scale1Tweener.from = new Vector3(2.5f, 2.5f, 2.5f);
        scale1Tweener.to = new Vector3(4, 4, 4);
        scale1Tweener.method = UITweener.Method.EaseIn;

        TweenScale scale2Tweener = obj.AddComponent<TweenScale>();
        scale2Tweener.style = UITweener.Style.Once;
        scale2Tweener.duration = 0.05f;
        scale2Tweener.from = new Vector3(4, 4, 4);
        scale2Tweener.to = (obj.transform.localScale * 1.5f);
        scale2Tweener.method = UITweener.Method.EaseIn;
        scale2Tweener.delay = 0.05f;

        TweenPosition posTween = obj.AddComponent<TweenPosition>();
        // PingPong shakes the label ±18 units on x, one swing per 0.05 s, starting at 0.1 s.
        posTween.style = UITweener.Style.PingPong;
        posTween.duration = 0.05f;
        posTween.delay = 0.1f;
        posTween.from = new Vector3(obj.transform.localPosition.x - 18, obj.transform.localPosition.y, obj.transform.localPosition.z);
        posTween.to = new Vector3(obj.transform.localPosition.x + 18, obj.transform.localPosition.y, obj.transform.localPosition.z);
        posTween.method = UITweener.Method.Linear;

		TweenPosition posTween2 = obj.AddComponent<TweenPosition>();
		posTween2.style = UITweener.Style.Once;
		posTween2.duration = 0.3f;
		posTween2.delay = 0.35f;
		// With from equal to to, this tween writes the start position from 0.35 s to 0.65 s.
		posTween2.from = obj.transform.localPosition;
		posTween2.to = obj.transform.localPosition;
		posTween2.method = UITweener.Method.Linear;

        TweenPosition posTween3 = obj.AddComponent<TweenPosition>();
        posTween3.style = UITweener.Style.Once;
        posTween3.duration = 0.25f;
        posTween3.delay = 0.65f;
        posTween3.from = obj.transform.localPosition;
        // Rises 60 units from 0.65 s to 0.9 s, while alpha drops to 0 from 0.8 s; endDel fires at
        // 0.9 s.
        posTween3.to = obj.transform.localPosition - new Vector3(0, -60, 0);
        posTween3.method = UITweener.Method.EaseIn;

        TweenAlpha apl1Tween = obj.AddComponent<TweenAlpha>();
        apl1Tween.style = UITweener.Style.Once;
        apl1Tween.duration = 0.1f;
        apl1Tween.from = 1;
        apl1Tween.to = 0;
        apl1Tween.delay = 0.8f;
        apl1Tween.onFinished = endDel;
    }
}
