/*
 * Holds and schedules all buffs of one character. addBuff and removeBuff only queue work. Each
 * Update first processes removals, so a replaced or re-added buff ends before its successor
 * starts, then builds and filters queued adds, begins the accepted ones and updates every active
 * buff. Same-type buffs compete through starOrReady, and a lower-ranked type-2 buff waits in
 * m_ReadyBuffs until starReady restores it. AddCustomBuff, destory and onDie change m_Buffs at
 * once, bypassing the queues.
 */
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;

public class BuffCollect : MonoBehaviour
{
    /// <summary>
    /// A queued request: the keep time and emitter passed on to the BuffBase constructor.
    /// </summary>
    public class BuffData
    {
        public float m_KeepTime;
        public Character m_Emitter;

        public BuffData(float keeptime, Character emitter)
        {
            m_KeepTime = keeptime;
            m_Emitter = emitter;
        }
    }
    public delegate void BuffDelegate(BuffBase buff);
    private Character m_Owner;

    //开始的Buff列表--逐帧添加---避免buff逻辑出错
    private List<BuffBase> m_BeginBuff = new List<BuffBase>();
    //添加成功的Buff列表
    private Dictionary<int, BuffBase> m_Buffs = new Dictionary<int, BuffBase>();
    //待移除的List，在执行添加和移除buff之前，不能对m_Buffs直接操作，Dictionary不支持迭代时修改自身
    private List<int> m_RemoveBuffs = new List<int>();
    //待添加的Buff缓冲列表--逐帧添加buff
    private Dictionary<int, BuffData> m_AddBuffs = new Dictionary<int, BuffData>();
    //准备就绪的Buff--用于延时添加Buff
    private Dictionary<int, BuffBase> m_ReadyBuffs = new Dictionary<int, BuffBase>();
    public BuffCollect() { }
    /// <summary>
    /// Must be called before any buff is added, since every BuffBase built here receives this
    /// owner.
    /// </summary>
    public void init(Character owner)
    {
        m_Owner = owner;
    }
    void Update()
    {
        //表示这一帧有buff被移除
        if (m_RemoveBuffs.Count != 0)
        {
            for (int i = 0; i != m_RemoveBuffs.Count; ++i )
            {
                int delId = m_RemoveBuffs[i];
                if (!m_Buffs.ContainsKey(delId))
                {
                    continue;
                }
                // A removed buff that is itself parked in m_ReadyBuffs is making way for a higher
                // rank, so it restores nothing; any other removed buff lets a waiting buff of its
                // type return.
                BuffBase delBuff = m_Buffs[delId];
                //被移除时检查是否有可以相互替换的buff
                if (!m_ReadyBuffs.ContainsValue(delBuff))
                    starReady(delBuff);

                delBuff.end();
                m_Buffs.Remove(delId);
            }

            m_RemoveBuffs.Clear();
        }
        //有Buff列表增加
        if (m_AddBuffs.Count != 0)
        {
            Dictionary<int, BuffData>.Enumerator e = m_AddBuffs.GetEnumerator();
            for (int i = 0; i != m_AddBuffs.Count; ++i)
            {
                e.MoveNext();
                var temp = e.Current;
                int addId = temp.Key;
                // Removals ran above, so an id re-added through addBuff is already gone from
                // m_Buffs here and gets a fresh BuffBase, restarting its time.
                if (m_Buffs.ContainsKey(addId))
                {
                    continue;
                }
                BuffBase addBuff = new BuffBase(m_Owner, addId, temp.Value.m_KeepTime, temp.Value.m_Emitter);
                // Rejected or parked buffs are neither stored nor begun; the removal of a replaced
                // buff was only queued and runs in the next Update.
                if (starOrReady(addBuff))
                {
                    m_Buffs.Add(addId, addBuff);
                    m_BeginBuff.Add(addBuff);
                }
            }
            m_AddBuffs.Clear();

            //处理开始Buff
            if (m_BeginBuff.Count != 0)
            {
                for (int i = 0; i != m_BeginBuff.Count; ++i)
                {
                    m_BeginBuff[i].begin();
                }
                m_BeginBuff.Clear();
            }
        }
        //对所有的Buff进行操作
        if (m_Buffs.Count != 0)
        {
            // Updates walk a live enumerator, so any change to the buff set made from here must go
            // through the queues and not through m_Buffs.
            Dictionary<int, BuffBase>.Enumerator e = m_Buffs.GetEnumerator();
            for (int i = 0; i != m_Buffs.Count; ++i)
            {
                e.MoveNext();
                e.Current.Value.update();
            }
        }
    }
    /// <summary>
    /// 检查是否有可以相互替换的buff
    /// if:有则添加,没有则不添加
    /// </summary>
    /// <param name="buff"></param>
    private void starReady(BuffBase buff)
    {
        //保存最高等级的buff
        BuffBase hightBuff = null;
        // Among waiting buffs of the removed buff's type, the highest m_BuffRank wins; on equal
        // ranks the first one found is kept.
        foreach (BuffBase item in m_ReadyBuffs.Values)
        {
            if (buff.m_BuffType == item.m_BuffType)
            {
                if (null == hightBuff)
                {
                    hightBuff = item;
                }
                else
                {
                    if (hightBuff.m_BuffRank < item.m_BuffRank)
                    {
                        hightBuff = item;
                    }
                }
            }
        }
        if (null != hightBuff)
        {
                m_ReadyBuffs.Remove(hightBuff.m_Id);

                //高等级的buff
                float remainingTime = hightBuff.m_KeepTime - hightBuff.m_CurrentTime - buff.m_KeepTime;
                // The removed buff's full keep time is charged against the waiting one. A rank-2
                // buff with keep 10 is parked after 3 seconds for a rank-3 buff with keep 4; when
                // that one ends, 10 - 3 - 4 = 3 seconds are re-added. A result of 0 or less drops
                // it for good.
                if (remainingTime > 0)
                {
                    m_Owner.addBuff(hightBuff.m_Id, remainingTime, null);
                }
        }
    }
    /// <summary>
    /// 检查是否可以添加buff
    /// if:有相同类型无等级的Buff，则不添加，false
    /// 否则，0:则直接添加，返回true；1：添加ready添加到ReadyBuffs，同时返回false
    /// </summary>
    /// <param name="buff"></param>
    /// <returns></returns>
    private bool starOrReady(BuffBase buff)
    {
        foreach (BuffBase item in m_Buffs.Values)
        {
            if (buff.m_BuffType == item.m_BuffType)
            {
                if ((1 == buff.m_AvailableType)
                    && (1 == item.m_AvailableType))
                {
                    // Type 1: a lower rank than the active buff is rejected, and an equal or
                    // higher rank queues the active buff for removal and is added.
                    if (buff.m_BuffRank < item.m_BuffRank)
                    {
                        //无添加
                        return false;
                    }
                    else
                    {
                        //高等级的顶替掉低等级的，直接顶
                        m_RemoveBuffs.Add(item.m_Id);
                        return true;
                    }
                }
                else if ((2 == buff.m_AvailableType)
                    && (2 == item.m_AvailableType))
                {
                    // Type 2: a lower rank is parked in m_ReadyBuffs. An equal or higher rank
                    // parks the active buff there, queues its removal and is added. Same-type
                    // pairs with mixed or other replacement values don't affect each other.
                    if (buff.m_BuffRank < item.m_BuffRank)
                    {
                        //低等级的替换为高等级，需要添加至Ready
                        m_ReadyBuffs[buff.m_Id] = buff;
                        return false;
                    }
                    else
                    {
                        //高等级的顶替掉低等级的，直接顶
                        //清除并添加buff
                        m_ReadyBuffs.Add(item.m_Id, item);
                        m_RemoveBuffs.Add(item.m_Id);
                        return true;
                    }
                }
            }
        }
        return true;
    }
    public bool hasBuff(int buffId)
    {
        if(m_Buffs.ContainsKey(buffId))
        {
            return true;
        }
        return false;
    }

