/*
 * Singleton for camera shake. SceneVibration forwards a named move to the CameraMove component on
 * the main scene camera, which is looked up on first success and cached. It also keeps a pool of
 * TweenPosition components with an active count: getOneActiveTween hands them out and
 * sceneVibrationEnd disables them together.
 */
using ZalveFen;
using System.Collections.Generic;
using UnityEngine;

internal class ScreenVibrotion
{
    private static ScreenVibrotion p_Singleton = null;

    private int m_ActiveCount;

    private CameraMove m_MoveObj;

    private List<TweenPosition> m_TweenCache = new List<TweenPosition>();

    private ScreenVibrotion()
    {
    }

    public static ScreenVibrotion singleton()
    {
        if (p_Singleton == null)
        {
            p_Singleton = new ScreenVibrotion();
        }
        return p_Singleton;
    }

    public void SceneVibration()
    {
        SceneVibration("vibName");
    }

    /// <summary>
    /// Returns false when there is no main scene, camera or CameraMove. m_MoveObj then stays null,
    /// so the lookup is tried again on the next call.
    /// </summary>
    public bool cameraMove(string name)
    {
        if (m_MoveObj == null)
        {
            FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
            if (scene == null)
            {
                return false;
            }
            Camera cam = scene.getSceneCamera();
            if (cam == null)
            {
                return false;
            }
            m_MoveObj = cam.GetComponent<CameraMove>();
        }
        if (m_MoveObj == null)
        {
            return false;
        }
        FTSceneManager.GetManager().StartCoroutine(m_MoveObj.startMove(name, false, true));

        return true;
    }

    public void SceneVibration(string vibName)
    {
        this.cameraMove(vibName);
    }

    /// <summary>
    /// Disables only the first m_ActiveCount tweens, capped at the pool size, and resets the count
    /// so those tweens can be handed out again.
    /// </summary>
    private void sceneVibrationEnd(UITweener tween)
    {
        for (int k = 0; k != this.m_ActiveCount && k != this.m_TweenCache.Count; k++)
        {
            if (this.m_TweenCache[k] != null)
            {
                this.m_TweenCache[k].enabled = false;
            }
        }
        this.m_ActiveCount = 0;
    }

    private TweenPosition getOneActiveTween(GameObject obj)
    {
        // If the first pooled tween has been destroyed, the whole pool is treated as stale and
        // emptied.
        if (this.m_TweenCache.Count > 0 && this.m_TweenCache[0] == null)
        {
            this.m_TweenCache.Clear();
            this.m_ActiveCount = 0;
        }
        TweenPosition tween = null;
        // A new tween is added to obj only when every pooled tween is in use. Otherwise the next
        // pooled tween is reused, even if it sits on a different object.
        if (this.m_TweenCache.Count <= this.m_ActiveCount)
        {
            tween = obj.AddComponent<TweenPosition>();
            this.m_TweenCache.Add(tween);
        }
        else
        {
            tween = this.m_TweenCache[this.m_ActiveCount];
        }
        this.m_ActiveCount++;
        return tween;
    }
}
