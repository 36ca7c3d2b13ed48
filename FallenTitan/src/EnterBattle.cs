/*
 * Controls how a character enters battle, with each variant deciding when the enter-complete
 * delegate fires for the triggering character. The base version fires it at once.
 * MotionEnterBattle waits for the enter animation's end event, and EnterWithParticle hides the
 * character, shows a particle effect and fires after one second. Callers drive a variant through
 * loadRes, onLoadComplete, beginBattle, a per-frame update and destory. In both variants
 * m_IsBattle makes a repeated beginBattle fire the delegate directly instead of restarting the
 * entrance.
 */
using System.Collections;
using UnityEngine;
using ZalveFen;

class EnterBattle
{
    public delegate void EnterCompleteDelegate(Character triggerCh);

    protected bool m_IsBattle = false;
    protected Character m_Owner;
    public EnterBattle(Character owner)
    {
        m_Owner = owner;
    }


    public static Transform s_EffParent = null;
    /// <summary>
    /// Creates on first use one parent object under the scene manager for entrance effects, which
    /// every instance then reuses.
    /// </summary>
    public static Transform getParent()
    {
        if (s_EffParent != null)
        {
            return s_EffParent;
        }
        GameObject obj = new GameObject("enterBattleEff");
        s_EffParent = obj.transform;
        s_EffParent.parent = FTSceneManager.GetManager().transform;
        return s_EffParent;
    }

    public bool isInBattle
    {
        get { return m_IsBattle; }
    }

    /// <summary>
    /// Marks the character as in battle and calls the delegate synchronously.
    /// </summary>
    public virtual void beginBattle(EnterBattle.EnterCompleteDelegate enterDel, Character triggerCh)
    {
        m_IsBattle = true;
        enterDel(triggerCh);
    }

    public virtual void onLoadComplete()
    {

    }

    public virtual void destory()
    {

    }

    public virtual void update()
    {

    }

    public virtual void loadRes()
    {

    }
}

class MotionEnterBattle : EnterBattle
{
    public MotionEnterBattle(Character owner)
        : base(owner)
    {
    }
    EnterBattle.EnterCompleteDelegate m_EnterDel;
    Character m_TriggerRole;
    /// <summary>
    /// Plays the enter motion and delays the delegate until its end event; if there is no animator
    /// or the motion cannot start the delegate fires immediately.
    /// </summary>
    public override void beginBattle(EnterBattle.EnterCompleteDelegate enterDel, Character triggerCh)
    {
        if (!m_IsBattle)
        {
            m_IsBattle = true;
            if (m_Owner.getAnim() != null)
            {
                if (!m_Owner.getAnim().gotoMotion(RoleMotionType.RMT_Enter))
                {
                    enterDel(triggerCh);
                }
                else
                {
                    m_Owner.getAnim().addAnimEvent(RoleMotionType.RMT_Enter,
                                     -1, onEnterMotionEnd);
                    m_EnterDel = enterDel;
                    m_TriggerRole = triggerCh;
                }
            }
            else
            {
                enterDel(triggerCh);
            }
        }
        else
        {
            enterDel(triggerCh);
        }
    }

    /// <summary>
    /// Until battle begins, the owner waits in the ready motion.
    /// </summary>
    public override void onLoadComplete()
    {
        base.onLoadComplete();
        if (!m_IsBattle && m_Owner.getAnim() != null)
        {
            m_Owner.getAnim().gotoMotion(RoleMotionType.RMT_EnterReady);
        }
    }

    /// <summary>
    /// Unregisters with the same motion and -1 used at registration, then calls the delegate saved
    /// in beginBattle.
    /// </summary>
    void onEnterMotionEnd(RoleMotionType motion, float time)
    {
        m_Owner.getAnim().removeAnimEvent(RoleMotionType.RMT_Enter,
                        -1, onEnterMotionEnd);
        m_EnterDel(m_TriggerRole);
    }
}


class EnterWithParticle : EnterBattle
{
    public EnterWithParticle(Character owner)
        : base(owner)
    {
    }

