using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of every scene. A scene is the object that GTSceneManager makes under itself, named
/// after the scene's class; its windows hang below it and go with it. Subclasses take part in
/// the engine's life cycle through the On* methods.
/// </summary>
public class GTScene : MonoBehaviour
{
    /// <summary>
    /// What the scene was opened with (LoadAndGotoScene's intent), for example FTSceneMain.Intent.
    /// </summary>
    public object mIntent;
    /// <summary>
    /// Set by a scene when a press lands on its UI; cleared at the end of every frame.
    /// </summary>
    protected bool mTouchInUI = false;
    private bool mIsLoaded = false;
    private List<GTWindow> mWindows;

    /// <summary>
    /// Set by the scene once its own loading is over.
    /// </summary>
    public bool IsLoaded
    {
        get { return mIsLoaded; }
        set { mIsLoaded = value; }
    }

    public void init()
    {
        if (mWindows == null)
        {
            mWindows = new List<GTWindow>();
        }
    }

    public void AddWindow(GTWindow win)
    {
        init();
        if (win != null && !mWindows.Contains(win))
        {
            mWindows.Add(win);
        }
    }

    public void RemoveWindow(GTWindow win)
    {
        init();
        mWindows.Remove(win);
    }

    public bool HasTypeOfWindow(Type winType)
    {
        init();
        // Windows destroyed elsewhere compare equal to null and no longer count.
        mWindows.RemoveAll(w => w == null);
        return mWindows.Exists(w => w.GetType() == winType);
    }

    /// <summary>
    /// True while any window above the base layer (a window, dialog, ...) is open in the scene.
    /// </summary>
    public bool IsWindowOpened()
    {
        init();
        mWindows.RemoveAll(w => w == null);
        return mWindows.Exists(w => w.winLayer != GTWindow.WindowLayer.Base);
    }

    /// <summary>
    /// Shows or hides every window of the scene, e.g. while a story camera runs.
    /// </summary>
    public void SetAllWindowEnable(bool enable)
    {
        init();
        mWindows.RemoveAll(w => w == null);
        foreach (GTWindow win in mWindows)
        {
            win.gameObject.SetActive(enable);
        }
    }

    void Awake()
    {
        init();
        OnAwake();
    }

    void Start()
    {
        OnStart();
    }

    void Update()
    {
        OnUpdate();
    }

    void LateUpdate()
    {
        OnLateUpdate();
        mTouchInUI = false;
    }

    void OnDestroy()
    {
        OnOnDestroy();
    }

    protected virtual void OnAwake()
    {
    }

    protected virtual void OnStart()
    {
    }

    protected virtual void OnUpdate()
    {
    }

    protected virtual void OnLateUpdate()
    {
    }

    protected virtual void OnOnDestroy()
    {
    }
}
