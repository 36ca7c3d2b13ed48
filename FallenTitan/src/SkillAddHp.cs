/*
 * Restores HP when the plug begins, to the caster, its pet's master, or every ally around the
 * caster. The amounts come from one of two places: local config tables keyed by skill, body part
 * and level, or the param element directly. A passive skill the owner knows can add percent and
 * fixed bonuses. Each heal is built as a postAttack and passed through the owner's damage
 * adjustment and the target's defense adjustment. The target's beAttack then applies it.
 */
using System;
using System.Xml;
using System.Text;
using UnityEngine;
using FallenTitan;
using PBMessage;

class SkillAddHp : SkillPlug
{
	/// <summary>
	/// These bonus values come from the passive table. They are filled only when the owner has the
	/// listed passive skill, and they are passed on as percentAddation and finalAddation.
	/// </summary>
	int m_ExpectFixed = 0;
	int m_ExpectPercent = 0;
	float m_Percent=0;
	int m_Fixed = 0;
	float m_Scope=0;
	public SkillAddHp():base()
	{
		
	}
    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
            return false;
        if(xmlData.HasAttribute("skillId"))
        {
        	//通过技能id和部位生成百分比比例和固定值
        	int skillId = Convert.ToInt32( xmlData.GetAttribute("skillId"));
            // partId is parsed without a presence check, so it must be given together with
            // skillId.
            int partId = Convert.ToInt32(xmlData.GetAttribute("partId"));

            // The lookup uses level 1 unless useLv is true, in which case it uses the owner's
            // current level. owner can be read here because init stores the skill before loading.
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
            // If no row matches, percent and fixed stay 0 and begin does nothing.
            if (item != null && item.read())
            {
                m_Percent = item.getByColumnName("percent", 0f);
                m_Fixed = item.getByColumnName("fixed", 0);
            }

            StringBuilder sql1 = new StringBuilder();
            sql1.AppendFormat("select * from type_skillpassive_damage where skill_id={0} and part_id={1}",skillId,partId);
            localItem passiveItem = null;
            if (LocalConifg.getInstance().getLocalItem(sql1.ToString(), out passiveItem) && passiveItem != null && passiveItem.read())
            {
                int skillid = passiveItem.getByColumnName("passiveskill_id", 0);
                // A passiveskill_id of 0 means no bonus applies.
                if (skillid != 0 && owner.hasSkill(skillid))
                {
                    m_ExpectPercent = passiveItem.getByColumnName("percent", 0);
                    m_ExpectFixed = passiveItem.getByColumnName("fixed", 0);
                }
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

        if(m_Percent == 0 && m_Fixed == 0)return;
        // Scope 0 means a single target. A pet heals its master, and any other owner heals itself.
        // A pet with no master heals no one.
        if (m_Scope == 0)
        {
            if (owner.type == CharacterType.CT_Pet)
            {
                Pet pet = owner as Pet;
                if (pet.owner != null)
                {
                    exeAddHp(pet.owner);
                }
            }
            else
            {
                exeAddHp(owner);
            }
        }
        else
        {
            // With a scope set, judageAddAble runs over every character.
            FTCharacterManager.GetManager().foreachCharacter(judageAddAble, null);
        }
	}

    public override bool onlySelfControl
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// Heals same-side characters within m_Scope of the caster. The caster itself is on its own
    /// side at distance 0, so it is included.
    /// </summary>
    void judageAddAble(Character ch, System.Object data)
    {
        if (ch.standPoint != owner.standPoint)
            return;
        if (System.Math.Abs((ch.pos - owner.pos).magnitude) <= m_Scope)
        {
            exeAddHp(ch);
        }
    }

    void exeAddHp(Character ch)
    {
        // Example: target enHP 1000, m_Percent 10 and m_Fixed 50 give 1000 * 10 / 100 + 50 = 150.
        // The cast drops any fraction.
        int add = (int)( ch.getAttri(FightAttribute.enHP) * m_Percent / 100 + m_Fixed);
        postAttack damage = new postAttack();
        // CC_None means the heal carries no hit reaction.
        damage.hitMotion = CharacterCommand.CC_None;
        damage.baseDamage = add;
        damage.percentAddation = m_ExpectPercent;
        damage.finalAddation = m_ExpectFixed;
        //伤害值修正
        owner.damageAdditional(ch, ref damage);
        ch.defenseAdditional(owner, ref damage);
        ch.beAttack(owner, damage, owner.obj);
    }
}
