/*
 * Event object that carries one integer type id, set by its constructor.
 */
using UnityEngine;

internal class UnlockSystemType : EventBase
{
    public int m_typeId;
    public UnlockSystemType(int typeId)
    {
        m_typeId = typeId;
    }
}
