/*
 * Event object that carries two integers, m_cd and m_typeid, both set by its constructor.
 */
using UnityEngine;

internal class UseDrugBottleEvent : EventBase
{
    public int m_cd;
    public int m_typeid;
    public UseDrugBottleEvent(int cd,int typeid)
    {
        m_cd = cd;
        m_typeid = typeid;
    }
}
