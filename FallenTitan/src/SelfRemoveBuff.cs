/*
 * One-shot plug that removes the configured buff from its owner when it begins and then ends
 * itself; a buff id of 0 skips the removal.
 */
using System;
using System.Xml;

using UnityEngine;
using FallenTitan;

public class SelfRemoveBuff : SkillPlug
{
    //关闭buff的id都有谁
    private int m_BuffId = 0;

    public SelfRemoveBuff()
    {
    }

    public override void begin()
    {
        base.begin();

        if (m_BuffId != 0)
        {
            owner.removeBuff(m_BuffId);
        }

        end();
    }

    protected override bool loadParam(XmlElement xmlData)
    {
        if (false == base.loadParam(xmlData))
        {
            return false ;
        }


        // A missing buffId attribute is an empty string, which makes Convert throw
        // FormatException.
        m_BuffId = Convert.ToInt32(xmlData.GetAttribute("buffId"));

        return true;

    }

    //是否执行中只能自己控制
    public override bool onlySelfControl
    {
        get
        {
            return true;
        }
    }
};
