/*
 * Shows a tip label that stays still for two seconds, then slides up 100 units, scales to 1 and
 * fades out over one second, and closes its window two seconds after that animation starts.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;

public class TipText : MonoBehaviour 
{
    void Start()
    {
        StartCoroutine(SetStartStateInfo());
    }

    //设置内容
    public void SetTipText(string tip_text)
    {
        string tip_path = "Camera/Panel/Anchor/tip_text/Label";
        UILabel label = transform.Find(tip_path).GetComponent<UILabel>();
        label.text = tip_text;
    }

    IEnumerator SetStartStateInfo()
    {
        yield return new WaitForSeconds(2);
        SetFinishStateInfo();
        yield return new WaitForSeconds(2);
        CloseWindow();
    }
    void SetFinishStateInfo()
    {
        string tip_path = "Camera/Panel/Anchor/tip_text";
        Transform tip_trans = transform.Find(tip_path);

        TweenPosition tp = transform.Find(tip_path).GetComponent<TweenPosition>();
        tp.from = tip_trans.localPosition;
        tp.to = new Vector3(tip_trans.localPosition.x, tip_trans.localPosition.y + 100, tip_trans.localPosition.z);
        TweenScale ts = transform.Find(tip_path).GetComponent<TweenScale>();
        ts.from = tip_trans.localScale;
        ts.to = new Vector3(1.0f, 1.0f, 1.0f);
        TweenAlpha ta = transform.Find(tip_path).GetComponent<TweenAlpha>();
        ta.from = 1.0f;
        ta.to = 0;
        ta.duration = 1;

        tp.enabled = true;
        // Reset restarts each tween from its from value, which was just taken from the current
        // position and scale.
        tp.Reset();

        ts.enabled = true;
        ts.Reset();

        ta.enabled = true;
        ta.Reset();
    }

    public void CloseWindow()
    {
        // The window is found by searching upward from this object, so the component may sit below
        // its GTWindow.
        GTWindow gtw = NGUITools.FindInParents<GTWindow>(gameObject);
        if (gtw != null)
        {
            GTWindowManager.CloseWindow(ref gtw);
        }
    }
}
