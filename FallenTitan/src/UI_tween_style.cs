using UnityEngine;

/// <summary>
/// The pop-up effect of the dialogs: the anchor grows from half size with a slight overshoot.
/// </summary>
public class UI_tween_style
{
    private static UI_tween_style m_instance = null;

    /// <summary>
    /// Rises past 1 to 1.1 and settles back, so the dialog seems to bounce open.
    /// </summary>
    private static readonly AnimationCurve mPopCurve = new AnimationCurve(new Keyframe[3]
    {
        new Keyframe(0f, 0f, 0f, 3f),
        new Keyframe(0.7f, 1.1f, 0f, 0f),
        new Keyframe(1f, 1f, 0f, 0f)
    });

    public static UI_tween_style GetInstance()
    {
        if (m_instance == null)
            m_instance = new UI_tween_style();
        return m_instance;
    }

    public void Dialog_TweenStyle(GameObject anchor)
    {
        if (anchor == null)
        {
            return;
        }
        Vector3 scale = anchor.transform.localScale;
        anchor.transform.localScale = scale * 0.5f;
        TweenScale tween_scale = TweenScale.Begin(anchor, 0.3f, scale);
        tween_scale.from = scale * 0.5f;
        tween_scale.animationCurve = mPopCurve;
    }
}
