/*
 * Holds skill attribute rows read from the type_skill_attribute table, keyed by skill id, level
 * and part id. Creating the singleton manager starts a coroutine on XieTongHolder that loads the
 * whole table into a dictionary, one row per frame. getSkillAttriBute serves from that dictionary,
 * and on a miss it queries the table directly and caches what it finds. Keys compare by value
 * through SkillAttriKeyComparer.
 */
using System.Collections.Generic;
using System.Collections;

public class Type_Skill_Attribute
{
    public int m_id;                      //id
    public int m_skill_id;               	//skillid
    public int m_skill_lv;                 //技能等级
    public int m_costmp;                 //	消耗mp
    public int m_part_id;               // 技能部位
    public string m_type;             //	伤害类型
    public int m_hit_scope;               //	命中范围
    public float m_percent;             //	攻击倍率
    public int m_fixed;               	//攻击固定值
    public int m_damage_type;              //	受击类型
    public string m_hit_motion;             //	自身受击动作
    public string m_tmp_init_velocity;         //	移动速度   x|y|z
    public float m_back_away;              //	远离距离
    public string m_buff_id;             //	Buff的ID
    public string m_keep_time;             //	持续时间
    public string m_trigger_change;         //触发几率
    public int m_buff_damage;               //buff类型
    public int m_battle_type;               //战斗类型 
    public int m_skillbelong;               //技能来源type.
    public string m_skillremark;            // 技能备注.
    public Type_Skill_Attribute()
    {

    }
}
/// <summary>
/// Lookup key for a row. It has no equality of its own, so it only matches in collections given
/// SkillAttriKeyComparer.
/// </summary>
public class SkillAttriKey
{
    public int skillId;
    public int lv;
    public int partId;
    /// <summary>
    /// Parameters are stored unchanged in skill, level, part order, and both callers shown pass
    /// them in that order.
    /// </summary>
    public SkillAttriKey(int m_sk, int m_lv, int m_pa)
    {
        skillId = m_sk;
        lv = m_lv;
        partId = m_pa;
    }
}
public class SkillAttriKeyComparer : IEqualityComparer<SkillAttriKey>
{

    /// <summary>
    /// Keys are equal when skill id, level and part id all match.
    /// </summary>
    public bool Equals(SkillAttriKey x, SkillAttriKey y)
    {
        if (x.skillId != y.skillId)
            return false;

        if (x.lv != y.lv)
            return false;

        if (x.partId != y.partId)
            return false;

        return true;
    }

