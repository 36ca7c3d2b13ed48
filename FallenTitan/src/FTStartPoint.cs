/*
 * Marks a start point with an integer pointType and, when created as a scene object, gives it a
 * trigger box plus the built-in cube mesh and materials.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

public class FTStartPoint : FTSceneObject
{
    [HideInInspector]
    public Attribute attribute = new Attribute();

    [Serializable]
    [XmlRoot("FTStartPoint")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {
        [XmlAttribute]
        public int pointType;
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
        GameObject primitive = GameObject.CreatePrimitive(PrimitiveType.Cube);
        // The collider is added before any mesh exists on the object, so it keeps its default unit
        // size.
        BoxCollider col = gameObject.AddComponent<BoxCollider>();
        col.isTrigger = true;
        MeshFilter mf = gameObject.AddComponent<MeshFilter>();
        mf.sharedMesh = primitive.GetComponent<MeshFilter>().sharedMesh;
        MeshRenderer mr = gameObject.AddComponent<MeshRenderer>();
        mr.sharedMaterials = primitive.GetComponent<MeshRenderer>().sharedMaterials;
        // Destroying the temporary primitive leaves the shared cube mesh and materials in use.
        DestroyImmediate(primitive);
    }
}