    public bool hasBuffEffect(int effId)
    {
        foreach (var item in m_Buffs.Values)
        {
            if (item.hasEffect(effId))
            {
                return true;
            }
        }
        return false;
    }

    public bool addBuff(int id, float keepTime, Character emitter = null)
    {
        BuffData data = new BuffData(keepTime, emitter);

        // A second request for an id still in the queue is refused, so the first keep time and
        // emitter are kept.
        if(m_AddBuffs.ContainsKey(id))
            return false;

        //是否存在相同的Buff
        if (m_Buffs.ContainsKey(id))
        {
            // An active buff with this id is removed and built again in the next Update, which
            // restarts its effects and timer.
            m_RemoveBuffs.Add(id);

            m_AddBuffs.Add(id, data);

            return true;
        }
        m_AddBuffs.Add(id, data);

        return true;
    }

    public bool AddCustomBuff(int id, float keepTime, CharacterAppendProp cap, Character emitter = null)
    {
        // Replaces a buff with the same id at once and begins the new one, with no type or rank
        // checks.
        if (m_Buffs.ContainsKey(id))
        {
            m_Buffs[id].end();
            m_Buffs.Remove(id);
        }
        BuffBase buff = new BuffBase(m_Owner, id, keepTime, cap);
        m_Buffs.Add(id, buff);
        buff.begin();
        return true;
    }

    public bool removeBuff(int id)
    {
        //尚未添加的--不添加
        if(m_AddBuffs.ContainsKey(id))
        {
            // Cancelling a queued add returns here, so if the id is also active as a pending
            // re-add, the active buff is kept.
            m_AddBuffs.Remove(id);
            return true;
        }
        if(!m_Buffs.ContainsKey(id))
            return false;

        // Ended in the next Update, not here.
        m_RemoveBuffs.Add(id);
        return true;
    }

    /// <summary>
    /// 移除所有Buff
    /// </summary>
    public void destory()
    {
        // Keys are copied first because m_Buffs changes inside the loop; TryGetValue skips any key
        // already gone when it is reached.
        List<int> temp = new List<int>();
        foreach (KeyValuePair<int, BuffBase> kv in m_Buffs)
        {
            temp.Add(kv.Key);
        }
        foreach (int key in temp)
        {
            BuffBase buff = null;
            if (m_Buffs.TryGetValue(key, out buff))
            {
                buff.end();
                buff.removeBuff();
                m_Buffs.Remove(key);
            }
        }
    }

    /// <summary>
    /// 移除保留时间大于0的Buff
    /// </summary>
    public void onDie()
    {
        List<int> temp = new List<int>();
        foreach (KeyValuePair<int, BuffBase> kv in m_Buffs)
        {
            // Only buffs with a positive keep time are removed, so permanent buffs (-1) survive
            // death.
            if (kv.Value.keepTime > 0)
            {
                temp.Add(kv.Key);
            }
        }
        foreach (int key in temp)
        {
            BuffBase buff = null;
            if (m_Buffs.TryGetValue(key, out buff))
            {
                buff.end();
                buff.removeBuff();
                m_Buffs.Remove(key);
            }
        }
    }

    private bool updateBuff()
    { 
        return true;
    }

    public void foreachBuff(BuffDelegate del)
    {
        // The delegate sees active buffs only, not queued or waiting ones, and must not change
        // m_Buffs directly.
        foreach (BuffBase var in m_Buffs.Values)
        {
            del(var);
        }
    }
}