    EnterBattle.EnterCompleteDelegate m_EnterDel;
    Character m_TriggerRole;
    GameObject m_Object;
    /// <summary>
    /// Times are in seconds from the effect's start: the owner becomes visible at m_ShowDelay and
    /// the delegate fires at m_GetAiDelay. A value of -1 in m_PlayTime means no effect is running.
    /// </summary>
    float m_ShowDelay = 0.5f;
    float m_GetAiDelay = 1.0f;
    float m_PlayTime = -1;
    public override void beginBattle(EnterCompleteDelegate enterDel, Character triggerCh)
    {
        if (!m_IsBattle)
        {
            m_IsBattle = true;
            m_EnterDel = enterDel;
            m_TriggerRole = triggerCh;
            if (m_Owner.type != CharacterType.CT_Monster)
            {
                //这个地方要重新加载，不然会出问题
                FTSceneManager.GetManager().StartCoroutine(loadParticle());
            }
        }
        else
        {
            enterDel(triggerCh);
        }
    }
    public override void onLoadComplete()
    {
        base.onLoadComplete();
        // The owner stays hidden and carries the NaturalUnmatched state until the effect reveals
        // it.
        if (!m_IsBattle)
        {
            m_Owner.setVisible(false);
            m_Owner.addBodyState(BodyState.BS_NaturalUnmatched, "enter_battle");
        }
    }

    public override void loadRes()
    {
        base.loadRes();
        FTSceneManager.GetManager().StartCoroutine(loadParticle());
    }   

    IEnumerator loadParticle()
    {
        string fileName = "effect/EnterBattle/fazhen.prefab";

        m_Object = GameObjectCache.singleton().getObj(fileName);
        // Whatever the name says, isError stays true only when both the effect object and the
        // owner's object exist; false takes the path that ends the entrance at once.
        bool isError = true;

        if (m_Object == null)
        {
            isError = false;
        }
        if (m_Owner == null || m_Owner.obj == null)
        {
            isError = false;
        }
        if (!isError)
        {
            // A monster loads this before its battle begins, when there is nothing to call yet.
            if (m_EnterDel != null)
            {
                m_EnterDel(m_TriggerRole);
            }
            m_PlayTime = -1;
            m_Owner.removeBodyState(BodyState.BS_NaturalUnmatched, "enter_battle");
            if (m_Object != null)
            {
                GameObject.Destroy(m_Object);
                m_Object = null;
            }
            yield break;
        }

        m_Object.transform.parent = getParent();
        m_Object.transform.localScale = Vector3.one;
        // The effect sits at a fixed offset in the owner's local space, faces the owner's
        // direction and uses the owner's layer; setting m_PlayTime to 0 starts update's timer.
        m_Object.transform.position = m_Owner.obj.transform.TransformPoint(new Vector3(-0.7014518f, 1.188981f, -1.159458f));
        m_Object.transform.forward = m_Owner.dir;
        GTSceneManager.SetLayerRecursively(m_Object, GTSceneManager.GetLayer(m_Owner.layer));
        m_PlayTime = 0.0f;
    }

    public override void destory()
    {
        if (m_Object != null)
        {
            UnityEngine.Object.Destroy(m_Object);
        }
        base.destory();
    }

    public override void update()
    {
        base.update();
        if (m_PlayTime == -1)
        {
            return;
        }
        // Comparing the previous and new times makes each threshold fire once, even when one frame
        // crosses both: a step of 0.7 from 0.4 reveals the owner and calls the delegate in the
        // same frame.
        float lastTime = m_PlayTime;
        m_PlayTime += Time.deltaTime;
        if (lastTime < m_ShowDelay && m_PlayTime >= m_ShowDelay)
        {
            m_Owner.setVisible(true);
        }
        if (lastTime < m_GetAiDelay && m_PlayTime >= m_GetAiDelay)
        {
            m_EnterDel(m_TriggerRole);
            m_PlayTime = -1;
            m_Owner.removeBodyState(BodyState.BS_NaturalUnmatched, "enter_battle");
            GameObject.Destroy(m_Object);
            m_Object = null;
        }
    }
}
