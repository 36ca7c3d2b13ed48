/*
 * Health bar for a Monster, built like the player version: top jumps to the HP fraction and mid
 * shrinks toward it. Full width is fixed at 76, and mid starts shrinking at once at 50 units per
 * second with no hold. setOwner must run before Start, which reads the owner without a null check.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen; 

public class SceneBloodShow : MonoBehaviour {

    enum BloodType
    {
        buttom,
        mid,
        top
    }
    public delegate void ChangeEndDel();
    ChangeEndDel m_ChangeEndDel = null;
    private Monster m_Monster = null;
    private float m_Length = 0.0f;
    private bool m_IsChange = false;
    private Transform m_Top = null;
    private Transform m_Mid = null;
    private readonly float m_ChangeSpeed = 50;
	
    void Start()
    {
        m_Length = 76;
        ClientEvent.singleton().registerEvent(EventId.HpChange, onHpChange, m_Monster);

        float percent = (m_Monster.hp * 1f) / (m_Monster.getAttri(FightAttribute.enHP) * 1f);
        if (percent > 1)
            percent = 1;
        // For example, hp 30 of 120 gives 0.25 × 76 = 19 units.
        float distance = percent * m_Length;
        m_Top = transform.Find("top");
        m_Mid = transform.Find("mid");

        if (distance == 0)
            distance = 0.00001f;

        m_Top.localScale = new Vector3(distance, m_Top.localScale.y, m_Top.localScale.z);
        m_Mid.localScale = new Vector3(distance, m_Mid.localScale.y, m_Mid.localScale.z);
    }

    void Update()
    {
        if (false == m_IsChange)
            return;

        // Shrinks 50 units per second, so a 0.02 s frame removes 1 unit; once it reaches or passes
        // top, it snaps to top and ends.
        float x = m_Mid.localScale.x - Time.deltaTime * m_ChangeSpeed;
        if (x <= m_Top.localScale.x)
        {
            x = m_Top.localScale.x;
            if (m_ChangeEndDel != null && m_ChangeEndDel.Target != null && m_ChangeEndDel.Target.ToString() != "null")
            {
                m_ChangeEndDel();
            }
            m_IsChange = false;
        }
        m_Mid.localScale = new Vector3(x, m_Mid.localScale.y, m_Mid.localScale.z);
    }

    /// <summary>
    /// Same contract as the player bar: run at once when idle, otherwise keep only this callback
    /// until the animation ends.
    /// </summary>
    public void registerChangeEnd(ChangeEndDel del)
    {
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

    public void setOwner(Monster owner)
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

        m_Top.localScale = new Vector3(distance, m_Top.localScale.y, m_Top.localScale.z);
        // No timer here; further hits simply keep mid moving toward the new top width.
        m_IsChange = true;
    }
}
