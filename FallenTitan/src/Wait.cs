/*
 * Shows a single modal waiting indicator (the ChrysanthemumUI window on the Dialog layer) and
 * tracks an optional timeout, all through static state. The startWait and showLoad overloads
 * record the reason, label and timeout, then ask the window manager to open the window;
 * onWindowOpen finishes the setup when the window arrives. stopWait must be given the same reason
 * that started the wait, and it handles being called either before or after the window opens.
 * update must be called repeatedly from outside to drive the timeout, which fires the callback
 * once but leaves closing the window to stopWait.
 */
using System;
using UnityEngine;

public class Wait
{
    public delegate void WaitTimeOutDel(string reason);

    /// <summary>
    /// Fallback scene built on a "waitHolder" object when no current scene exists; stopWait
    /// destroys it.
    /// </summary>
    static GTScene m_TmpScene = null;
    static WaitWindow m_Window = null;
    static string m_Reason;
    static string m_ShowLable;
    static bool m_IsBgShow;
    /// <summary>
    /// True from the open request until onWindowOpen runs; if stopWait clears it first,
    /// onWindowOpen closes the window instead of using it.
    /// </summary>
    static bool m_IsOpening = false;
    /// <summary>
    /// A value of -1 means no timeout, and update does no counting.
    /// </summary>
    static float m_OutTime = -1;
    static float m_CurrentWaitTime = 0f;
    static Vector2 m_ChryPos = new Vector2(0, 0);
    static WaitTimeOutDel m_TimeOutDel = null;
    public static bool m_clear_camera = false;
    /// <summary>
    /// Holds the last real-time timestamp between update calls, and briefly the elapsed delta
    /// inside update.
    /// </summary>
    static float mLastTime = 0;
    /// <summary>
    /// 同时只允许存在一个
    /// </summary>
    /// <param name="reason"></param>
    /// <returns></returns>
    public static bool startWait(string reason)
    {
        return startWait(reason, null);
    }

	public static bool startWait(string reason, string showLabel)
	{
        // A timeout of -1 turns off update's countdown.
        return startWait(reason, showLabel, null, -1f);
	}

    public static bool startWait(string reason, string showLabel, WaitTimeOutDel timeOutDel)
    {
        // Supplying a callback brings a default timeout of 5 seconds.
        return startWait(reason, showLabel, timeOutDel, 5f);
    }

	public static bool startWait(string reason, string showLabel, WaitTimeOutDel timeOutDel, float outTime)
	{
        // Falls back to the cached temporary scene, or builds one, so a wait can be shown with no
        // active scene; showLoad has no such fallback.
        GTScene scene = FTSceneManager.GetManager().currentScene();
        if (scene == null)
        {
            if (m_TmpScene != null)
            {
                scene = m_TmpScene;
            }
            else
            {
                GameObject o = new GameObject("waitHolder");
                m_TmpScene = o.AddComponent<GTScene>();
                m_TmpScene.init();
                scene = m_TmpScene;
            }
        }

		Type t = typeof(WaitWindow);
		// Only one wait window is allowed per scene; a second request returns false and leaves the
		// state unchanged.
		if (scene.HasTypeOfWindow(t))
			return false;
        m_Reason = reason;
		m_ShowLable = showLabel;
        m_IsBgShow = true;
        // The window opens asynchronously; m_IsOpening stays true until onWindowOpen runs.
        ZalveFen.GTWindowManager.OpenWindow(scene, "ui/chrysanthemum/ChrysanthemumUI", GTWindow.WindowLayer.Dialog, t, onWindowOpen);
        m_IsOpening = true;
        m_OutTime = outTime;
        m_TimeOutDel = timeOutDel;
        m_CurrentWaitTime = 0f;

        // Starting point for update's elapsed-time sum, in real time so it is not affected by
        // Time.timeScale.
        mLastTime = Time.realtimeSinceStartup;
        return true;
    }

    public static void update()
    {
        if (m_TimeOutDel == null)
            return;
		if(m_OutTime == -1) return ;

        // Turns the stored timestamp into the time elapsed since the last call. Example: a wait
        // started at 10.0 and updated at 10.4 adds 0.4; with outTime 5, the callback fires on the
        // first call where the sum reaches 5.
        mLastTime = Time.realtimeSinceStartup - mLastTime;
        m_CurrentWaitTime += mLastTime;
        if (m_CurrentWaitTime >= m_OutTime)
        {
            // The callback runs once and receives the reason; the window stays open until
            // stopWait.
            m_TimeOutDel(m_Reason);
            m_TimeOutDel = null;
            m_OutTime = -1;
            m_CurrentWaitTime = 0f;
        }
        else
        {
            // Stores the current timestamp again for the next delta.
            mLastTime = Time.realtimeSinceStartup;
        }
    }

