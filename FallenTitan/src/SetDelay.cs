/*
 * Staggers and chains NGUI tweeners found under this GameObject. On Awake each child UITweener
 * gets a delay from the two-digit index at the end of its GameObject name, and its finish callback
 * is set to ChangeBg. StartPlay replays the tweeners whose index is at most the given end number.
 * When a forward tween ends, ChangeBg adds a background clone and a texture, then replays the same
 * tweener in reverse with ChangeFinished as its callback. ChangeFinished raises m_on_finished for
 * the last index. m_current points to the most recently awakened instance.
 */
using UnityEngine;
using System;

public class SetDelay : MonoBehaviour
{
    public static SetDelay m_current;
    private UITweener[] m_all_tweener;
    /// <summary>
    /// Base wait before the first tweener and the extra delay per index step; both feed the delay
    /// formula in OnSetDelay.
    /// </summary>
    public  float m_waid_seconds = 1f;
    public  float m_interal_delay = 0.1f;
    private int m_max_num = 0;
    //=======================================================

    public delegate void OnFinished(SetDelay current);
    /// <summary>
    /// Raised when the tweener whose index equals the end number given to StartPlay finishes its
    /// reverse pass.
    /// </summary>
    public OnFinished m_on_finished;
    //=======================================================
    // Use this for initialization
    void Awake()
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

            // The index is the last two characters of the tweener's GameObject name. For a name
            // ending in 03, the default fields give a delay of 3 * 0.1 + 1 = 1.3 seconds. A name
            // that does not end in two digits gives -1, and so a delay of 0.9 seconds.
            int checkId = GetCheckBoxId(tweener.gameObject.name, 2);

            tweener.delay = checkId * m_interal_delay + m_waid_seconds;

            tweener.onFinished = ChangeBg;
        }
    }

    public void StartPlay(int end_num)
    {
        m_max_num = end_num;

        foreach (UITweener tweener in m_all_tweener)
        {
            if (tweener == null)
            {
                continue;
            }

            int checkId = GetCheckBoxId(tweener.gameObject.name, 2);
            // Tweeners with an index above end_num stay idle; an index of -1 always passes when
            // end_num is zero or more.
            if (checkId > end_num)
            {
                continue;
            }
            tweener.enabled = true;
            tweener.Reset();
            tweener.Play(true);
        }
    }

    /// <summary>
    /// Runs when a forward tween ends. It clones the Sprite_Bg child as back, loads a texture from
    /// the pak file into the Texture child, and then turns the same tweener into a reverse rotation
    /// with no delay that ends in ChangeFinished. If the pak manager or the texture is missing, it
    /// returns before the callback is swapped, so that tweener never reaches ChangeFinished.
    /// </summary>
    private void ChangeBg(UITweener tween)
    {
        if (tween == null)
        {
            return;
        }

        //显示奖励框
        GameObject banner = AddObj(tween.gameObject, tween.transform.Find("Sprite_Bg").gameObject, Vector3.zero, "back");
        ChagneSprite(banner, "award_item_back");
        banner.transform.localRotation = new Quaternion(90.0f, 0.01f, 0.01f, 0.01f);

        string path_themb = "icon/" + 109 + ".png";
        if (PakFileManager.getInstance() == null)
        {
            return;
        }
        Texture2D tex = PakFileManager.getInstance().getTextureFromPak(path_themb);
        if (tex == null)
        {
            return;
        }
        tween.transform.Find("Texture").GetComponent<UITexture>().mainTexture = tex;

        tween.delay = 0;
        tween.onFinished = ChangeFinished;

        TweenRotation tw = tween as TweenRotation;

        tw.from = new Vector3(180.0f, 0.01f, 0.01f);
        tw.to = new Vector3(90.0f, 0.01f, 0.01f);
        tween.Play(false);
    }

    private void ChangeFinished(UITweener tween)
    {
        if (tween == null)
        {
            return;
        }

        int checkId = GetCheckBoxId(tween.gameObject.name, 2);
        // Only the tweener whose index matches m_max_num raises the callback; m_max_num stays 0
        // until StartPlay sets it.
        if (checkId == m_max_num)
        {
            if (m_on_finished != null)
            {
                m_on_finished(this);
            }
        }
    }

    private GameObject AddObj(GameObject parent, GameObject target, Vector3 postion, string name)
    {
        if (target == null || parent == null)
        {
            return null;
        }
        // Setting transform.parent keeps the world scale and rewrites localScale, so the source's
        // local scale is saved first and restored after reparenting.
        Vector3 scale = target.transform.localScale;
        GameObject obj = UnityEngine.Object.Instantiate(target) as GameObject;
        obj.layer = parent.layer;

        obj.transform.parent = parent.transform;
        obj.transform.localScale = scale;
        obj.name = name;
        obj.transform.localPosition = postion;
        obj.SetActive(true);

        // Names shorter than two characters give null, although the clone is already created and
        // attached at this point.
        if (name.Length < 2)
        {
            return null;
        }
        // The last two characters of the new name are appended to a Button_level_ child, in the
        // same way indices are read from names.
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
        // Returns -1 for a null or empty name, a zero length, or a name shorter than the length. A
        // non-numeric suffix makes int.Parse throw; the exception is logged and the result is also
        // -1.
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
        // MakePixelPerfect resizes the sprite to the native size of its new atlas image.
        spr.MakePixelPerfect();
        spr.gameObject.SetActive(true);
    }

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
