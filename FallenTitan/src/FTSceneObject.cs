/*
 * Serves as the base for XML-described scene objects and adds an id to their serialized
 * attributes. Subclasses such as FTPickableObject override its OnCreateSceneObject hook to add
 * components. Three arrays list scene object classes. CreateXmlFactory maps an input XML type to a
 * newly built factory for triggers, lights or all objects, and returns null for any other type.
 */
using System;
using System.Xml.Serialization;

using UnityEngine;

public class FTSceneObject : FTComponent
{
    public static FTSceneXmlAbstruct m_current_factory;

    public static Type[] Types =
    {
        typeof(FTGroundArea), 
        typeof(FTStartPoint),
        typeof(FTJumpPoint),
        typeof(FTNPCStronghold),
        typeof(FTEnvironmentObject),
        typeof(FTBuffSprite),
        typeof(FTAltar),
        typeof(FTPickableObject),
        typeof(FTDamageableObject),
        typeof(FTDungeonEntrance),
        typeof(FTCityEntrance),
        typeof(FTTrapMachine),
        typeof(FTObstacle),
        typeof(FTTowerDefence),
        typeof(FTSceneEffect),
        typeof(FTObstaleRole),
        typeof(FTMinePoint),
        typeof(FTRunes),
        typeof(FTNewPlayWay),
    };

    /// <summary>
    /// TriggerType and LightType each pair FTGroundArea with one further class.
    /// </summary>
    public static Type[] TriggerType =
    {
        typeof(FTGroundArea),
        typeof(FTTRigger),
    };

    public static Type[] LightType =
    {
        typeof(FTGroundArea),
        typeof(FTLight),
    };

    [Serializable]
    [XmlRoot("FTSceneObject")]
    public class ObjectAttribute : FTComponent.FTAttribute
    {
        [XmlAttribute]
        public int id;
    }

    /// <summary>
    /// Does nothing by default; FTPickableObject and FTStartPoint override it to add a trigger
    /// collider and a cube mesh.
    /// </summary>
    public virtual void OnCreateSceneObject() { }

    public static FTSceneXmlAbstruct CreateXmlFactory(FTGameScene.InputXmlType xml_type)
    {
        // Every branch overwrites this starting value, default included, so each call returns a
        // new factory or null, and m_current_factory itself is not updated.
        FTSceneXmlAbstruct xml_factoy = m_current_factory;
        switch (xml_type)
        {
            case FTGameScene.InputXmlType.TriggerXmlType:
                {
                    xml_factoy = new FTTriggerXmlFactory(xml_type);
                }
                break;
            case FTGameScene.InputXmlType.LightXmlType:
                {
                    xml_factoy = new FTLightXmlFactory(xml_type);
                }
                break;
            case FTGameScene.InputXmlType.AllXml:
                {
                    xml_factoy = new FTAllXmlFactory(xml_type);
                }
                break;
            default:
                {
                    xml_factoy = null;
                }
                break;
        }
        return xml_factoy;
    }
}
