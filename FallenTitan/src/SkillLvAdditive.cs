/*
 * Raises or lowers the level of one owner skill for the buff's duration. It adds m_LvChange at
 * begin and subtracts the same amount at end.
 */
using System;

/// <summary>
/// 改变技能等级增加效果
/// </summary>
class SkillLvAdditive : BuffEffect
{
    private int m_LvChange = 0;     /**< 改变的值*/
    private int m_SkillId = 0;     /**< 改变技能id*/
    
    public SkillLvAdditive():base()
    {
    }

    /// <summary>
    /// 解析参数
    /// </summary>    
    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);

        m_LvChange = Convert.ToInt32(tableData.getByColumnName("propertyvalue", "0"));
        // A missing column gives -1, which skips both changes. For example, 2 on skill 101 means
        // +2 at begin and -2 at end.
        m_SkillId = Convert.ToInt32(tableData.getByColumnName("propertyid", "-1"));
    }

    /// <summary>
    /// 当buff生效时
    /// </summary>
    public override void onBuffBegin()
    {
        base.onBuffBegin();

        if (m_SkillId >= 0)
        {
            m_Owner.addSkillLvChange(m_SkillId, m_LvChange);
        }
    }

    /// <summary>
    /// 当buff失效时
    /// </summary>
    public override void onBuffEnd()
    {
        if (m_SkillId >= 0)
        {
            m_Owner.addSkillLvChange(m_SkillId, -m_LvChange);
        }

        base.onBuffEnd();
    }
}
