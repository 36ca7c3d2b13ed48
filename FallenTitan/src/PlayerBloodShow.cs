/*
 * Draws a two-layer health bar for a Character. On each HpChange event the top bar jumps at once
 * to the current HP fraction. The mid bar keeps its old width for half a second, then shrinks
 * toward the top bar at a fixed rate, which leaves a trailing strip for recent damage. setOwner
 * must be called before Start, because Start returns early without an owner and then never
 * subscribes. registerChangeEnd runs a callback at once when nothing is animating, or stores it
 * until the mid bar catches up.
 */
using UnityEngine;

public class PlayerBloodShow : MonoBehaviour
{
    enum BloodType
    {
        buttom,
        mid,
        top
    }
    public delegate void ChangeEndDel();
    ChangeEndDel m_ChangeEndDel = null;
    private Character m_Monster = null;
    private bool m_IsChange = false;
    private Transform m_Top = null;
    private Transform m_Mid = null;
    private float m_ShowMid = 0;
    /// <summary>
    /// Width at full HP; Start replaces it with the top bar's initial x scale.
    /// </summary>
    private float m_Length = 113;
    private float m_ChangeSpeed = 70;
    void Start()
    {
        if (m_Monster == null)
            return;
        m_Top = transform.Find("top");
        m_Mid = transform.Find("mid");
        // The prefab's top bar must be authored at full width, since every later width is a
        // fraction of this value.
        m_Length = m_Top.transform.localScale.x;
        ClientEvent.singleton().registerEvent(EventId.HpChange, onHpChange, m_Monster);

        int hpfull = m_Monster.getAttri(FightAttribute.enHP);

        // A max HP of 0 is treated as 1, so the division below cannot divide by zero.
        if (hpfull == 0)
            hpfull = 1;

        float percent = (m_Monster.hp * 1f) / (hpfull * 1f);

        // Clamped so HP above max never draws past full width; for example hp 50 of 200 with
        // length 113 gives 0.25 × 113 = 28.25.
        if (percent > 1)
            percent = 1;

        float distance = percent * m_Length;
        // Zero is swapped for a tiny positive width, so the scale never becomes exactly zero.
        if (distance == 0)
            distance = 0.00001f;
        
        m_Top.localScale = new Vector3(distance,m_Top.localScale.y,m_Top.localScale.z);
        m_Mid.localScale = new Vector3(distance, m_Mid.localScale.y, m_Mid.localScale.z);
    }

    void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, onHpChange);
    }   

    void Update()
    {
        if (false == m_IsChange)
            return;

        // m_ShowMid counts seconds since the change began, and the mid bar stays still for the
        // first 0.5 s.
        m_ShowMid += Time.deltaTime;
        if (m_ShowMid > 0.5)
        {
            float x = m_Mid.localScale.x - Time.deltaTime * m_ChangeSpeed;
            // If HP went up, the top bar is already wider, so the first step after the hold snaps
            // mid straight to top.
            if (x <= m_Top.localScale.x)
            {
                x = m_Top.localScale.x;
                // A destroyed Unity object's ToString returns "null", so the callback is skipped
                // when its target was destroyed.
                if (m_ChangeEndDel != null && m_ChangeEndDel.Target != null && m_ChangeEndDel.Target.ToString() != "null")
                {
                    m_ChangeEndDel();
                }
                m_IsChange = false;
                m_ShowMid = 0;
            }

            // For player owners, any width under 1 collapses to the near-zero width instead of
            // leaving a sliver.
            if (m_Monster.type == CharacterType.CT_Player && x < 1)
                x = 0.00001f;

            m_Mid.transform.localScale = new Vector3(x, m_Mid.transform.localScale.y, m_Mid.transform.localScale.z);
        }
    }

    public void registerChangeEnd(ChangeEndDel del)
    {
        // Only the latest callback is kept; an earlier pending one is dropped.
        m_ChangeEndDel = null;
        if (false == m_IsChange)
        {
            del();
        }
        else
        {
            m_ChangeEndDel = del;
        }
    }

    public void setOwner(Character owner)
    {
        m_Monster = owner;
    }

    void onHpChange(EventId eveId, EventBase eveData)
    {

        float percent = (m_Monster.hp * 1f) / (m_Monster.getAttri(FightAttribute.enHP) * 1f);
        if (percent > 1)
            percent = 1;
        float distance = percent * m_Length;
        if (distance == 0)
            distance = 0.00001f;




        // For a player below 1 unit, mid collapses at once together with top, so no trailing strip
        // appears.
        if (m_Monster.type == CharacterType.CT_Player && distance < 1)
        {
            distance = 0.00001f;
            m_Mid.transform.localScale = new Vector3(distance, m_Mid.transform.localScale.y, m_Mid.transform.localScale.z);
        }

        m_Top.localScale = new Vector3(distance, m_Top.localScale.y, m_Top.localScale.z);
        // The hold timer is reset only when no animation is running, so repeated hits during one
        // do not restart the 0.5 s hold.
        if (false == m_IsChange)
        {
            m_ShowMid = 0;
        }
        m_IsChange = true;
    }
}
