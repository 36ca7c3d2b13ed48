/*
 * Builds and owns a character's skills as disabled, inactive child GameObjects under one "Skills"
 * object attached to the character. Skills come from the child elements of an XML config: if the
 * main scene is already loaded they are built in the constructor, otherwise the XML is cached and
 * update() builds them on the first frame the scene is ready. refreshData tears down the current
 * skills and caches new XML so that update() rebuilds them, and destory removes everything
 * including the container. Lookups scan the list by motion or by skill name and return the first
 * match.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Xml;
using ZalveFen;

/*
 * 技能管理类
 * SkillManager
 */ 
public class SkillManager
{
    /// <summary>
    /// XML waiting to be turned into skills; set when the scene is not ready yet or after
    /// refreshData, and cleared once update() builds from it.
    /// </summary>
    private XmlElement m_DataCache;
    /// <summary>
    /// True once the skills from the current XML exist; update() does nothing further while it is
    /// set.
    /// </summary>
    private bool m_IsLoaded;
    private Character m_Owner;
    private List<Skill> m_Skills;
    private GameObject m_Object;
    /// <summary>
    /// Normal attack skill ids, checked by a linear scan in isSkillIdNormalAttack.
    /// </summary>
    private static int[] normalAttackId = { 1101, 1201, 1301, 1401 };
    public static bool isSkillIdNormalAttack(int skillId)
    {
        return normalAttackId.Contains<int>(skillId);
    }
    public SkillManager(Character character, XmlElement xmlData)
    {
        //设置名称
        m_Object = new GameObject();
        // Uses the static name property below, so every manager's container is named "Skills".
        m_Object.name = name;

        //设置父节点
        m_Owner = character;
        // Parenting to the character with zero local offset, identity rotation and unit scale
        // makes the container follow the character exactly.
        m_Object.transform.parent = character.obj.transform;
        m_Object.transform.localPosition = Vector3.zero;
        m_Object.transform.localRotation = Quaternion.identity;
        m_Object.transform.localScale = Vector3.one;

        //初始化技能集合
        m_Skills = new List<Skill>();

        //读取技能配置
        if (!xmlData.HasChildNodes)
        {
            //此角色没有技能配置
            return;
        }

        //读取配置,创建技能GameObject,加载脚本
        FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
        // Skills are only created once the main scene has finished loading; before that the XML is
        // held for update().
        if (mainScene != null && mainScene.IsLoaded)
        {
            //场景加载完成,此时可直接加载
            foreach (XmlNode _skillNode in xmlData.ChildNodes)
            {
                XmlElement _skillElement = _skillNode as XmlElement;

                //创建GameObject
                GameObject skill = new GameObject(_skillElement.GetAttribute("name"));
                skill.transform.parent = m_Object.transform;
                skill.transform.localPosition = Vector3.zero;

                //创建脚本并初始化
                Skill script = skill.AddComponent<Skill>();
                // init runs before the component is disabled and the object deactivated, so it
                // gets its data while the skill stays dormant until started.
                script.init(character, _skillElement);
                script.enabled = false;
                skill.SetActive(false);

                //加入管理器
                m_Skills.Add(script);
            }

            m_IsLoaded = true;
        }
        else
        {
            //场景加载未完成,先保存数据
            m_DataCache = xmlData;
        }
    }

    /*
     * 技能管理类-名称
     * SkillManager-Name
     */
    static public string name { get { return "Skills"; } }

    /*
     * 技能管理类-每帧检查
     * SkillManager-Update
     * 当前所该函数的作用是检查技能是否需要加载
     */
    public void update()
    {
        // Nothing to do once loaded; until then it retries each call until both the cached XML and
        // the main scene are ready.
        if (!m_IsLoaded)
        {
            // A null cache or one without children means there is nothing to build yet, for
            // example after the constructor was given empty XML.
            if (m_DataCache == null || !m_DataCache.HasChildNodes)
            {
                //配置文件尚未加载
                return;
            }

            FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
            if (mainScene == null || !mainScene.IsLoaded)
            {
                //场景尚未加载
                return;
            }

            //读取配置,创建技能GameObject,加载脚本
            foreach (XmlNode _skillNode in m_DataCache.ChildNodes)
            {
                XmlElement _skillElement = _skillNode as XmlElement;

                //创建GameObject
                GameObject skill = new GameObject(_skillElement.GetAttribute("name"));
                skill.transform.parent = m_Object.transform;
                skill.transform.localPosition = Vector3.zero;

                //创建脚本并初始化
                Skill script = skill.AddComponent<Skill>();
                script.init(m_Owner, _skillElement);
                script.enabled = false;
                skill.SetActive(false);

                //加入管理器
                m_Skills.Add(script);
            }

            // Dropping the cache after building stops a second build, together with m_IsLoaded.
            m_DataCache = null;
            m_IsLoaded = true;
        }
    }

    /*
     * 停止所有技能
     */
    public void stop()
    {
        foreach (var skill in m_Skills)
        {
            // Only running skills are ended, each with its own motion and -1 as the time argument.
            if (skill.isActive)
            {
                skill.end(skill.motion, -1f);
            }
        }
    }

    /*
     * 执行某个动作
     * @param RoleMotionType 角色动作类型
     * @return 技能脚本，该脚本可控制对应状态Idle，Attack动作
     */
    public Skill getSkill(RoleMotionType motion)
    {
        // First skill whose motion matches wins; null means no skill for that motion.
        foreach (var skill in m_Skills)
        {
            if (skill.motion == motion)
            {
                return skill;
            }
        }

        return null;
    }
    /*
     * 刷新技能管理器数据-可由FTCharacter类使用
     * SkillManagerScript-refreshData
     */
    public void refreshData(XmlElement data)
    {
        //删除先前的所有数据
        foreach (Skill skill in m_Skills)
        {
            // Each skill gets destory(true) before its GameObject is destroyed; the container
            // m_Object is kept for the rebuild.
            skill.destory(true);
            if (skill != null && skill.gameObject != null)
            {
                UnityEngine.Object.Destroy(skill.gameObject);
            }
        }
        m_Skills.Clear();

        m_DataCache = data;
        // Clearing the loaded flag makes the next update() build the new skills, once the scene is
        // loaded.
        m_IsLoaded = false;
    }

    /*
     * 摧毁技能管理类-SkillManager-destory
     * 
     * 为了减少不必要的执行逻辑，在摧毁技能管理器时，尽量摧毁最底层的数据，当然这部分摧毁是非递归形式的摧毁。
     */
    public void destory()
    {
        //删除先前的所有数据
        foreach (Skill skill in m_Skills)
        {
            // Same teardown as refreshData but with destory(false), and the container object is
            // destroyed afterwards.
            skill.destory(false);
            if (skill != null && skill.gameObject != null)
            {
                UnityEngine.Object.Destroy(skill.gameObject);
            }
        }
        m_Skills.Clear();

        //删除游戏对象
        UnityEngine.Object.Destroy(m_Object);
    }

    /// <summary>
    /// Finds the skill by name; a skill already running is ended first so start always begins from
    /// a clean state. Returns false if no skill has that name.
    /// </summary>
    public bool beginSkill(string name)
    {
        foreach (Skill skill in m_Skills)
        {
            if (skill.skillName == name)
            {
                if (skill.isActive)
                {
                    skill.end(RoleMotionType.RMT_None, 0f);
                }

                skill.start(RoleMotionType.RMT_None, 0f);
                return true;
            }
        }
        return false;
    }

};
