/*
 * Plug that raises the owner's attack through a custom buff. When skillId is given, loadParam
 * looks up percent, fixed amount, buff id and keep time in the local type_skill_attribute table by
 * skill id, part id and level. begin applies them to the owner through addCustomBuff unless both
 * percent and fixed are zero.
 */
using System;
using System.Xml;

using UnityEngine;
using FallenTitan;

class SkillAddAttack : SkillPlug
{
    float m_Percent = 0;
    int m_Fixed = 0;

    int buffId = 0;// 公式里要加的buffid

    public SkillAddAttack()
    {
    }

    protected override bool loadParam(XmlElement xmlData)
    {
        Helper.Log("SkillAddAttack update");
        if (false == base.loadParam(xmlData))
        {
            return false;
        }

        if (xmlData.HasAttribute("skillId"))
        {
            var skill_id = Convert.ToInt32(xmlData.GetAttribute("skillId"));
            // partId is required whenever skillId is present; a missing one throws
            // FormatException.
            var part_id = Convert.ToInt32(xmlData.GetAttribute("partId"));
            // Level 1 is used unless useLv is true and PlayerSkillManager knows the skill, in
            // which case its current level is used.
            var skill_lv = 1;
            if (xmlData.HasAttribute("useLv") && Convert.ToBoolean(xmlData.GetAttribute("useLv")))
            {
                var skillInfo = PlayerSkillManager.GetManager().GetSkillInfoByID(skill_id);
                if (skillInfo != null)
                {
                    skill_lv = skillInfo.curent_level;
                }
            }

            var sql = "select * from type_skill_attribute where skill_id = {0} and part_id = {1} and skill_lv = {2}";
            sql = string.Format(sql, skill_id, part_id, skill_lv);
            localItem item = null;
            LocalConifg.getInstance().getLocalItem(sql, out item);
            // Values are read only when a row is found; otherwise they stay zero and begin does
            // nothing. The item is closed whether or not a row was read.
            if (item != null && item.read())
            {
                m_Percent = item.getByColumnName("percent", 0.0f);
                m_Fixed = item.getByColumnName("fixed", 0);

                var buff_id = item.getByColumnName("buff_id", "0");
                var keep_time = item.getByColumnName("keep_time", "0");
                // TryParse writes 0 on failure, so a non-numeric buff_id or keep_time becomes 0.
                // The keep time goes into the plug's m_KeepTime.
                int.TryParse(buff_id, out buffId);
                float.TryParse(keep_time, out m_KeepTime);

            }

            if (item != null)
            {
                item.close();
            }
        }

        return true;
    }

    public override void begin()
    {
        base.begin();
        if (m_Percent == 0 && m_Fixed == 0)
        {
            return;
        }

        exeAddAttack(owner);
    }

    //是否执行中只能自己控制
    public override bool onlySelfControl
    {
        get
        {
            return true;
        }
    }

    private void exeAddAttack(Character ch)
    {
        var appendAtk = new CharacterAppendProp();

        appendAtk.m_buffId = buffId;
        // Convert.ToInt32 rounds to the nearest integer, with ties going to the even number: 12.5
        // becomes 12 and 13.5 becomes 14.
        appendAtk.m_Percent = Convert.ToInt32(m_Percent);
        appendAtk.m_Fixed = m_Fixed;
        appendAtk.addType = CharacterAppendProp.addEnum.attack;
        owner.addCustomBuff(buffId, m_KeepTime, appendAtk, null);
    }
};