    /// <summary>
    /// Every key hashes to 0, so the dictionary tells keys apart only through Equals.
    /// </summary>
    public int GetHashCode(SkillAttriKey obj)
    {
        return 0;
    }
}
public class Skill_Attribute_Manager
{
    /// <summary>
    /// Set false when the load starts and true when the coroutine has read all rows.
    /// </summary>
    private bool m_IsReadOver = false;
    public Dictionary<SkillAttriKey, Type_Skill_Attribute> m_type_skill_attribute;
    private Skill_Attribute_Manager()
    {
        // The comparer is required: without it each new SkillAttriKey would differ from the stored
        // ones by reference, and no lookup would hit.
        m_type_skill_attribute = new Dictionary<SkillAttriKey, Type_Skill_Attribute>(new SkillAttriKeyComparer());
        XieTongHolder.singleton().StartCoroutine(ReadLocalListData());
    }
    static Skill_Attribute_Manager m_skill_attribute = null;
    /// <summary>
    /// Lazily creates the single instance on first call, which also starts the bulk load.
    /// </summary>
    public static Skill_Attribute_Manager GetInstance()
    {
        if (m_skill_attribute == null)
        {
            m_skill_attribute = new Skill_Attribute_Manager();
        }

        return m_skill_attribute;
    }    
    /// <summary>
    /// If the query fails, the coroutine finishes at once with an empty cache. Otherwise the first
    /// row for each key wins and later duplicates are skipped.
    /// </summary>
    public IEnumerator ReadLocalListData()
    {
        m_IsReadOver = false;
        localItem item = null;
        string sql = "select * from type_skill_attribute";

        bool b = LocalConifg.getInstance().getLocalItem(sql, out item);
        if (b && item != null)
        {
            while (item.read())
            {
                Type_Skill_Attribute TSA = new Type_Skill_Attribute();
                TSA.m_id = item.getByColumnName("id", 0);
                TSA.m_skill_id = item.getByColumnName("skill_id", 0);
                TSA.m_skill_lv = item.getByColumnName("skill_lv", 0);
                TSA.m_costmp = item.getByColumnName("costmp", 0);
                TSA.m_part_id = item.getByColumnName("part_id", 0);
                TSA.m_type = item.getByColumnName("type", string.Empty);
                TSA.m_hit_scope = item.getByColumnName("hit_scope", 0);
                TSA.m_percent = item.getByColumnName("percent", 0.0f);
                TSA.m_fixed = item.getByColumnName("fixed", 0);
                TSA.m_damage_type = item.getByColumnName("damage_type", 0);
                TSA.m_hit_motion = item.getByColumnName("hit_motion", "CC_BeAttack");
                TSA.m_tmp_init_velocity = item.getByColumnName("tmp_init_velocity", string.Empty);
                TSA.m_back_away = item.getByColumnName("back_away", 0.0f);
                TSA.m_buff_id = item.getByColumnName("buff_id", string.Empty);
                TSA.m_keep_time = item.getByColumnName("keep_time", string.Empty);
                TSA.m_trigger_change = item.getByColumnName("trigger_chance", string.Empty);
                TSA.m_battle_type = item.getByColumnName("battle_type", 0);
                TSA.m_skillbelong = item.getByColumnName("skillbelong", 0);
                TSA.m_skillremark = item.getByColumnName("skillremark", string.Empty);
                SkillAttriKey skillkey = new SkillAttriKey(TSA.m_skill_id, TSA.m_skill_lv, TSA.m_part_id);
                if (!m_type_skill_attribute.ContainsKey(skillkey))
                {
                    m_type_skill_attribute.Add(skillkey, TSA);
                }
                // Yielding after every row spreads the load over frames, one row per frame.
                yield return 0;
            }
        }
        m_IsReadOver = true;
    }
    /// <summary>
    /// Returns a cached row when there is one. Otherwise reads one row directly and caches it.
    /// </summary>
    public bool getSkillAttriBute(int skillId, int lv, int partId, out Type_Skill_Attribute data)
    {
        data = null;
        SkillAttriKey skillkey = new SkillAttriKey(skillId, lv, partId);
        bool ret = m_type_skill_attribute.TryGetValue(skillkey, out data);
        if (ret)
            return true;

        //如果没有对应的技能Sql取一次
        string sql = "select * from type_skill_attribute where skill_id=" + skillId + " and (part_id=" + partId + " or part_id=0)";
        if (lv != -1)
            sql += " and skill_lv=" + lv;
        // The CASE gives exact-part rows 0 and part 0 rows 1. For skill 5, lv 2, part 3, a part 3
        // row is therefore read before a part 0 one.
        sql += " order by case when part_id=0 then 1 else 0 end";

        // A cache miss always queries, so a part_id 0 row or any level (lv -1) is found
        // whether or not the bulk load has finished.
        {
            localItem item = null;
            ret = LocalConifg.getInstance().getLocalItem(sql, out item);
            if (ret && item != null)
            {
                // Only the first row is used.
                if (item.read())
                {
                    Type_Skill_Attribute TSA = new Type_Skill_Attribute();
                    TSA.m_id = item.getByColumnName("id", 0);
                    TSA.m_skill_id = item.getByColumnName("skill_id", 0);
                    TSA.m_skill_lv = item.getByColumnName("skill_lv", 0);
                    TSA.m_costmp = item.getByColumnName("costmp", 0);
                    TSA.m_part_id = item.getByColumnName("part_id", 0);
                    TSA.m_type = item.getByColumnName("type", string.Empty);
                    TSA.m_hit_scope = item.getByColumnName("hit_scope", 0);
                    TSA.m_percent = item.getByColumnName("percent", 0.0f);
                    TSA.m_fixed = item.getByColumnName("fixed", 0);
                    TSA.m_damage_type = item.getByColumnName("damage_type", 0);
                    TSA.m_hit_motion = item.getByColumnName("hit_motion", "CC_BeAttack");
                    TSA.m_tmp_init_velocity = item.getByColumnName("tmp_init_velocity", string.Empty);
                    TSA.m_back_away = item.getByColumnName("back_away", 0.0f);
                    TSA.m_buff_id = item.getByColumnName("buff_id", string.Empty);
                    TSA.m_keep_time = item.getByColumnName("keep_time", string.Empty);
                    TSA.m_trigger_change = item.getByColumnName("trigger_chance", string.Empty);
                    TSA.m_battle_type = item.getByColumnName("battle_type", 0);
                    TSA.m_skillbelong = item.getByColumnName("skillbelong", 0);
                    TSA.m_skillremark = item.getByColumnName("skillremark", string.Empty);
                    // The row is cached under the requested key, so a part 0 or any-level result
                    // is stored under the caller's part and lv (even -1), and the same request
                    // later hits the cache. The check keeps Add from throwing on an existing key.
                    if (!m_type_skill_attribute.ContainsKey(skillkey))
                    {
                        m_type_skill_attribute.Add(skillkey, TSA);
                    }
                    data = TSA;
                    return true;
                }
            }
        }
        // Reached when the query fails or returns no rows; data is still null.
        return false;
    }

}
