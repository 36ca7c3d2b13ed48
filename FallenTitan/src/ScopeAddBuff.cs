/*
 * Every frame, scans all characters and gives buffs to monsters and players near the owner.
 * buffType selects same-side (1) or opposite-side (2) standPoint, and the distance between
 * positions must not exceed scope. Each listed buff the character lacks is added with the keep
 * time at the same list position. Monster and player lists are separate comma-separated
 * attributes; if any of them is present but empty, loading fails.
 */
using System;
using System.Xml;

using UnityEngine;
using FallenTitan;

public class ScopeAddBuff : SkillPlug
{
    //范围
    int m_scope;
    //增益方式 1己方 2敌方
    int m_buffType;
    //怪物buffid
    string[] m_monsterBuffIdArray = null;
    /// <summary>
    /// Keep times parallel to m_monsterBuffIdArray: entry i is the duration for buff id i.
    /// </summary>
    string[] m_monsterkeepTimeArray = null;
    string[] m_playerBuffIdArray = null;
    /// <summary>
    /// Same pairing for players. Both arrays hold raw strings that are converted on every add.
    /// </summary>
    string[] m_playerkeepTimeArray = null;

    public ScopeAddBuff()
    {
    }

    // plugname="ScopeAddBuff"  scope="800" buffType="1"
    //         monsterBuffId="1000009"          monsterkeepTime="1000009"  怪物符合条件添加buff
    //         playerBuffId="1000010" playerkeepTime="1000011"             玩家符合条件添加buff
    protected override bool loadParam(XmlElement xmlData)
    {
        if (false == base.loadParam(xmlData))
        {
            return false;
        }

        if (xmlData.HasAttribute("scope"))
        {
            m_scope = System.Convert.ToInt32(xmlData.GetAttribute("scope"));
        }

        if (xmlData.HasAttribute("buffType"))
        {
            m_buffType = System.Convert.ToInt32(xmlData.GetAttribute("buffType"));
        }

        if (xmlData.HasAttribute("monsterBuffId"))
        {
            string buffId = xmlData.GetAttribute("monsterBuffId");
            if (buffId.Length == 0)
            {
                //为空
                return false;
            }
            // Splits on commas only, so "5,6" gives two ids. A keep-time list shorter than its id
            // list throws IndexOutOfRangeException when the extra ids are added.
            m_monsterBuffIdArray = buffId.Split(',');
        }

        if (xmlData.HasAttribute("monsterkeepTime"))
        {
            string keepTime = xmlData.GetAttribute("monsterkeepTime");
            if (keepTime.Length == 0)
            {
                return false;
            }
            m_monsterkeepTimeArray = keepTime.Split(',');
        }

        if (xmlData.HasAttribute("playerBuffId"))
        {
            string buffId = xmlData.GetAttribute("playerBuffId");
            if (buffId.Length == 0)
            {
                //为空
                return false;
            }
            m_playerBuffIdArray = buffId.Split(',');
        }

        if (xmlData.HasAttribute("playerkeepTime"))
        {
            string keepTime = xmlData.GetAttribute("playerkeepTime");
            if (keepTime.Length == 0)
            {
                return false;
            }
            m_playerkeepTimeArray = keepTime.Split(',');
        }

        return true;
    }

    public override bool onlySelfControl
    {
        get
        {
            return false;
        }
    }

    public override void begin()
    {
        base.begin();

    }

    //每帧做增益buff判断，因为判断增益需要简单不影响效率才可以做
    public override void Update()
    {
        base.Update();

        // User data is null; AddBuff reads the owner and the arrays directly.
        FTCharacterManager.GetManager().foreachCharacter(AddBuff, null);
    }

    void AddBuff(Character ch, object eveData)
    {
        // Only monsters and players are considered. With a buffType other than 1 or 2, no side
        // filter applies.
        if (ch.type != CharacterType.CT_Monster && ch.type != CharacterType.CT_Player)
        {
            return;
        }
        //范围内的己方
        if (m_buffType == 1)
        {
            if (owner.standPoint != ch.standPoint)
            {
                return;
            }
        }
        //范围内的敌方
        else if (m_buffType == 2)
        {
            if (owner.standPoint == ch.standPoint)
            {
                return;
            }
        }

        //判断距离
        Vector3 v = owner.pos;
        Vector3 o = ch.pos;
        float d = Vector3.Distance(v, o);
        // Distance is compared in world units against an int, so scope 800 covers anyone within
        // 800. Without the attribute, scope stays 0 and only characters at the owner's exact
        // position pass, which can include the owner.
        if (d > m_scope)
        {
            return;
        }

        //增加BUFF上去 也可以区分怪物和玩家
        if (ch.type == CharacterType.CT_Monster && m_monsterBuffIdArray != null)
        {
            for (int i = 0; i < m_monsterBuffIdArray.Length; i++)
            {
                // A character that already has the buff is skipped, so its remaining time is not
                // extended.
                if (!ch.hasBuff(Convert.ToInt32(m_monsterBuffIdArray[i])))
                {
                    // Ids and times are converted here on every add, so a non-numeric entry throws
                    // FormatException at this point rather than at load.
                    ch.addBuff(Convert.ToInt32(m_monsterBuffIdArray[i]), (float)Convert.ToDouble(m_monsterkeepTimeArray[i]), null);
                }
            }
        }

        if (ch.type == CharacterType.CT_Player && m_playerBuffIdArray != null)
        {
            for (int i = 0; i < m_playerBuffIdArray.Length; i++)
            {
                if (!ch.hasBuff(Convert.ToInt32(m_playerBuffIdArray[i])))
                {
                    ch.addBuff(Convert.ToInt32(m_playerBuffIdArray[i]), (float)Convert.ToDouble(m_playerkeepTimeArray[i]), null);
                }
            }
        }

    }

    protected override void end()
    {
        base.end();
    }
};
