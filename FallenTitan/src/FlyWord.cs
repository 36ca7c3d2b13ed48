/*
 * Plays the floating animation for one item of the shared FlyWordCache queue and chains on to the
 * next item. FlyWordCache.StartFly attaches this component and calls SetFlyWordCache, which starts
 * Fly only while the queue is non-empty. Fly adds alpha and position tweens, plus a scale tween
 * for items without a label. When the fade-in ends, FlyMiddleFinish dequeues the head, starts the
 * new head and plays the fade backward. When that ends, FlyFinish dequeues and starts again,
 * signals the cache if the queue is empty and this object is its lastObj, then destroys the
 * object.
 */
using UnityEngine;

public class FlyWord : MonoBehaviour{

	
	/// <summary>
	/// Shared by every instance: it starts at 0 with a steep outgoing slope of 3 and flattens out
	/// as it reaches 1.
	/// </summary>
	private static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe[] { new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f) });
	private float duraTime = 2;
    private FlyWordCache fwc;

    public void SetFlyWordCache(FlyWordCache cache)
    {
        fwc = cache;

        if (fwc != null)
        {
            System.Collections.Generic.List<GameObject> list = fwc.GetList();
            if (list.Count > 0)
            {
                Fly();
            }
        }
    }

    private void RemoveOne()
    {
        if (fwc != null)
        {
            fwc.RemoveFlyWord();
        }
    }

    private void NextFly()
    {
        if (fwc != null)
        {
            fwc.StartFly();
        }
    }
	
	// 如果特效是图文组合，第1个节点为图片，第2个节点为文字
	private void Fly()
	{
		UISprite[] sprites = transform.GetComponentsInChildren<UISprite>();
		UILabel label = transform.GetComponentInChildren<UILabel>();
		if (sprites == null && label == null)
		{
			return;
		}
		
		UIPanel panel = gameObject.GetComponent<UIPanel>();
		if (panel == null)
		{
			panel = gameObject.AddComponent<UIPanel>();
		}
		
		TweenAlpha fade = gameObject.AddComponent<TweenAlpha>();
		fade.animationCurve = FlyWord.mTweenCurve;
		fade.method = UITweener.Method.EaseIn;
		fade.from = 0;
		fade.to = 1;
		// With duraTime 2 the fade-in lasts 1 second; its onFinished callback drives every later
		// phase, because the position tween has no callback.
		fade.duration = duraTime / 2;
		fade.onFinished = FlyMiddleFinish;
		
		TweenPosition tp = gameObject.AddComponent<TweenPosition>();
		tp.animationCurve = FlyWord.mTweenCurve;
		tp.method = UITweener.Method.EaseInOut;
		tp.from = transform.localPosition;

        // A label-less item rises 155 units in 1 second while scaling up from zero; an item with a
        // label rises 180 units over 2.5 seconds, so it is still moving after the fade-in ends.
        if (sprites != null && label == null)
        {
            tp.duration = duraTime / 2;
            tp.to = transform.localPosition + 155 * Vector3.up;
            TweenScale ts = gameObject.AddComponent<TweenScale>();
            ts.animationCurve = FlyWord.mTweenCurve;
            ts.method = UITweener.Method.EaseIn;
            ts.duration = duraTime / 2;
            ts.from = Vector3.zero;
            ts.to = Vector3.one;
        }
        else
        {
            tp.duration = duraTime * 5 / 4;
            tp.to = transform.localPosition + 180 * Vector3.up;
            if (sprites != null && label != null)//把以后增加的图片，放到文字前面，配合时间显示
            {
                Vector3 labelPos = label.transform.localPosition;
                if (sprites.Length > 0)
                {
                    // Puts the first sprite left of the label; for example, a label at x 0 with
                    // scale.x 20 and relativeSize.x 4 gives x = 0 - 20 * (1 + 2) = -60, raised 1.5
                    // units.
                    sprites[0].transform.localPosition = new Vector3(labelPos.x - label.transform.localScale.x * (1 + label.relativeSize.x / 2),
                        labelPos.y + 1.5f, sprites[0].transform.localPosition.z);
                }
            }
        }
		
		fade.Play(true);
		tp.Play(true);
	}
	/// <summary>
	/// 飞行到中点时调用
	/// </summary>
	/// <param name='tweener'>
	/// Tweener.
	/// </param>
	private void FlyMiddleFinish(UITweener tweener)
	{
        RemoveOne();
        NextFly();

		TweenAlpha fade = gameObject.GetComponent<TweenAlpha>();
		// from and to stay 0 and 1, but Play(false) runs the tween backward, so alpha goes from 1
		// to 0 over 0.5 seconds.
		fade.method = UITweener.Method.EaseOut;
		fade.from = 0;
		fade.to = 1;
		fade.duration = duraTime / 4;
		fade.onFinished = FlyFinish;
		fade.Play(false);
	}
	
	private void FlyFinish(UITweener tweener)
	{
        RemoveOne();
        NextFly();

        if (fwc != null)
        {
            // Only the object the cache recorded as lastObj reports the end, and only when nothing
            // is left queued.
            if (fwc.GetList().Count == 0 && fwc.lastObj == gameObject)
            {
                fwc.FlyStop(gameObject);
            }        
        }

		Destroy(gameObject);
	}
}
