/*
 * Works as an aura. While the buff lasts, every character on the owner's standPoint within m_Scope
 * of the owner holds buff m_AddBuffId, given with the owner's emitter. Membership is set by a full
 * scan at the start and updated on RoleMove events: when the owner moves, everyone is checked
 * again, and when someone else moves, only that character is checked. m_UsedRoles records who has
 * the buff, so each character gets it once and has it removed once, and all of them lose it when
 * the halo ends.
 */
using UnityEngine;
using System.Collections.Generic;
using FallenTitan;

class BuffHaloEff : BuffEffect
{
    int m_AddBuffId;
    /// <summary>
    /// The default of 10 is replaced in parseParam by effectrange, which becomes 0 when the column
    /// is missing.
    /// </summary>
    float m_Scope = 10f;

    /// <summary>
    /// Characters that currently hold the halo buff. It is the single source for both adding and
    /// removing.
    /// </summary>
    List<Character> m_UsedRoles = new List<Character>();

	public BuffHaloEff()
	{
	}
    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);
        m_Scope = tableData.getByColumnName("effectrange", 0);
        m_AddBuffId = System.Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
    }

    public override void onBuffBegin()
    {
        base.onBuffBegin();
        // The scan must run before the RoleMove subscription, so that characters already in range
        // get the buff without having to move.
        FTCharacterManager.GetManager().foreachCharacter(initBuffGetter, null);
        ClientEvent.singleton().registerEvent(EventId.RoleMove, onRoleMove);
    }

    /// <summary>
    /// Range is checked again only when some character moves. If the owner moves, every same-side
    /// character is checked again.
    /// </summary>
    void onRoleMove(EventId eveId, EventBase data)
    {
        //是否是阵营相同的角色
        if (data.ch.standPoint != m_Owner.standPoint)
        {
            return;
        }

        if (data.ch == m_Owner)
        {
            // Loops over a copy, because removeBuffFromRole removes entries from m_UsedRoles.
            foreach (Character ch in new List<Character>(m_UsedRoles))
            {
                if ((ch.pos - m_Owner.pos).magnitude > m_Scope)
                {
                    removeBuffFromRole(ch);
                }
            }
            // A full rescan picks up characters the owner has moved close to. Those already buffed
            // are skipped by addBuffToRole.
            FTCharacterManager.GetManager().foreachCharacter(initBuffGetter, null);
            return;
        }

        // Both checks use the same edge. With scope 10, a character at distance 10 gets the buff
        // or keeps it, and at 10.01 it loses it or does not get it.
        float dis = (data.ch.pos - m_Owner.pos).magnitude;
        if (m_UsedRoles.Contains(data.ch))
        {
            //将角色从BUFF列表中移除
            if (dis > m_Scope)
            {
                removeBuffFromRole(data.ch);
            }
        }
        else
        {
            if (dis <= m_Scope)
            {
                addBuffToRole(data.ch);
            }
        }
    }

    public override void onBuffEnd()
    {
		// Copies the list for the same reason as the move handler: removeBuffFromRole changes
		// m_UsedRoles.
		List<Character> buffRole = new List<Character>(m_UsedRoles);
		foreach(Character ch in buffRole)
		{
			removeBuffFromRole(ch);
		}
        m_UsedRoles.Clear();
        ClientEvent.singleton().unregisterEvent(EventId.RoleMove, onRoleMove);
        base.onBuffEnd();
    }

    /// <summary>
    /// Returns false and does nothing when the character already holds the buff, so repeated scans
    /// never add it twice.
    /// </summary>
    bool addBuffToRole(Character ch)
    {
        if (m_UsedRoles.Contains(ch))
        {
            return false;
        }
        ch.addBuff(m_AddBuffId, -1, m_Emitter);
        m_UsedRoles.Add(ch);
        return true;
    }

    /// <summary>
    /// Returns false for characters that never got the buff, so only buffs this halo gave are
    /// removed.
    /// </summary>
    bool removeBuffFromRole(Character ch)
    {
        if (!m_UsedRoles.Contains(ch))
        {
            return false;
        }
        ch.removeBuff(m_AddBuffId);
        m_UsedRoles.Remove(ch);
        return true;
    }

    /// <summary>
    /// Callback for foreachCharacter. It skips characters on another standPoint and adds the buff
    /// to those within the scope.
    /// </summary>
    void initBuffGetter(Character ch, object data)
    {

        //是否是阵营相同的角色
        if (ch.standPoint != m_Owner.standPoint)
        {
            return;
        }

        //检查距离
        float dis = (ch.pos - m_Owner.pos).magnitude;
		// Inclusive, to match the > test used for removal.
		if (dis <= m_Scope)
		{
			addBuffToRole(ch);
		}
    }
}
