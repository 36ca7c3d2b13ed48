/*
 * Restores MP when the plug begins, to the caster, its pet's master, or allies around the caster.
 * The target rules and config sources match SkillAddHp, but there is no passive bonus table. The
 * amount is a percent of the target's enMP attribute plus a fixed value, applied directly through
 * mpChange.
 */
using System;
using System.Xml;
using System.Text;
using UnityEngine;
using FallenTitan;
using PBMessage;

class SkillAddMp : SkillPlug
{
    float m_Percent = 0;
    int m_Fixed = 0;
    float m_Scope = 0;
    public SkillAddMp()
        : base()
    {
		
	}
    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
            return false;
        if (xmlData.HasAttribute("skillId"))
        {
            //通过技能id和部位生成百分比比例和固定值
            int skillId = Convert.ToInt32(xmlData.GetAttribute("skillId"));
            // partId has no presence check and must be given together with skillId.
            int partId = Convert.ToInt32(xmlData.GetAttribute("partId"));

            int skilllv = 1;

            if (xmlData.HasAttribute("useLv"))
            {
                bool useLv = Convert.ToBoolean(xmlData.GetAttribute("useLv"));
                if (useLv)
                {
                    skilllv = owner.lv;
                }
            }
            StringBuilder localSql = new StringBuilder();
            //读取配置
            localSql.AppendFormat("select * from type_skill_attribute where skill_id={0} and part_id={1} and skill_lv={2}", skillId, partId, skilllv);
            localItem item = null;
            LocalConifg.getInstance().getLocalItem(localSql.ToString(), out item);
            // With no matching row both values stay 0, and begin returns at once.
            if (item != null && item.read())
            {
                m_Percent = item.getByColumnName("percent", 0f);
                m_Fixed = item.getByColumnName("fixed", 0);
            }
        }
        else
        {
            if (xmlData.HasAttribute("percent"))
                m_Percent = Convert.ToSingle(xmlData.GetAttribute("percent"));
            if (xmlData.HasAttribute("fixed"))
                m_Fixed = Convert.ToInt32(xmlData.GetAttribute("fixed"));
        }
        if (xmlData.HasAttribute("scope"))
            m_Scope = Convert.ToSingle(xmlData.GetAttribute("scope"));
        return true;
    }
	public override
	void begin()
	{
        base.begin();

        if (m_Percent == 0 && m_Fixed == 0) return;

        // Scope 0 means a pet gives MP to its master, or to no one if it has no master. Any other
        // owner gives MP to itself.
        if (m_Scope == 0)
        {
            if (owner.type == CharacterType.CT_Pet)
            {
                Pet pet = owner as Pet;
                if (pet.owner != null)
                {
                    exeAddMp(pet.owner);
                }
            }
            else
            {
                exeAddMp(owner);
            }
        }
        else
        {
            FTCharacterManager.GetManager().foreachCharacter(judageAddAble, null);
        }        
	}

    /// <summary>
    /// beginAble refuses this plug when the owner is not controlled locally.
    /// </summary>
    public override bool onlySelfControl
    {
        get
        {            
            return true;
        }
    }

    /// <summary>
    /// Includes the caster, which is on its own side at distance 0.
    /// </summary>
    void judageAddAble(Character ch, System.Object data)
    {
        if (ch.standPoint != owner.standPoint)
            return;
        if (System.Math.Abs((ch.pos - owner.pos).magnitude) <= m_Scope)
        {
            exeAddMp(ch);
        }
    }

    void exeAddMp(Character ch)
    {
        // Example: enMP 400, percent 25 and fixed 10 give 400 * 25 / 100 + 10 = 110.
        int add = (int)(ch.getAttri(FightAttribute.enMP) * m_Percent / 100 + m_Fixed);
        ch.mpChange(add);
    }
}
