/*
 * Shows a buff on screen. The first construction loads every row of type_buff_show into a static
 * table keyed by show_id. onBuffTrigger looks up this show id, flashes the trigger sprite through
 * FightSceneUI and places the lasting effect prefab on the owner. The prefab is taken from
 * GameObjectCache when it is there; otherwise it is loaded later through loadBuffEffComplete.
 * destory removes the effect and marks the instance, so a load that finishes after that is thrown
 * away.
 */
using UnityEngine;
using System.Collections.Generic;

class BuffShow
{
    /// <summary>
    /// Picks the height of the effect: 0 sits at the owner's origin, 1 at half its height and 2 at
    /// its full height.
    /// </summary>
    enum ShowType
    {
        ST_BlowBody=0,
        ST_BodyMid,
        ST_TopHead,
    }

    /// <summary>
    /// One row of type_buff_show. Empty strings mean no sprite or no effect.
    /// </summary>
    class ShowInfo
    {
        public int id;
        public ShowType showType;
        public string triggerSprite=string.Empty;
        public string keepEff=string.Empty;
        public bool scale =true;
    }

    int m_ShowId;
    Character m_Owner;
    /// <summary>
    /// The lasting effect object now attached to the owner, or null before any load finishes.
    /// </summary>
    GameObject m_KeepEff;

    /// <summary>
    /// Shared by all instances and filled only once. It stays empty, and the query runs again on
    /// the next construction, if the table has no rows.
    /// </summary>
    static Dictionary<int, ShowInfo> s_ShowInfo = new Dictionary<int, ShowInfo>();

    protected BuffShow()
    {
    }

	public BuffShow(int showId,Character owner)
    {
        // Loading is lazy and happens on the first construction. A duplicate show_id in the table
        // makes Dictionary.Add throw.
        if (s_ShowInfo.Count == 0)
        {
            string sql = "select * from type_buff_show";
            localItem table = null;
            LocalConifg.getInstance().getLocalItem(sql, out table);
            while (table.read())
            {
                ShowInfo info = new ShowInfo();
                info.id = table.getByColumnName("show_id", 0);
                info.triggerSprite = table.getByColumnName("trigger_eff", string.Empty);
                info.keepEff = table.getByColumnName("keep_eff", string.Empty);
                info.showType = (ShowType)(table.getByColumnName("keep_show_type", 0));
                // Any non-zero scale column turns scaling on, and 0 turns it off.
                int scaleValue = table.getByColumnName("scale", 0);
                if (scaleValue == 0)
                {
                    info.scale = false;
                }
                else
                {
                    info.scale = true;
                }
                s_ShowInfo.Add(info.id, info);
            }
        }
        m_ShowId = showId;
        m_Owner = owner;
    }

    /// <summary>
    /// Does nothing but log a warning when the show id is not in the table.
    /// </summary>
    public virtual void onBuffTrigger()
    {
        ShowInfo info = null;
        if (!s_ShowInfo.TryGetValue(m_ShowId, out info))
        {
            Helper.LogWarning("get buff show info failed!buff show id=" + m_ShowId);
            return;
        }
        //显示图标
        if (!string.IsNullOrEmpty(info.triggerSprite))
        {
            FightSceneUI.singleton().showBuff(info.triggerSprite,m_Owner);
        }
        //显示buff特效
        if (!string.IsNullOrEmpty(info.keepEff))
        {
            // A keep_eff of "Glow" gives the path effect/Buff/Glow/Glow.prefab.
            string effPath = "effect/Buff/"+info.keepEff+"/"+info.keepEff+".prefab";
            m_KeepEff = GameObjectCache.singleton().getObj(effPath);
            // When the object is not in the cache, it is requested, and loadBuffEffComplete
            // attaches it once it arrives.
            if (m_KeepEff == null)
            {
                GameObjectCache.singleton().registerObj(effPath, loadBuffEffComplete);
            }
            else
            {
                initKeepEffect(m_KeepEff, info.scale, info.showType, m_Owner);
            }
        }
    }


    public virtual void onBuffEnd()
    {
        destory();
    }

    /// <summary>
    /// Puts the effect under a child of the owner named "BuffParent" and creates that child with an
    /// identity local transform if it is missing. It then places the effect by show type, can scale
    /// it to height / 2, and gives it the owner's layer.
    /// </summary>
    static void initKeepEffect(GameObject eff, bool scale, ShowType type, Character owner)
    {
        // Reusing one named child keeps all buff effects of an owner under a single node.
        Transform parent = owner.obj.transform.Find("BuffParent");
        if (parent == null)
        {
            GameObject newGo = new GameObject();
            newGo.name = "BuffParent";
            Transform tran = newGo.transform;
            tran.parent = owner.obj.transform;
            tran.position = Vector3.zero;
            tran.localPosition = Vector3.zero;
            tran.localScale = Vector3.one;
            tran.localEulerAngles = Vector3.zero;
            parent = tran;
        }
        eff.transform.parent = parent;
        eff.transform.localScale = Vector3.one;
        eff.transform.localRotation = Quaternion.identity;
        // For an owner of height 4, BodyMid gives local y 2, TopHead gives 4, and BlowBody or any
        // other value gives 0.
        if (type == ShowType.ST_BodyMid)
        {
            eff.transform.localPosition = new Vector3(0, owner.height / 2, 0);
        }
        else if (type == ShowType.ST_TopHead)
        {
            eff.transform.localPosition = new Vector3(0, owner.height, 0);
        }
        else
        {
                eff.transform.localPosition = Vector3.zero;
        }

        // Scaling replaces the unit scale set above: a height of 4 gives a scale of (2, 2, 2).
        if (scale)
        {
            eff.transform.localScale = new Vector3(owner.height / 2, owner.height / 2, owner.height / 2);
        }
        // Applies the owner's layer to the effect and its children, so it renders and culls like
        // the owner.
        ZalveFen.GTSceneManager.SetLayerRecursively(eff, (int)owner.layer);
    }

    /// <summary>
    /// Callback from GameObjectCache, which may run after the buff has already ended.
    /// </summary>
    void loadBuffEffComplete(GameObject eff)
    {
        if (eff == null)
        {
            Helper.LogError("load buff eff error!");
        }
        // When destory ran before the load finished, the late object is destroyed here, so nothing
        // is left on the owner.
        if (this == null || callDestroy)
        {
            Object.Destroy(eff);
            return;
        }
        ShowInfo info = null;
        if (!s_ShowInfo.TryGetValue(m_ShowId, out info))
        {
            Helper.LogWarning("get buff show info failed!buff show id=" + m_ShowId);
            Object.Destroy(eff);
            return;
        }
        m_KeepEff = eff;
        initKeepEffect(m_KeepEff,info.scale, info.showType,m_Owner);
    }
    /// <summary>
    /// Set by destory and read by the load callback.
    /// </summary>
    bool callDestroy;
    /// <summary>
    /// Destroys the current effect, if there is one, and sets the flag, so an effect still loading
    /// is also discarded when it arrives.
    /// </summary>
    public void destory()
    {
        if (m_KeepEff != null)
        {
            Object.Destroy(m_KeepEff);
        }
        callDestroy = true;

    }


    public virtual void update()
    {

    }
}
