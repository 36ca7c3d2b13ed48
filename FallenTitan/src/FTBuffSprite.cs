using System;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// A place of the scene where a buff is given; the buff itself comes from the server.
/// </summary>
public class FTBuffSprite : FTSceneObject
{
    [Serializable]
    [XmlRoot("FTBuffSprite")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {
        [XmlAttribute]
        public int buffId;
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
