using System;
using System.Xml.Serialization;
using UnityEngine;
using ZalveFen;

/// <summary>
/// A room of a game scene: its camera, its music and where the boss stands. The scene objects of
/// the room are its children.
/// </summary>
public class FTGameRoom : FTComponent
{
    [Serializable]
    [XmlRoot("FTGameRoom")]
    public class Attribute : FTComponent.FTAttribute
    {
        public enum CameraType
        {
            Type_Static,
            Type_Follow,
            Type_Screen,
        }

        [XmlAttribute]
        public string id;

        [XmlAttribute]
        public CameraType cameraType;

        [XmlAttribute]
        public string cameraLocalEulerAngles;

        [XmlAttribute]
        public string audioName;

        [XmlAttribute]
        public string bossPos;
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

    /// <summary>
    /// The bounds of everything the room shows.
    /// </summary>
    public Bounds GetBounds()
    {
        return GTModel.GetBounds(gameObject);
    }
}
