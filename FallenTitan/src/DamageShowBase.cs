/*
 * Base class for damage popups that live on the UI layer but follow a point in the 3D scene.
 * Subclasses fill the tween lists in initMono. init parents the popup and fixes a jittered scene
 * point near the owner, and Update projects that point through the scene camera every frame so the
 * popup keeps up with camera movement. reset restarts the collected tweens before the object goes
 * back to the pool.
 */
using UnityEngine;
using System.Collections.Generic;
using FallenTitan;

public class DamageShowBase : MonoBehaviour 
{
    private Transform m_Tran;
    private Vector3 m_ScenePos;

    protected List<TweenAlpha> m_Alphas = new List<TweenAlpha>();

    protected List<TTTweenAlpha> m_TTAlphas = new List<TTTweenAlpha>();

    protected List<TweenPosition> m_Positioins = new List<TweenPosition>();

    protected List<TweenScale> m_Scales = new List<TweenScale>();

    public virtual void initMono()
    { 
        
    }
	
    /// <summary>
    /// Each tween is enabled before its Reset call, so a tween that was switched off runs again on
    /// the next use.
    /// </summary>
    public virtual void reset()
    {
        if(m_Alphas.Count != 0)
        {
            foreach(TweenAlpha each in m_Alphas)
            {
                if (!each.enabled)
                {
                    each.enabled = true;
                }
                each.Reset();
            }
        }

        if (m_TTAlphas.Count != 0)
        {
            foreach (TTTweenAlpha each in m_TTAlphas)
            {
                if (!each.enabled)
                {
                    each.enabled = true;
                }
                each.Reset();
            }
        }

        if (m_Positioins.Count != 0)
        {
            foreach (TweenPosition each in m_Positioins)
            {
                if (!each.enabled)
                {
                    each.enabled = true;
                }
                each.Reset();
            }
        }

        if (m_Scales.Count != 0)
        {
            foreach (TweenScale each in m_Scales)
            {
                if (!each.enabled)
                {
                    each.enabled = true;
                }
                each.Reset();
            }
        }
    }

    protected void init(GameObject parent, Character owner)
    {
        m_Tran = transform;
        m_Tran.parent = parent.transform;
        m_Tran.localScale = Vector3.one;

        Vector3 pos = owner.pos;

        Camera fc = FTCharacterManager.GetManager().GetScene().getSceneCamera();
        Camera uc = FTCharacterManager.GetManager().GetScene().getUICamera();

        // Jitters the point by up to 1 unit on x and z and by up to 0.2 around three quarters of
        // the owner's height, so repeated hits don't land exactly on top of each other. The point
        // is fixed here and does not follow the owner afterwards.
        m_ScenePos = new Vector3(pos.x + Random.Range(-1f, 1f), pos.y + owner.height * 3f / 4f + Random.Range(-0.2f, 0.2f), pos.z + Random.Range(-1f, 1f));
        Vector3 uiPos = fc.WorldToScreenPoint(m_ScenePos);
        uiPos.z = 0;
        // Moves screen coordinates to a centre origin before scaling by the UI camera's
        // orthographic size. On a 1280x720 screen, point (800, 500) becomes (160, 140).
        uiPos.x -= Screen.width / 2f;
        uiPos.y -= Screen.height / 2f;

        uiPos *= uc.orthographicSize;
        m_Tran.localPosition = uiPos;    
    }
	// Update is called once per frame
	void Update () 
    {
        // Until init has run there is no scene point to follow.
        if(m_Tran == null)
        {
            return;
        }
        Camera fc = FTCharacterManager.GetManager().GetScene().getSceneCamera();
        Camera uc = FTCharacterManager.GetManager().GetScene().getUICamera();
        
        Vector3 uiPos = fc.WorldToScreenPoint(m_ScenePos);
        uiPos.z = 0;
        uiPos.x -= Screen.width / 2f;
        uiPos.y -= Screen.height / 2f;

        uiPos *= uc.orthographicSize;
        m_Tran.localPosition = uiPos;
	}

    protected virtual void TweenComplete()
    { 
    
    }
}
