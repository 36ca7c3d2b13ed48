/*
 * Stores the resource name of a scene effect and can load its prefab from anim/sceneEffect under
 * this object's GameObject, logging an error when nothing loads.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Collections.Generic;

public class FTSceneEffect : FTSceneObject
{
    [HideInInspector]
    public Attribute attribute = new Attribute();

    [Serializable]
    [XmlRoot("FTSceneEffect")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {
        [XmlAttribute]
        public string resName;
    }

    public override FTComponent.FTAttribute GetAttribute()
    {
        return base.UpdateTransform(attribute);
    }

    public override void SetAttribute(FTComponent.FTAttribute attr)
    {
        base.SetAttribute(attr);
        attribute = attr as Attribute;
    }


    IEnumerator createEffect()
    {
        ZalveFen.GTResourceManager.GameObjectHolder holder = new ZalveFen.GTResourceManager.GameObjectHolder();

        // resName doubles a bare name: "fire" gives anim/sceneEffect/fire/fire.prefab, while
        // "fx/fire" gives anim/sceneEffect/fx/fire.prefab.
        string path = "anim/sceneEffect/" + resName + ".prefab";

        yield return StartCoroutine(Helper.loadObject(path, holder, gameObject));

        if (holder.obj == null)
        {
            Helper.LogError("sceneEffect create failed," + path + " is not exists!");
        }
    }

    public string resName
    {
        get
        {
            // attribute.resName must not be null, since Contains is called on it.
            if (attribute.resName.Contains("/"))
                return attribute.resName;
            return attribute.resName + "/" + attribute.resName;
        }
    }

    /// <summary>
    /// No code in this class sets obj.
    /// </summary>
    public GameObject obj
    {
        get;
        set;
    }

    public override System.Collections.IEnumerator OnLoadedXml()
    {
        yield break;
    }
}
