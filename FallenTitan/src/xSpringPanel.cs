using UnityEngine;

/// <summary>
/// Springs an object's local position to a target over the frames and calls back when it is
/// there; unlike SpringPanel it moves only the object, without a clip range to follow.
/// </summary>
public class xSpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    float mThreshold = 0f;

    void Update()
    {
        if (mThreshold == 0f)
        {
            mThreshold = (target - transform.localPosition).magnitude * 0.005f;
        }
        Vector3 after = NGUIMath.SpringLerp(transform.localPosition, target, strength, Time.deltaTime);
        bool trigger = false;
        if (mThreshold >= (after - target).magnitude)
        {
            after = target;
            enabled = false;
            trigger = true;
        }
        transform.localPosition = after;
        if (trigger && onFinished != null)
        {
            onFinished();
        }
    }

    /// <summary>
    /// Starts (or retargets) the spring on go.
    /// </summary>
    public static xSpringPanel Begin(GameObject go, Vector3 pos, float strength, OnFinished finished)
    {
        xSpringPanel sp = go.GetComponent<xSpringPanel>();
        if (sp == null)
        {
            sp = go.AddComponent<xSpringPanel>();
        }
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = finished;
        sp.mThreshold = 0f;
        sp.enabled = true;
        return sp;
    }
}
