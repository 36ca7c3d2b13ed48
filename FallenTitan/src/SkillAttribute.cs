/*
 * Gives skill data lookup by skill id, level and part id through a lazily built singleton. The
 * first call to singleton() creates the instance, whose constructor starts readXml as a coroutine
 * on the scene manager. Each AttriData wraps one skill's XML element, indexes its child elements
 * by level and filters their children by partId. A second overload instead asks
 * Skill_Attribute_Manager for a typed record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

using ZalveFen;

/*
 * 技能属性管理类
 */
internal class SkillAttribute
{
    /// <summary>
    /// Holds one skill's XML, indexed by level so a level lookup is a dictionary hit and not a
    /// scan.
    /// </summary>
    class AttriData
    {
        private int skillId;
        private Dictionary<int, XmlElement> m_Damages;
        public AttriData(XmlElement data)
        {
            //初始化数据表
            m_Damages = new Dictionary<int, XmlElement>();

            skillId = Convert.ToInt32(data.GetAttribute("skillId"));

            //遍历每一级的数据
            foreach (XmlNode _node in data)
            {
                XmlElement _element = _node as XmlElement;

                string _lvStr = _element.Name;
                // The level is the integer after the first five characters of the child element's
                // name; a name such as "abcde7" gives level 7.
                int _lv = Convert.ToInt32(_lvStr.Substring(5));
                // A repeated level is logged and skipped, so the first element with that level
                // wins.
                if (m_Damages.ContainsKey(_lv))
                {
                    Helper.LogError("SkillAttribute::AttriData,load skill damage lv has load,skillId=" + skillId);
                    continue;
                }

                m_Damages.Add(_lv, _element);
            }
        }

        /// <summary>
        /// Returns false only when the level is unknown; a known level with no matching part still
        /// returns true with an empty list.
        /// </summary>
        public bool getDamageData(int lv, int partId, out List<XmlElement> data)
        {
            data = new List<XmlElement>();

            XmlElement element = null;
            if (!m_Damages.TryGetValue(lv, out element))
            {
                return false;
            }

            foreach (XmlNode _node in element)
            {
                XmlElement _element = _node as XmlElement;

                int _partId = 0;
                // A child without a partId attribute counts as part 0, so a query for part 0 also
                // picks up untagged entries.
                if (_element.HasAttribute("partId"))
                {
                    _partId = Convert.ToInt32(_element.GetAttribute("partId"));
                }

                if (_partId == partId)
                {
                    data.Add(_element);
                }
            }

            return true;
        }
    }

    //数据 对应技能组ID
    Dictionary<int, AttriData> m_Data;

    /*
     * 默认构造函数
     */
    private SkillAttribute()
    {
        m_Data = new Dictionary<int, AttriData>();
        // Needs the scene manager to exist, since the coroutine runs on it; building the singleton
        // before that point would fail here.
        FTSceneManager.GetManager().StartCoroutine(readXml());
    }

    //单件
    static SkillAttribute m_Singleton = null;

    /*
     * 单件GetManager
     */
    public static SkillAttribute singleton()
    {
        // Created on first use; later calls return the same instance and its map.
        if (m_Singleton == null)
        {
            m_Singleton = new SkillAttribute();
        }
        return m_Singleton;
    }

    IEnumerator readXml()
    {
        yield break;
    }

    /*
     * FSM使用方法，获得技能数据
     */ 
    public bool getSkillAttribute(int skillId, int lv, int partId, out List<XmlElement> data)
    {
        AttriData attri = null;
        // An unknown skill id yields false and an empty, non-null list, matching what
        // getDamageData gives for an unknown level.
        if (!m_Data.TryGetValue(skillId, out attri))
        {
            data = new List<XmlElement>();
            return false;
        }

        return attri.getDamageData(lv, partId, out data);
    }

    public bool getSkillAttribute(int skillId, int lv, int partId, out Type_Skill_Attribute data)
    {
        data = null;
        bool result = Skill_Attribute_Manager.GetInstance().getSkillAttriBute(skillId, lv, partId, out data);
        // Succeeds only if the manager reports success and also hands back a non-null record;
        // otherwise data may be null and false is returned.
        if (result && data != null)
        {
            return true;
        }

        return false;
    }
}
