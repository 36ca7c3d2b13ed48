/*
 * Attaches an empty node to the local player's object and listens for RoleRelive. When the event
 * concerns the local player, a coroutine loads a revive effect prefab under that node. A 2-second
 * tween then triggers its destruction. destory must be called to remove the event subscription.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;
using System;

class RoleReliveEff
{
    private GameObject m_Object = null;
    private GameObject m_deleteObj = null;

    public RoleReliveEff()
    {
        m_Object = new GameObject("RoleReLiveEff");
        m_Object.transform.parent = FallenTitan.FTPlayerLocal.Instance().obj.transform;
        m_Object.transform.localPosition = new Vector3(0, 0, 0);
        m_Object.transform.localRotation = Quaternion.identity;
        m_Object.transform.localScale = Vector3.one;
        GTSceneManager.SetLayerRecursively(m_Object, FallenTitan.FTPlayerLocal.Instance().obj.layer);
        ClientEvent.singleton().registerEvent(EventId.RoleRelive, OnRoleRelive);
    }

    public void destory()
    {
        ClientEvent.singleton().unregisterEvent(EventId.RoleRelive, OnRoleRelive);
    }

    void OnRoleRelive(EventId eveId, EventBase eveData)
    {
        if (eveData.ch == FallenTitan.FTPlayerLocal.Instance())
        {
            // The coroutine runs on the scene manager because this class is not a MonoBehaviour.
            FTSceneManager.GetManager().StartCoroutine(creatRoleReliveEff(eveData.ch));
        }
    }

    private System.Collections.IEnumerator creatRoleReliveEff(Character ch)
    {
        if (ch == null)
            yield break;

        string resName = "effect/Buff/buff_fuhuo/buff_fuhuo.prefab";
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();

        yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(resName, holder, m_Object));
        if (null == holder.obj)
            yield break;

        // Unity's overloaded == treats a destroyed node as null, so a node removed during loading
        // discards the loaded effect.
        if (null == m_Object)
        {
            UnityEngine.Object.Destroy(holder.obj);
            yield break;
        }

        holder.obj.name = "ReliveEff";
        TweenAlpha tweenAlpha = holder.obj.AddComponent<TweenAlpha>();
        tweenAlpha.style = UITweener.Style.Once;
        tweenAlpha.duration = 2;
        tweenAlpha.from = 1.0f;
        // From and to are both 1, so alpha never changes; the tween only serves as a 2-second
        // timer.
        tweenAlpha.to = 1.0f;
        tweenAlpha.onFinished = destoryEff;

        // Only the most recent effect is held; destoryEff destroys whatever is stored here when a
        // tween finishes.
        m_deleteObj = holder.obj;
    }

    private void destoryEff(UITweener tween)
    {
        UnityEngine.Object.Destroy(m_deleteObj);
    }

    public GameObject obj
    {
        get
        {
            return m_Object;
        }
    }
}
