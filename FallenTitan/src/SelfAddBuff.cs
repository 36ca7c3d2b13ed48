/*
 * One-shot plug that may give the owner a buff when it begins. With a nonzero buff id and keep
 * time, it rolls a chance against percent, adds the buff on success, and ends itself at once.
 */
using System;
using System.Xml;

using UnityEngine;
using FallenTitan;

public class SelfAddBuff : SkillPlug
{
    //开启buff的id
    private int m_BuffId = 0;
    //开启buff的时长
    private float m_BuffKeepTime = 0;
    //开启buff的几率
    private int m_Percent = 100;

    public SelfAddBuff()
    {
    }

    public override void begin()
    {
        base.begin();

        if (m_BuffId != 0 && m_BuffKeepTime != 0)
        {
            //几率计算每个角色产生的几率也可以各不相同，所以不能在xml里算
            var rand = UnityEngine.Random.Range(0, 100);
            if (rand <= m_Percent)
            {
                owner.addBuff(m_BuffId, m_BuffKeepTime, null);
            }
        }

        end();
    }

    //是否执行中只能自己控制
    public override bool onlySelfControl
    {
        get
        {
            return true;
        }
    }

    protected override bool loadParam(XmlElement xmlData)
    {
        if (false == base.loadParam(xmlData))
        {
            return false;
        }

        // Both attributes are read unconditionally. A missing one is an empty string, which
        // Convert rejects with FormatException.
        m_BuffId = Convert.ToInt32(xmlData.GetAttribute("buffId"));
        m_BuffKeepTime = Convert.ToSingle(xmlData.GetAttribute("keepTime"));

        //加载几率
        if (xmlData.HasAttribute("percent"))
        {
            m_Percent = Convert.ToInt32(xmlData.GetAttribute("percent"));
        }

        return true;
    }
};
