/*
 * Attaches a rise-and-fade tween pair to a damage label, with endDel called when the label has
 * faded out.
 */
using UnityEngine;
using FallenTitan;

class DamageAnimUpAlpha : DamageImageAnim
{
    public DamageAnimUpAlpha(GameObject obj, UITweener.OnFinished endDel)
    {

    }
    public static void addAnimation(GameObject obj, UITweener.OnFinished endDel)
    {
		TweenPosition posTween = obj.AddComponent<TweenPosition>();
		posTween.style = UITweener.Style.Once;
        posTween.duration = 0.6f;
        posTween.from = obj.transform.localPosition;
        // Subtracting (0,-80,0) moves the label up 80 units over 0.6 s.
        posTween.to = (obj.transform.localPosition - new Vector3(0, -80, 0));
		posTween.method = UITweener.Method.EaseIn;
		
		TweenAlpha aplTween = obj.AddComponent<TweenAlpha>();
		aplTween.style = UITweener.Style.Once;
		aplTween.duration = 0.25f;
		aplTween.from = 1;
		aplTween.to = 0;
		// The 0.35 s delay plus the 0.25 s fade make it end with the rise at 0.6 s; endDel fires
		// when the fade finishes.
		aplTween.delay = 0.35f;
		aplTween.onFinished = endDel;
    
    }
}
