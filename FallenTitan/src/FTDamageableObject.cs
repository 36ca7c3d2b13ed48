using System;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Something of the scene that can be broken; the server makes it a role when the battle starts.
/// </summary>
public class FTDamageableObject : FTSceneObject
{
    [Serializable]
    [XmlRoot("FTDamageableObject")]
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
