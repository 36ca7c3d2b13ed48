using UnityEngine;
using ZalveFen;

/// <summary>
/// A dialog window: a text with OK and Cancel buttons as its style asks. A button hands its action
/// to the callback set with SetCallback (with the number picked, for a CallbackSelect) and closes
/// the dialog.
/// </summary>
public class GTDialog : GTWindow
{
    public enum DialogStyle
    {
        None,
        Info,
        OK,
        OKCancel,
    }

    public enum Action
    {
        None,
        OK,
        Cancel,
        OKPassTip,
    }

    public delegate void Callback(GTDialog dialog, Action action);
    public delegate void CallbackSelect(GTDialog dialog, Action action, object obj);

    /// <summary>
    /// An ease-in, ease-out curve from 0 to 1 over one time unit.
    /// </summary>
    public static AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe[] { new Keyframe(0f, 0f, 0f, 0f), new Keyframe(1f, 1f, 0f, 0f) });

    public static readonly string m_ok_path = "Camera/Panel/dialog/btn-ok";
    public static readonly string m_cancel_path = "Camera/Panel/dialog/btn-cancel";

    public DialogStyle style = DialogStyle.OK;
    /// <summary>
    /// The number picked in a dialog that asks for one; it goes to the CallbackSelect.
    /// </summary>
    public int selectNumber = 0;

    private Callback mCallback;
    private CallbackSelect mCallbackSelect;

    public void SetCallback(Callback callback)
    {
        mCallback = callback;
    }

    public void SetCallback(CallbackSelect callback)
    {
        mCallbackSelect = callback;
    }

    protected void Start()
    {
        SetButton(m_ok_path, style == DialogStyle.OK || style == DialogStyle.OKCancel, OnClickOK);
        SetButton(m_cancel_path, style == DialogStyle.OKCancel, OnClickCancel);
    }

    private void SetButton(string path, bool visible, UIEventListener.VoidDelegate click)
    {
        Transform button = transform.Find(path);
        if (button == null)
        {
            return;
        }
        button.gameObject.SetActive(visible);
        UIEventListener.Get(button.gameObject).onClick = click;
    }

    private void OnClickOK(GameObject obj)
    {
        Finish(Action.OK);
    }

    private void OnClickCancel(GameObject obj)
    {
        Finish(Action.Cancel);
    }

    private void Finish(Action action)
    {
        if (mCallback != null)
        {
            mCallback(this, action);
        }
        if (mCallbackSelect != null)
        {
            mCallbackSelect(this, action, selectNumber);
        }
        GTWindow win = this;
        GTWindowManager.CloseWindow(ref win);
    }
}
