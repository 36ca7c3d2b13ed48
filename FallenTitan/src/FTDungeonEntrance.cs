using System;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Where a dungeon is entered in the city; the jump point on it does the work.
/// </summary>
public class FTDungeonEntrance : FTSceneObject
{
    [Serializable]
    [XmlRoot("FTDungeonEntrance")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {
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
