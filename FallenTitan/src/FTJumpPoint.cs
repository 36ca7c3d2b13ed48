/*
 * A scene object whose XML attributes become, in OnLoadedXml, a trigger box and a JumpPoint
 * component, with the object left active or inactive according to enable. SetAttribute files the
 * point in s_Points under its id so setJumpPointEnable can reach it, and OnDestroy takes it out
 * again. Any character that enters the box is reported to the battle with the point id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;
using FallenTitan;

/// <summary>
/// A door of the scene: a box the player walks into. It carries a JumpPoint that takes the player
/// to another city or opens a dungeon, and tells the battle which point was reached; a battle can
/// switch the points on and off by their ids.
/// </summary>
public class FTJumpPoint : FTSceneObject
{
    [Serializable]
    [XmlRoot("FTJumpPoint")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {
        [XmlAttribute]
        public int pointId;

        [XmlAttribute]
        public OutPosType jumpType = OutPosType.OPT_NONE;

        [XmlAttribute]
        public string sceneStr = string.Empty;

        [XmlAttribute]
        public string entranceImageName = string.Empty;

        /// <summary>
        /// Vectors are kept as "(x,y,z)" strings and turned into Vector3 by StringToVector3.
        /// </summary>
        [XmlAttribute]
        public string boxSize = "(1,1,1)";

        [XmlAttribute]
        public string outCenter = "(0,0,0)";

        /// <summary>
        /// A Bounds size is the full size: "(4,0,2)" gives extents of 2, 0 and 1 around outCenter.
        /// </summary>
        [XmlAttribute]
        public string outSize = "(0,0,0)";

        [XmlAttribute]
        public bool enable = true;
    }

    /// <summary>
    /// One point per id; a later point with the same id replaces the earlier one.
    /// </summary>
    private static Dictionary<int, FTJumpPoint> s_Points = new Dictionary<int, FTJumpPoint>();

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
        s_Points[attribute.pointId] = this;
    }

    public override IEnumerator OnLoadedXml()
    {
        BoxCollider box = gameObject.AddComponent<BoxCollider>();
        box.isTrigger = true;
        box.size = StringToVector3(attribute.boxSize);
        JumpPoint jump = gameObject.AddComponent<JumpPoint>();
        jump.type = attribute.jumpType;
        jump.sceneStr = attribute.sceneStr;
        jump.entranceImageName = attribute.entranceImageName;
        jump.outBound = new Bounds(StringToVector3(attribute.outCenter), StringToVector3(attribute.outSize));
        // An inactive object gets no trigger events, so a disabled point does nothing until it is
        // enabled.
        gameObject.SetActive(attribute.enable);
        yield break;
    }

    void OnDestroy()
    {
        FTJumpPoint point;
        // Removes the entry only if it still points here, so a newer point with this id stays
        // registered.
        if (attribute != null && s_Points.TryGetValue(attribute.pointId, out point) && point == this)
        {
            s_Points.Remove(attribute.pointId);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        Character ch = FTCharacterManager.GetManager().getCharacterByObj(other.gameObject);
        if (ch != null && BattleBase.singleton() != null)
        {
            BattleBase.singleton().onTriggerJumpPoint(attribute.pointId, ch);
        }
    }

    public static void setJumpPointEnable(int pointId, bool enable)
    {
        FTJumpPoint point;
        // The null check also catches a point whose object has been destroyed.
        if (s_Points.TryGetValue(pointId, out point) && point != null)
        {
            point.gameObject.SetActive(enable);
        }
    }
}
