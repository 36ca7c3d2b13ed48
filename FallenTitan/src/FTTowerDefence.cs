using System;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Where a tower of the tower defence battle stands; the server makes the tower itself.
/// </summary>
public class FTTowerDefence : FTSceneObject
{
    [Serializable]
    [XmlRoot("FTTowerDefence")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {
        [XmlAttribute]
        public int typeId;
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
    }
}
