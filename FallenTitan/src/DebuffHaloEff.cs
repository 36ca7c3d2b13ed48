/*
 * Keeps a debuff on every enemy within m_Scope of the owner for as long as this effect lasts.
 * m_UsedRoles records who currently carries the halo's debuff, and addBuffToRole and
 * removeBuffFromRole keep that list in step with the actual buffs. haloBegin scans all characters
 * once and then reacts to RoleMove events. An enemy's move rechecks that enemy, the owner's move
 * rescans everyone, and haloEnd strips the debuff from everyone still listed.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 对敌方光环效果 范围内的被严重削弱
/// </summary>
class DebuffHaloEff : BuffEffect
{
    private int m_AddBuffId = 0;     /**< 附着的debuff的id*/
    private float m_Scope = 10f;      /**<光环范围 单位为米*/

    /// <summary>
    /// Characters that currently hold m_AddBuffId from this halo. No entry appears twice, because
    /// addBuffToRole checks the list first.
    /// </summary>
    private List<Character> m_UsedRoles = new List<Character>();
    public DebuffHaloEff()
        : base()
    {

    }

    /// <summary>
    /// 解析参数
    /// </summary>   
    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);

        // effectrange replaces the 10 metre default and is read with a default of 0.
        m_Scope = tableData.getByColumnName("effectrange", 0);
        m_AddBuffId = Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
    }

    /// <summary>
    /// buff生效时
    /// </summary>   
    public override void onBuffBegin()
    {
        base.onBuffBegin();

        haloBegin();
    }

    /// <summary>
    /// 更新数据
    /// </summary>    
    public override void update()
    {
        base.update();
    }

    /// <summary>
    /// 开启光环
    /// </summary>
    private void haloBegin()
    {
        FallenTitan.FTCharacterManager.GetManager().foreachCharacter(initBuffGetter, null);

        ClientEvent.singleton().registerEvent(EventId.RoleMove, onRoleMove);
    }

    /// <summary>
    /// 关闭光环
    /// </summary>
    private void haloEnd()
    {
        // Iterates over a copy because removeBuffFromRole removes entries from m_UsedRoles, and
        // changing a List inside its own foreach throws.
        List<Character> tempRoles = new List<Character>(m_UsedRoles);
        foreach (Character ch in tempRoles)
        {
            removeBuffFromRole(ch);
        }

        m_UsedRoles.Clear();

        ClientEvent.singleton().unregisterEvent(EventId.RoleMove, onRoleMove);
    }

    /// <summary>
    /// 当有角色移动时
    /// </summary>
    private void onRoleMove(EventId eveId, EventBase data)
    {
        if (data.ch == m_Owner)
        {
            // When the owner moves, every enemy's distance changes, so all characters are
            // rechecked. The owner itself then stops at the same-side check below.
            FallenTitan.FTCharacterManager.GetManager().foreachCharacter(initBuffGetter,null);
        }

        //! 同阵营不进入计算
        if (data.ch.standPoint == m_Owner.standPoint)
        {
            return;
        }

        // With m_Scope 10, an enemy at distance 8 gains the debuff and one at 12 loses it. A
        // distance of exactly 10 counts as inside.
        float dis = (data.ch.pos - m_Owner.pos).magnitude;

        if (m_UsedRoles.Contains(data.ch))
        {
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
    
    /// <summary>
    /// buff结束时
    /// </summary>
    public override void onBuffEnd()
    {
        haloEnd();

        base.onBuffEnd();
    }

    /// <summary>
    /// 增加光环对角色产生的效果
    /// </summary>
    private bool addBuffToRole(Character ch)
    {       
        if (m_UsedRoles.Contains(ch))
        {
            return false;
        }

        // The debuff is added with keep time -1, and this halo takes it off in removeBuffFromRole.
        ch.addBuff(m_AddBuffId, -1);
        m_UsedRoles.Add(ch);

        return true;
    }

    /// <summary>
    /// 去掉光环产生的效果
    /// </summary>
    private bool removeBuffFromRole(Character ch)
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
    /// 初始化角色进入光环
    /// </summary>    
    private void initBuffGetter(Character ch, object data)
    {          
        //! 同阵营不进入计算
        if (ch.standPoint == m_Owner.standPoint)
        {
            return;
        }

        // Same in-range test as onRoleMove, used for the full scans from haloBegin and from owner
        // moves.
        float dis = (ch.pos - m_Owner.pos).magnitude;

        if (m_UsedRoles.Contains(ch))
        {
            if (dis > m_Scope)
            {
                removeBuffFromRole(ch);
            }           
        }
        else
        {
            if (dis <= m_Scope)
            {                
                addBuffToRole(ch);
            }
        }
    }
} //! class DebuffHaloEff : BuffEffect
