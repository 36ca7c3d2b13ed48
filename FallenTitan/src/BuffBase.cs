/*
 * Builds one buff instance from the config tables and drives it. The first constructor creates at
 * most one BuffShow for display and one BuffEffect per client row that names a structure; begin
 * starts them, update ticks them and counts down the keep time, and end stops them. The holder
 * must call begin once, update every frame and end once on removal. When time runs out, update
 * asks the owner to remove the buff instead of ending it itself.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 单个Buff：读取配置表，管理Buff的表现和效果
/// </summary>
public class BuffBase
{
    private BuffShow            m_Show;                                 //Buff表现
    public int                  m_Id;                                   //Buff ID
    private Character           m_Owner;                                //拥有者
    public float                m_KeepTime;                             //持续时间
    public int                  m_BuffType;                             //Buff类型
    public int                  m_BuffRank;                             //Buff等级
    /// <summary>
    /// BuffCollect applies its replacement rules to buffs of the same m_BuffType when both have
    /// value 1 or both have value 2; other values skip those rules.
    /// </summary>
    public int                  m_AvailableType;                        //替换方式
    private List<BuffEffect>    m_Effects = new List<BuffEffect>();     //效果列表
    /// <summary>
    /// Stays -1 until a constructor finishes, and update counts time only while it is not -1.
    /// </summary>
    public float                m_CurrentTime = -1;                     //已经过的时间

    public BuffBase(Character owner, int id, float keepTime, Character emitter = null)
    {
        m_Owner = owner;
        m_Id = id;
        string buffSql = "select * from type_buff where id=" + id;
        localItem buffItem = null;
        LocalConifg.getInstance().getLocalItem(buffSql, out buffItem);
        // If the type_buff row is missing, type, rank and replacement stay 0; with keepTime 0 the
        // keep time also stays 0, and the buff then ends on its first update.
        if (buffItem.read())
        {
            m_BuffType = buffItem.getByColumnName("type", 0);
            m_BuffRank = buffItem.getByColumnName("rank", 0);
            m_AvailableType = buffItem.getByColumnName("available_type", 0);
            //未指定持续时间时使用表中的配置
            if (keepTime == 0)
            {
                m_KeepTime = buffItem.getByColumnName("keep_time", 0);
            }
        }
        buffItem.close();

        string clientSql = "select * from type_buff_client where buffid=" + id;
        localItem clientItem = null;
        LocalConifg.getInstance().getLocalItem(clientSql, out clientItem);
        if (clientItem != null)
        {
            // Each type_buff_client row with this buffid can add one effect; m_Show is set by the
            // first row, met in a battle scene, whose show lookup succeeds.
            while (clientItem.read())
            {
                //只在战斗场景中创建表现
                FTSceneMain curScene = FTSceneManager.GetManager().getMainScene();
                if (curScene != null && curScene.isBattle() && m_Show == null)
                {
                    int showId = clientItem.getByColumnName("show_id", 0);
                    if (showId != 0)
                    {
                        string showSql = "select * from type_buff_show where show_id=" + showId;
                        localItem showItem = null;
                        LocalConifg.getInstance().getLocalItem(showSql, out showItem);
                        if (showItem.read())
                        {
                            string className = showItem.getByColumnName("classname", string.Empty);
                            if (!string.IsNullOrEmpty(className))
                            {
                                // classname names a BuffShow subclass created from that string; an
                                // empty classname falls back to a plain BuffShow built from the
                                // show id and the owner.
                                m_Show = (BuffShow)Helper.createObjectByString(className);
                            }
                            else
                            {
                                m_Show = new BuffShow(showId, m_Owner);
                            }
                        }
                        showItem.close();
                    }
                }

                //创建效果
                int structureId = clientItem.getByColumnName("structureid", 0);
                if (structureId != 0)
                {
                    string structureSql = "select * from type_buff_structure where id=" + structureId;
                    localItem structureItem = null;
                    LocalConifg.getInstance().getLocalItem(structureSql, out structureItem);
                    if (structureItem.read())
                    {
                        string className = structureItem.getByColumnName("class_name", string.Empty);
                        bool controlOnly = (structureItem.getByColumnName("control_only", 0) != 0);
                        if (!string.IsNullOrEmpty(className))
                        {
                            BuffEffect effect = (BuffEffect)Helper.createObjectByString(className);
                            if (effect != null)
                            {
                                // The effect receives the structure id, this buff's id, the owner,
                                // the current client row, the control_only flag and the emitter;
                                // only effects that were actually created are kept.
                                effect.init(structureId, m_Id, m_Owner, clientItem, controlOnly, emitter);
                                m_Effects.Add(effect);
                            }
                        }
                    }
                    structureItem.close();
                }
            }
            clientItem.close();
        }
        // An explicit keepTime overrides the table. With table keep_time 8, keepTime 0 gives 8 and
        // keepTime 3 gives 3. -1 makes the buff permanent, because update never counts it down.
        if (keepTime != 0)
        {
            m_KeepTime = keepTime;
        }
        m_CurrentTime = 0;
    }

    /// <summary>
    /// For custom-property buffs. keepTime is used as given, with no table fallback, and type, rank
    /// and replacement stay 0. Client rows are read only to find a show, and the only effect is a
    /// CustomEff initialised with the owner and cap.
    /// </summary>
    public BuffBase(Character owner, int id, float keepTime, CharacterAppendProp cap)
    {
        m_Owner = owner;
        m_Id = id;
        m_KeepTime = keepTime;
        m_CurrentTime = 0;
        string sql = "select * from type_buff_client where buffid = {0}";
        localItem clientItem = null;
        LocalConifg.getInstance().getLocalItem(string.Format(sql, id), out clientItem);
        if (clientItem != null)
        {
            while (clientItem.read())
            {
                // Stops reading rows once a show exists.
                if (m_Show != null)
                {
                    break;
                }
                FTSceneMain curScene = FTSceneManager.GetManager().getMainScene();
                if (curScene != null && curScene.isBattle())
                {
                    int showId = clientItem.getByColumnName("show_id", 0);
                    if (showId != 0)
                    {
                        sql = "select * from type_buff_show where show_id = {0}";
                        localItem showItem = null;
                        LocalConifg.getInstance().getLocalItem(string.Format(sql, showId), out showItem);
                        if (showItem != null)
                        {
                            if (showItem.read())
                            {
                                string className = showItem.getByColumnName("classname", string.Empty);
                                if (!string.IsNullOrEmpty(className))
                                {
                                    m_Show = (BuffShow)Helper.createObjectByString(className);
                                }
                                else
                                {
                                    m_Show = new BuffShow(showId, m_Owner);
                                }
                            }
                            showItem.close();
                        }
                    }
                }
            }
            clientItem.close();
        }

        BuffEffect customEffect = (BuffEffect)Helper.createObjectByString("CustomEff");
        if (customEffect != null)
        {
            m_Effects.Add(customEffect);
            ((CustomEff)customEffect).Init(owner, cap);
        }
    }

    public bool hasEffect(int id)
    {
        foreach (BuffEffect effect in m_Effects)
        {
            // Disabled effects do not count, even when the id matches.
            if (effect.id == id && effect.enable)
            {
                return true;
            }
        }
        return false;
    }

    public void begin()
    {
        if (m_Show != null)
        {
            m_Show.onBuffTrigger();
        }
        // After the show, every effect is begun, whatever its enable flag.
        foreach (BuffEffect effect in m_Effects)
        {
            Helper.Log("BuffEffect = " + effect);
            effect.onBuffBegin();
        }
    }

    public void update()
    {
        if (m_Show != null)
        {
            m_Show.update();
        }
        foreach (BuffEffect effect in m_Effects)
        {
            if (effect.enable)
            {
                effect.update();
            }
        }
        //持续时间为-1表示永久存在
        if (m_KeepTime != -1 && m_CurrentTime != -1)
        {
            // With keep time 5 at 50 frames per second, m_CurrentTime reaches 5 after about 250
            // updates, and removal is then requested.
            m_CurrentTime += Time.deltaTime;
            if (m_CurrentTime >= m_KeepTime)
            {
                m_Owner.removeBuff(m_Id);
            }
        }
    }

    public float keepTime
    {
        get
        {
            return m_KeepTime;
        }
    }

    public void end()
    {
        // Only enabled effects are ended, and then the show, which is the reverse of begin's
        // order.
        foreach (BuffEffect effect in m_Effects)
        {
            if (effect.enable)
            {
                effect.onBuffEnd();
            }
        }
        if (m_Show != null)
        {
            m_Show.onBuffEnd();
        }
    }

    public void removeBuff()
    {
        m_Owner.immediateRemoveBuff(m_Id);
    }

    public void destory()
    {
        if (m_Show != null)
        {
            // Cleared so that a second call does nothing.
            m_Show.destory();
            m_Show = null;
        }
    }
}
