using System;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// A piece of scenery placed by the scene XML; what it shows is in the ground model.
/// </summary>
public class FTEnvironmentObject : FTSceneObject
{
    [Serializable]
    [XmlRoot("FTEnvironmentObject")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {
        [XmlAttribute]
        public string assetName;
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
