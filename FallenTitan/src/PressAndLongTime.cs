/*
 * Shows a panel as a tooltip once a press has been held longer than durtime, and fades it out on
 * release. OnPress records when the press started and sets IsPress; Update polls the elapsed time
 * and opens the dialog once per press. OpenDialog fades the panel in with its TweenAlpha, moves it
 * to DialogPostion and stretches the background to the label's height. CloseDialog reuses the same
 * tween to fade from the current alpha to zero, and CloseFinish deactivates the panel when that
 * fade ends.
 */
using UnityEngine;

public class PressAndLongTime : MonoBehaviour {

    // define for press
    private float presstime;
    private bool IsPress;
    public UIPanel Showpanel;   // 长按显示的UIPanel

    // for Label
    public UILabel Tipwords;            // 长按显示的label，用来显示文字
    /// <summary>
    /// Background y scale, recomputed on each open as label height plus 22; it stays 40 until the
    /// first open.
    /// </summary>
    private float m_BgScale_y = 40f;    // dialog根据文字内容自适应大小

    // define for normal
    public float durtime = 0.5f;
    /// <summary>
    /// Tween duration in seconds, used for both the fade in and the fade out.
    /// </summary>
    public float changespeed = 0.4f;
    public Vector3 DialogPostion = Vector3.zero;
    public string Tipcontent = "tipscontent";


    void Start() { }

    void Update() {
        // 按下按钮，计算按下的时间
        if (IsPress && Time.time - presstime > durtime) {
            // Clearing the flag first makes the dialog open once per press, not again on every
            // later frame of the same hold.
            IsPress = false;
            OpenDialog();
        }
    }

    void OnPress(bool isPressed) {
        if (isPressed) {
            // press
            presstime = Time.time;
        } else {
            // A release always tries to close, even if the dialog never opened; CloseDialog
            // returns early when the panel is inactive.
            CloseDialog();
        }
        // This runs after the branch, so a release also clears IsPress and cancels an open that
        // hasn't happened yet.
        IsPress = isPressed;
    }

    /// <summary>
    /// open the details dialog;
    /// </summary>
    void OpenDialog() {
        Transform bg = null;

        if (Showpanel != null) {
            // This child's y scale is fitted to the text below; if it is missing, only the label
            // text is set.
            bg = Showpanel.transform.Find("kuang");
            TweenAlpha tween = Showpanel.gameObject.GetComponent<TweenAlpha>();
            if (tween == null) {
                tween = Showpanel.gameObject.AddComponent<TweenAlpha>();
            }
            // Starting at zero keeps the panel from showing at full opacity on the frame it
            // becomes active.
            Showpanel.alpha = 0;
            tween.from = 0;
            tween.to = 1;
            tween.duration = changespeed;
            // Clears any CloseFinish left by an earlier fade out, so the end of this fade in
            // doesn't deactivate the panel.
            tween.onFinished = null;
            tween.Reset();
            tween.Play(true);

            Showpanel.gameObject.SetActive(true);
            Showpanel.gameObject.transform.localPosition = DialogPostion;
        }

        if (Tipwords != null) {
            Tipwords.text = Tipcontent;
            Vector2 size = Helper.ComputeLabelSize(Tipwords.gameObject);
            // For example, a label 30 high gives a background y scale of 52.
            m_BgScale_y = size.y + 22;
            if (bg != null) {
                bg.localScale = new Vector3(bg.localScale.x, m_BgScale_y, bg.localScale.z);
            }
        }
    }

    /// <summary>
    ///  close the details dialog;
    /// </summary>
    void CloseDialog() {
        if (Showpanel != null) {

            if (!Showpanel.gameObject.activeSelf) {
                return;
            }

            TweenAlpha tween = Showpanel.gameObject.GetComponent<TweenAlpha>();
            if (tween == null) {
                tween = Showpanel.gameObject.AddComponent<TweenAlpha>();
            }
            // Starting from the current alpha lets a release during the fade in fade out from
            // where it got to, without a jump.
            tween.from = Showpanel.alpha;
            tween.to = 0;
            tween.duration = changespeed;
            tween.onFinished = new UITweener.OnFinished(CloseFinish);
            tween.Reset();
            tween.Play(true);
        }

    }


    void CloseFinish(UITweener tween) {
        if (Showpanel != null) {
            Showpanel.gameObject.SetActive(false);
        }
    }
}
