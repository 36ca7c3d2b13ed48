/*
 * Staggers and starts a set of label tweens, then reports when a chosen one ends. Awake collects
 * every child UITweener, gives each a start delay from the digit its GameObject name ends in, and
 * routes each finish to ChangeBg. StartPlay restarts all collected tweeners together. ChangeBg
 * fires m_on_finished when the tweener whose digit is m_max_num minus one finishes. Tweeners added
 * after Awake are not in m_all_tweener, so they get no delay and are not restarted.
 */
using UnityEngine;
using System;

/// <summary>
/// Label version of SetDelay. It uses a one-digit name suffix, starts every tweener at once, and
/// finishes on the first tween pass.
/// </summary>
public class SetLabelDelay : MonoBehaviour 
{
    /// <summary>
    /// Only the most recently awakened instance is kept here; an earlier one is overwritten.
    /// </summary>
    public static SetLabelDelay m_current;
    private UITweener[] m_all_tweener;
    public  float m_waid_seconds = 1f;
    public  float m_interal_delay = 0.1f;
    private int m_max_num=4;
    //=======================================================

    public delegate void OnFinished(SetLabelDelay current);
    public OnFinished m_on_finished;
    //=======================================================
    // Use this for initialization
    void Awake () 
    {
        m_current = this;
        OnSetDelay();
    }
    
    private void OnSetDelay()
    {
        m_all_tweener = gameObject.GetComponentsInChildren<UITweener>();

        foreach (UITweener tweener in m_all_tweener)
        {
            if (tweener == null)
            {
                continue;
            }

            // Child names end in one digit. With the defaults, digit 2 gives 2 * 0.1 + 1 = 1.2 s.
            int checkId = GetCheckBoxId(tweener.gameObject.name, 1);

			// A name whose last character is not a digit yields -1, so the delay is m_waid_seconds
			// minus m_interal_delay, which is 0.9 s with the defaults.
			tweener.delay=checkId*m_interal_delay+m_waid_seconds;
            
            tweener.onFinished = ChangeBg; 
        }
    }

    /// <summary>
    /// Every collected tweener restarts whatever its digit; there is no upper bound like SetDelay's
    /// end_num.
    /// </summary>
    public void StartPlay()
    {        
        foreach (UITweener tweener in m_all_tweener)
        {
            if (tweener == null)
            {
                continue;
            }

            tweener.enabled = true;
            tweener.Reset();
            tweener.Play(true);
        }
    }

    /// <summary>
    /// Only checks for the last label. No sprite or texture is changed here, and it runs again each
    /// time that label finishes.
    /// </summary>
    private void ChangeBg(UITweener tween)
    {
        if (tween == null)
        {
            return;
        }
        int checkId = GetCheckBoxId(tween.gameObject.name, 1);
        // With m_max_num at 4, the callback fires when the label ending in "3" finishes, which
        // assumes labels are numbered 0 to 3.
        if (checkId == m_max_num-1)
        {
            if (m_on_finished != null)
            {
                m_on_finished(this);
            }
        }
    }

    /// <summary>
    /// Clones target under parent with target's local scale, parent's layer and the given name and
    /// position. It then appends the name's last two characters to a child named "Button_level_" if
    /// one exists. A name under two characters returns null after the clone is already made.
    /// </summary>
    private GameObject AddObj(GameObject parent, GameObject target, Vector3 postion, string name)
    {
        if (target == null || parent == null)
        {
            return null;
        }
        Vector3 scale = target.transform.localScale;
        GameObject obj = UnityEngine.Object.Instantiate(target) as GameObject;
        obj.layer = parent.layer;

        obj.transform.parent = parent.transform;
        obj.transform.localScale = scale;
        obj.name = name;
        obj.transform.localPosition = postion;
        obj.SetActive(true);

        if (name.Length < 2)
        {
            return null;
        }
        string checkboxid = name.Substring(name.Length - 2, 2);
        Transform trans = obj.transform.Find("Button_level_");
        if (trans != null)
        {
            trans.gameObject.name += checkboxid;
        }
        return obj;
    }

    //比较选中的id
    private int GetCheckBoxId(string check_name, int id_length)
    {        
        // Returns -1 for a null or short name, a zero length, or a suffix that int.Parse rejects.
        // For example, "Label7" with length 1 gives 7.
        if (string.IsNullOrEmpty(check_name)
            || id_length == 0 || check_name.Length < id_length)
        {
            return -1;
        }
        try
        {
            int checkId = int.Parse(check_name.Substring(check_name.Length - id_length, id_length));

            return checkId;
        }
        catch (Exception e)
        {
            Helper.LogError("Cannot Convert  " + check_name + "  " + id_length + e.ToString());
            return -1;
        }
    }

    /// <summary>
    /// Sets the sprite on root's child at path and resizes it with MakePixelPerfect. A missing
    /// root, child or UISprite makes it do nothing.
    /// </summary>
    private void ChagneSprite(Transform root, string path, string pic_name)
    {
        if (root == null)
        {
            return;
        }
        Transform trans = root.Find(path);
        if (trans == null)
        {
            return;
        }
        UISprite spr = trans.gameObject.GetComponent<UISprite>();
        if (spr == null)
        {
            return;
        }
        spr.spriteName = pic_name;
        spr.MakePixelPerfect();
        spr.gameObject.SetActive(true);
    }

    /// <summary>
    /// Works like the overload above but on obj itself, returning the sprite, or null when obj or
    /// its UISprite is missing.
    /// </summary>
    private UISprite ChagneSprite(GameObject obj, string pic_name)
    {
        if (obj == null)
        {
            return null;
        }
        UISprite spr = obj.GetComponent<UISprite>();
        if (spr == null)
        {
            return null;
        }
        spr.spriteName = pic_name;
        spr.MakePixelPerfect();
        spr.gameObject.SetActive(true);
        return spr;
    }

    
}
