/*
 * Places an obstacle model at runtime once the scene XML has loaded, and registers the obstacle in
 * the shared FTObstacleGroup. OnLoadedXml waits on CreateModel. CreateModel loads a fixed prefab
 * from an asset bundle, replaces any earlier model child and stretches the new one along x by a
 * factor derived from obstacle_num. Attribute also carries the wave number that FTObstacleGroup
 * filters on.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Collections.Generic;

public class FTObstacle : FTSceneObject
{
    [HideInInspector]
    public Attribute attribute = new Attribute();

    /// <summary>
    /// Set to this in Awake, so it refers to the same component; CreateModel dereferences it, so
    /// Awake must have run first.
    /// </summary>
    private FTObstacle m_Obstacle=null;

    string m_assert_path = "effect/SceneEff/luzhang/luzhang.prefab";

    void Awake()
    {
        m_Obstacle = this;
    }

    [Serializable]
    [XmlRoot("FTObstacle")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {

        [XmlAttribute]
        public int big_wave_num = 0;

        [XmlAttribute]
        public int obstacle_num = 0;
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

    public override void OnCreateSceneObject()
    {

    }

    public override System.Collections.IEnumerator OnLoadedXml()
    {
        yield return StartCoroutine(CreateModel());
    }

    IEnumerator CreateModel()
    {
        ZalveFen.GTResourceManager.GameObjectHolder holder = new ZalveFen.GTResourceManager.GameObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, m_assert_path, true));
        UnityEngine.Object asset = holder.obj;
        GameObject model = null;
        if (asset != null)
        {
            // Removes earlier models first, found by the queen component added below, so reloading
            // does not stack copies.
            ClearModel();
            model = Instantiate(asset) as GameObject;
            model.AddComponent<queen>();
            // SetLayer walks every descendant transform, so the whole model lands on the WALL
            // layer.
            SetLayer(model.transform, "WALL");
            model.transform.parent = m_Obstacle.transform;
            model.transform.localPosition = new Vector3(2.5f, 0, 0);
            model.transform.localEulerAngles = Vector3.zero;
            // Integer division: obstacle_num 6 gives 6/2-1 = 2, doubling the prefab's x scale, and
            // 7 also gives 2.
            model.transform.localScale = new Vector3(model.transform.localScale.x * (m_Obstacle.attribute.obstacle_num / 2-1), model.transform.localScale.y, model.transform.localScale.z);
            BoxCollider collider = model.gameObject.AddComponent<BoxCollider>();
            collider.size = new Vector3(3.81f, 5f, 1f);
            collider.center = new Vector3(0f, 1.8f, 0f);
        }
        // Registration happens even when the asset failed to load, so the group tracks this
        // obstacle either way.
        FTObstacleGroup.GetInstance().AddObstacle(this);
        DestroyObject(asset);
    }

    void ClearModel()
    {
        var arr = m_Obstacle.GetComponentsInChildren<queen>();
        foreach(var item in arr)
        {
            DestroyImmediate(item.gameObject);
        }
    }

    void SetLayer(Transform root, string layer_name)
    {
        if (root == null)
        {
            return;
        }
        Transform[] arr = root.GetComponentsInChildren<Transform>();
        foreach (Transform item in arr)
        {
            item.gameObject.layer = LayerMask.NameToLayer(layer_name);
        }
    }

}
