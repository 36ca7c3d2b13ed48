using System;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Where a city is entered; the jump point on it does the work.
/// </summary>
public class FTCityEntrance : FTSceneObject
{
    [Serializable]
    [XmlRoot("FTCityEntrance")]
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
