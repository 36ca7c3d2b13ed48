/*
 * A lazily created singleton subscribes four handlers to the client event bus, and each handler
 * receives an EntranceEffectEvent naming a parent transform. Each handler first looks for its
 * effect among the parent's direct children by a fixed child name. If the effect is missing, it
 * starts the LoadEffcresByName coroutine, which loads the prefab asynchronously and gives it that
 * same child name so later lookups find it. GetInstance must run before any events are handled,
 * and the destroy event unsubscribes everything and clears the instance.
 */
using System.Collections;
using System.Collections.Generic;
using ZalveFen;
using UnityEngine;

///<summary>
/// 特效的消息监听
///</summary>
class EffectEvent
{
    /// <summary>
    /// Set only by GetInstance and cleared by OnDestroyEffect when it is the current instance.
    /// </summary>
    private static EffectEvent m_Instance = null;

    public EffectEvent()
    {
       
    }

    public static EffectEvent GetInstance()
    {
        if (m_Instance == null)
        { 
            m_Instance = new EffectEvent();
            // Registration happens only when a new instance is created, so repeated GetInstance
            // calls never subscribe the handlers twice.
            m_Instance.Init();
        }
        return m_Instance;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    private void Init()
    {
        ClientEvent.singleton().registerEvent(EventId.GoodUserEffect, new ClientEvent.EventDelegate(onEffectChange));
        ClientEvent.singleton().registerEvent(EventId.HpHintEffect, new ClientEvent.EventDelegate(HpEffect));
        ClientEvent.singleton().registerEvent(EventId.TowerTimeEffect, new ClientEvent.EventDelegate(onEffectAddByPath));
        ClientEvent.singleton().registerEvent(EventId.DestroyEffect, new ClientEvent.EventDelegate(OnDestroyEffect));

    }

    /// <summary>
    /// 推荐特权特效
    /// </summary>
    private void onEffectChange(EventId eveid, EventBase data)
    { 
        EntranceEffectEvent e = (EntranceEffectEvent)data;
        if (e.parent == null)
        {
            return;
        }
        // An effect that already exists is left untouched here, whether it is active or not.
        Transform context = e.parent.Find("Effect26_02");
        if (context == null)
        {
            FTSceneManager.GetManager().StartCoroutine(
            LoadEffcresByName("effect/TAITAN_UI/effect/26_02", "Effect26_02", e.parent.gameObject, e.pos)
        );
        }
    }
     /// <summary>
    /// 限时活动特效
    /// </summary>
    private void onEffectAddByPath(EventId eveid, EventBase data)
    {
        EntranceEffectEvent e = (EntranceEffectEvent)data;
        if (e.parent == null)
        {
            return;
        }
        Transform context = e.parent.Find("Effect"+e.EffectName);
        if (context == null)
        {
            // Example: EffectPath "ui/fx" and EffectName "Timer" load "ui/fx/Timer.prefab", which
            // is then named "EffectTimer".
            FTSceneManager.GetManager().StartCoroutine(LoadEffcresByName("" + e.EffectPath + "/" + e.EffectName, "Effect"+e.EffectName, e.parent.gameObject, e.pos));
        }
        else
        {
            // An effect that already exists is moved and shown again, which undoes the hiding done
            // by OnDestroyEffect.
            context.localPosition = e.pos;
            context.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// 主场景体力过低特效
    /// </summary>
    public void HpEffect(EventId eve, EventBase eveBase)
    {
        EntranceEffectEvent e = (EntranceEffectEvent)eveBase;
        if (eve != EventId.HpHintEffect || BattleBase.singleton() == null || e.parent == null)
            return;
        // Only reacts for the local player's battle and a living character.
        if (FallenTitan.FTPlayerLocal.Instance().battleId != e.eveData.ch.battleId || e.eveData.ch.hp <= 0)
            return;
        int Value = e.eveData.ch.hp;
        int maxHp = e.eveData.ch.getAttri(FightAttribute.enHP);
       
        // Example: hp 25 with maxHp 100 gives 25, below 30, so the parent is shown. If maxHp is 0
        // while hp is positive, the float division gives infinity and the parent is hidden.
        float tmp = (float)Value / (float)maxHp * 100f;
        if(tmp < 30)
        {
            e.parent.gameObject.SetActive(true);
           
            Transform context = e.parent.Find("Effecres_cons");
            if (context == null)
            {
                FTSceneManager.GetManager().StartCoroutine(
                 LoadEffcresByName("ui/scene_main/Effecres_cons/Effecres_cons", "Effecres_cons", e.parent.gameObject, e.pos)
                );
            }
           
        }
        else
        {
            // Hiding the parent also hides the effect under it without destroying it.
            e.parent.gameObject.SetActive(false);
        }

    }
     /// <summary>
    /// 销毁
    /// </summary>
    public void OnDestroyEffect(EventId eve, EventBase eveBase)
    {
        // Unregistering happens before the null check, so any destroy event ends all four
        // subscriptions even without a parent; the cached instance is cleared, so the next
        // GetInstance registers them again.
        ClientEvent.singleton().unregisterEvent(EventId.GoodUserEffect, new ClientEvent.EventDelegate(onEffectChange));
        ClientEvent.singleton().unregisterEvent(EventId.HpHintEffect, new ClientEvent.EventDelegate(HpEffect));
        ClientEvent.singleton().unregisterEvent(EventId.TowerTimeEffect, new ClientEvent.EventDelegate(onEffectAddByPath));
        ClientEvent.singleton().unregisterEvent(EventId.DestroyEffect, new ClientEvent.EventDelegate(OnDestroyEffect));
        if (m_Instance == this)
        {
            m_Instance = null;
        }
        EntranceEffectEvent e = (EntranceEffectEvent)eveBase;
        if (e.parent == null)
        {
            return;
        }
        // Uses the same "Effect" + EffectName child name that onEffectAddByPath creates.
        Transform context = e.parent.Find("Effect" + e.EffectName);
        if (context != null)
        {
            context.gameObject.SetActive(false);
        }

    }
    /// <summary>
    /// 特效加载
    /// </summary>
    /// <param name="Path"></param>
    /// <param name="name"></param>
    /// <param name="parent"></param>
    /// <param name="pos"></param>
    /// <returns></returns>
    public IEnumerator LoadEffcresByName(string Path, string name, GameObject parent, Vector3 pos)
    {
        string resName = Path + ".prefab";
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        // Waits for the nested load coroutine, which fills the holder.
        yield return FTSceneManager.GetManager().StartCoroutine(
            GTResourceManager.CreateGameObjectAsyncFromResource(holder, resName, false)
        );
        // A failed load ends the coroutine without touching the parent.
        if (holder.obj == null)
        {
            yield break;
        }

        Transform tran = holder.obj.transform;
        // The name must match the handlers' Find calls, or every later event would load another
        // copy.
        holder.obj.name = name;
        tran.parent = parent.transform;
        tran.localPosition = pos;
        tran.localRotation = Quaternion.identity;
        tran.localScale = Vector3.one;
        // Gives the effect and all of its children the parent's layer.
        GTSceneManager.SetLayerRecursively(holder.obj, parent.layer);
    }
}
