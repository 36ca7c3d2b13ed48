/*
 * Describes a pickable scene item by its type and, when created as a scene object, gives it a
 * unit-sized trigger box with the built-in cube's mesh and materials.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

public class FTPickableObject : FTSceneObject
{
    [HideInInspector]
    public Attribute attribute = new Attribute();

    [Serializable]
    [XmlRoot("FTPickableObject")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {
        public enum Type
        {
            MechanismKey,
            Skill,
            Bomb,
            Buff,
        };

        /// <summary>
        /// Written to XML by enum name, e.g. type="Bomb".
        /// </summary>
        [XmlAttribute]
        public Type type;
    }

    public override FTComponent.FTAttribute GetAttribute()
    {
        return UpdateTransform(attribute);
    }

    public override void SetAttribute(FTComponent.FTAttribute attr)
    {
        base.SetAttribute(attr);
        attribute = attr as Attribute;
    }

    public override void OnCreateSceneObject()
    {
        // The primitive serves only as the source of the built-in cube mesh and materials; it is
        // destroyed at the end, while those shared assets stay in use.
        GameObject primitive = GameObject.CreatePrimitive(PrimitiveType.Cube);
        BoxCollider col = gameObject.AddComponent<BoxCollider>();
        col.isTrigger = true;
        col.size = new Vector3(1, 1, 1);
        MeshFilter mf = gameObject.AddComponent<MeshFilter>();
        mf.sharedMesh = primitive.GetComponent<MeshFilter>().sharedMesh;
        MeshRenderer mr = gameObject.AddComponent<MeshRenderer>();
        mr.sharedMaterials = primitive.GetComponent<MeshRenderer>().sharedMaterials;
        DestroyImmediate(primitive);
    }
}
