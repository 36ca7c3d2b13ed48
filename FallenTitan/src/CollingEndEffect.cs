/*
 * Each time the object is enabled, fades it from fully visible to transparent over durationTime
 * seconds and then deactivates it, so enabling it again replays the fade.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class CollingEndEffect : MonoBehaviour
{
    public float durationTime = 1.5f;//特效持续时间

	void Start () 
    {
	}
	
	void OnEnable()
    {
        ShowEffect();
	}

    void ShowEffect()
    {
        // The alpha tween needs a UIPanel to act on; adding one lets the fade apply to everything
        // under this object.
        UIPanel panel = gameObject.GetComponent<UIPanel>();
        if (panel == null)
        {
            panel = gameObject.AddComponent<UIPanel>();
        }
        panel.alpha = 1f;       

        TweenAlpha tweenAlpha = gameObject.GetComponent<TweenAlpha>();
        if(tweenAlpha != null)
        {
            // An old tween is replaced with a fresh one so that each enable starts from full
            // alpha.
            Destroy(tweenAlpha);
            tweenAlpha = gameObject.AddComponent<TweenAlpha>();
        }
        else
        {
            tweenAlpha = gameObject.AddComponent<TweenAlpha>();
        }
        tweenAlpha.method = UITweener.Method.Linear;
        tweenAlpha.style = UITweener.Style.Once;
        // The curve keeps most of the fade for the end. At 80% of 1.5 seconds, which is 1.2
        // seconds, the curve value is 0.3, so alpha is still 0.7.
        tweenAlpha.animationCurve = new AnimationCurve(new Keyframe[]{new Keyframe(0f, 0f), new Keyframe(0.8f, 0.3f), new Keyframe(1f, 1f)});

        tweenAlpha.duration = durationTime;
        tweenAlpha.from = 1f;

        tweenAlpha.to = 0f;
        tweenAlpha.eventReceiver = this.gameObject;
        tweenAlpha.callWhenFinished = "DestroyComCallFinished";
    }

	/// <summary>
	/// Removes the added components so that the next enable builds them fresh.
	/// </summary>
	void DestroyComCallFinished()
    {
        UIPanel panel = gameObject.GetComponent<UIPanel>();
        if (panel != null)
        {
            Destroy(panel);
        }

        TweenAlpha tweenAlpha = gameObject.GetComponent<TweenAlpha>();
        if (tweenAlpha != null)
        {
            Destroy(tweenAlpha);
        }

        gameObject.SetActive(false);
    }

	// Update is called once per frame
	void Update () {
	
	}
}
