using System;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Where a trap machine of the trap battle stands; the server makes the machine itself.
/// </summary>
public class FTTrapMachine : FTSceneObject
{
    [Serializable]
    [XmlRoot("FTTrapMachine")]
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