    /// <summary>
    /// 小菊花
    /// </summary>
    /// <param name="reason">ID</param>
    public static bool showLoad(string reason)
    {
        return showLoad(reason, null, false, new Vector2(0, 0), false, null);
    }

	public static bool showLoad(string reason, Vector2 chryPos)
	{
        return showLoad(reason, null, false, chryPos, false, null);
	}

    public static bool showLoad(string reason, bool stopbacklayerevent, WaitTimeOutDel delegatefunc, float waittime)
    {
        return showLoad(reason, null, false, new Vector2(0, 0), stopbacklayerevent, delegatefunc, waittime);
    }

	/// <summary>
	/// Unlike startWait, this takes the background flag and indicator position and passes
	/// stopbacklayerevent to the window manager; the default waittime of -1 means no timeout.
	/// </summary>
	public static bool showLoad(string reason, string showLabel,bool isBgShow, Vector2 chryPos, bool stopbacklayerevent = false, WaitTimeOutDel delegatefunc = null, float waittime = -1f)
	{
        GTScene scene = FTSceneManager.GetManager().currentScene();

		Type t = typeof(WaitWindow);
		if (scene.HasTypeOfWindow(t))
			return false;
        m_Reason = reason;
		m_ShowLable = showLabel;
        m_IsBgShow = isBgShow;
        ZalveFen.GTWindowManager.OpenWindow(scene, "ui/chrysanthemum/ChrysanthemumUI", GTWindow.WindowLayer.Dialog, t, onWindowOpen, true, stopbacklayerevent);
        m_IsOpening = true;
        m_ChryPos = chryPos;
        m_OutTime = waittime;
        m_TimeOutDel = delegatefunc;
        m_CurrentWaitTime = 0f;

        mLastTime = Time.realtimeSinceStartup;
        return true;
    }

    public static bool stopWait(string reason)
    {
        // A stop with a different reason is ignored, so one caller cannot close another caller's
        // wait.
        if (m_Reason != reason)
            return false;
        // The window was requested but has not arrived yet; clearing m_IsOpening makes
        // onWindowOpen close it on arrival and clear m_Reason then.
        if (m_IsOpening)
        {
            m_IsOpening = false;
            m_TimeOutDel = null;
            m_OutTime = -1;
            if (m_TmpScene != null)
            {
                UnityEngine.Object.Destroy(m_TmpScene);
                m_TmpScene = null;
            }
            return true;
        }

        // Returns false when the reason matched but no window is open.
        if (m_Window == null)
            return false;

        m_Reason = null;
        ZalveFen.GTWindowManager.closeWindow(m_Window.gameObject);
        m_Window = null;
        m_ChryPos = new Vector2(0, 0);
        m_clear_camera = false;
        m_TimeOutDel = null;

        if (m_TmpScene != null)
        {
            UnityEngine.Object.Destroy(m_TmpScene);
            m_TmpScene = null;
        }

        return true;
    }

    static void onWindowOpen(GTWindow wnd)
    {
        // The wait was cancelled while the window was loading, so the delivered window is closed
        // at once.
        if (!m_IsOpening)
        {
            m_Reason = null;
            ZalveFen.GTWindowManager.CloseWindow(ref wnd);
            return;
        }

        m_IsOpening = false;
        m_Window = wnd as WaitWindow;
        m_Window.setLabel(m_ShowLable);
        m_Window.init(m_IsBgShow, m_ChryPos);
        // The position is reset so the next request defaults to (0,0) unless showLoad supplies
        // one.
        m_ChryPos = new Vector2(0, 0);

        // m_clear_camera is set from outside; when it is true, the window's child "Camera" clears
        // to solid black.
        if (m_Window != null && m_clear_camera)
        {
            Transform cameraObject = m_Window.transform.Find("Camera");
            if (cameraObject != null)
            {
                Camera camera = cameraObject.GetComponent<Camera>();
                if (camera != null)
                {
                    camera.clearFlags = CameraClearFlags.Color;
                    camera.backgroundColor = Color.black;
                }
            }
        }
    }

}
