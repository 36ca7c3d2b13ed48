/*
 * A scene object that carries only a mine id, read and written through the scene XML together with
 * its transform.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// A place of the scene where the player can mine.
/// </summary>
public class FTMinePoint : FTSceneObject
{
    [Serializable]
    [XmlRoot("FTMinePoint")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {
        [XmlAttribute]
        public int mineId;
    }

    [HideInInspector]
    public Attribute attribute = new Attribute();

    /// <summary>
    /// Refreshes the attribute with the current transform before returning it.
    /// </summary>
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
