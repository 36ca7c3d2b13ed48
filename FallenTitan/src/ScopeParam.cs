/*
 * Holder for scope shape settings read from the XML attributes offset, long, width, height and
 * radius. A missing attribute leaves the field at zero or at its earlier value. ScopeHitJudge
 * fills one of these and passes it to a SkillScope's loadParam.
 */
using System;
using System.Xml;

using UnityEngine;
using FallenTitan;

/************************************************************************/
/* 和Scope相关的参数配置（比如方盒长宽高，圆柱半径高度等）                       */
/************************************************************************/
public class ScopeParam
{
    //长
    public float m_Long = 0;
    //宽
    public float m_Width = 0;
    //高
    public float m_Height = 0;
    //半径
    public float m_Radius = 0;

    //范围的偏移量
    public Vector3 m_Offset = Vector3.zero;

    public ScopeParam()
    {
    }

    //从XML文件中读取参数
    public void loadXmlParam(XmlElement xmlData)
    {
        if (xmlData.HasAttribute("offset"))
        {
            m_Offset = Helper.stringToVector3(xmlData.GetAttribute("offset"));
        }
        if (xmlData.HasAttribute("long"))
        {
            // Numbers go through Convert.ToSingle with the current culture; non-numeric text
            // throws FormatException.
            m_Long = Convert.ToSingle(xmlData.GetAttribute("long"));
        }
        if (xmlData.HasAttribute("width"))
        {
            m_Width = Convert.ToSingle(xmlData.GetAttribute("width"));
        }
        if (xmlData.HasAttribute("height"))
        {
            m_Height = Convert.ToSingle(xmlData.GetAttribute("height"));
        }
        if (xmlData.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(xmlData.GetAttribute("radius"));
        }
    }
};
