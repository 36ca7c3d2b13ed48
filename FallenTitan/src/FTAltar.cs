/*
 * Defines an altar scene object whose XML-serializable Attribute holds damage and monster-refresh
 * settings. GetAttribute passes that record through the inherited UpdateTransform, and
 * SetAttribute lets the base class apply it first, then keeps it.
 */
using UnityEngine;
using System.Xml;
using System.Xml.Serialization;

public class FTAltar : FTSceneObject
{

    [HideInInspector]
    public Attribute attribute = new Attribute();

    public override FTComponent.FTAttribute GetAttribute()
    {
        return UpdateTransform(attribute);
    }

    public override void SetAttribute(FTComponent.FTAttribute attr)
    {
        base.SetAttribute(attr);

        // The as cast yields null when attr is some other attribute type, which leaves attribute
        // null afterwards.
        attribute = attr as Attribute;
    }

    public override void OnCreateSceneObject()
    {
        // A temporary cube primitive only supplies the built-in cube mesh and material.
        // DestroyImmediate removes it once they are copied, and the unit trigger box matches that
        // cube's size.
        GameObject tmpGameObject = GameObject.CreatePrimitive(PrimitiveType.Cube);
        BoxCollider collider = gameObject.AddComponent<BoxCollider>();
        collider.isTrigger = true;
        collider.size = new Vector3(1, 1, 1);
        MeshFilter meshFilter = gameObject.AddComponent<MeshFilter>();
        meshFilter.sharedMesh = tmpGameObject.GetComponent<MeshFilter>().sharedMesh;
        MeshRenderer renderer = gameObject.AddComponent<MeshRenderer>();
        renderer.sharedMaterials = tmpGameObject.GetComponent<MeshRenderer>().sharedMaterials;
        Object.DestroyImmediate(tmpGameObject);
    }
    [System.Serializable]
    [XmlRoot("FTAltar")]
    public class Attribute : ObjectAttribute
    {
        [XmlAttribute]
        public bool damageable = false;
        [XmlAttribute]
        public float hp = 0.0f;
        [XmlAttribute]
        public int monsterRefreshTimer = 0;
        [XmlAttribute]
        public int monsterRefreshAmount = 0;
        [XmlAttribute]
        public string monsterRefreshId = null;
    }
}
