/*
 * Trigger group component whose XML attribute carries a typeName, which also becomes part of the
 * object's name.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

 // 触发组件，一个触发组件可能包含多个触发器
public class FTGroup : FTComponent
{
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute("FTGroup")]
    public class Attribute : FTComponent.FTAttribute
    {
        [System.Xml.Serialization.XmlAttributeAttribute]
        public string typeName;
    }

    [HideInInspector]
    public Attribute attribute = new Attribute();

    public override FTComponent.FTAttribute GetAttribute()
    {
        return UpdateTransform(attribute);
    }

    public override void SetAttribute(FTComponent.FTAttribute attr)
    {
        base.SetAttribute(attr);
        attribute = attr as Attribute;
        // e.g. typeName "Spawn" gives "FTGroup Spawn", replacing the element name that ParseXml
        // set.
        gameObject.name = GetType().Name + " " + attribute.typeName;
    }
}
