/*
 * A scene object whose attributes hold the ambient, fog and two light settings read from the light
 * XML. s_Instance points to the most recent FTLight: Awake sets it, SetAttribute sets it again
 * when its XML is applied, and OnDestroy clears it only while it is still this one. Instance()
 * makes a new one on a fresh GameObject when none exists.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// The light settings of a scene: ambient light, fog, and the lights around the local player.
/// The last one the light XML made is the current one; without one, a default is made.
/// </summary>
public class FTLight : FTSceneObject
{
    [Serializable]
    [XmlRoot("FTLight")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {
        /// <summary>
        /// Colours are stored as strings in the same "RGBA(...)" form as these defaults.
        /// </summary>
        [XmlAttribute]
        public string AmbientLightColor = "RGBA(1, 1, 1, 1)";
        [XmlAttribute]
        public bool IsFog = false;
        [XmlAttribute]
        public string FogColor = "RGBA(1, 1, 1, 1)";
        [XmlAttribute]
        public float FogDensity = 0f;
        [XmlAttribute]
        public float FogStart = 0f;
        [XmlAttribute]
        public float FogEnd = 300f;
        [XmlAttribute]
        public string PlayerSelfLightPos = "(0,0,0)";
        [XmlAttribute]
        public string PlayerSelfLightColor = "RGBA(1, 1, 1, 1)";
        [XmlAttribute]
        public float PlayerSelfLightRange = 10f;
        [XmlAttribute]
        public float PlayerSelfLightIntensity = 1f;
        [XmlAttribute]
        public string GroundAroundLightPos = "(0,0,0)";
        [XmlAttribute]
        public string GroundAroundLightColor = "RGBA(1, 1, 1, 1)";
        [XmlAttribute]
        public float GroundAroundLightRange = 10f;
        [XmlAttribute]
        public float GroundAroundLightIntensity = 1f;
    }

    private static FTLight s_Instance = null;

    [HideInInspector]
    public Attribute attribute = new Attribute();

    public static FTLight Instance()
    {
        if (s_Instance == null)
        {
            // AddComponent runs Awake at once, which also sets s_Instance to the new light.
            s_Instance = new GameObject("FTLight").AddComponent<FTLight>();
        }
        return s_Instance;
    }

    void Awake()
    {
        s_Instance = this;
    }

    void OnDestroy()
    {
        // Destroying an older light leaves a newer one in place.
        if (s_Instance == this)
        {
            s_Instance = null;
        }
    }

    public override FTComponent.FTAttribute GetAttribute()
    {
        return UpdateTransform(attribute);
    }

    public override void SetAttribute(FTComponent.FTAttribute attr)
    {
        base.SetAttribute(attr);
        attribute = attr as Attribute;
        s_Instance = this;
    }
}
