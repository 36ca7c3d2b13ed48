/*
 * Runs one configured skill on a character as a MonoBehaviour that owns SkillPlug components built
 * from the XML element's children. init parses the XML and, when a motion is set, ties start and
 * end to that motion's animation events. start enables the object, resets the clock and fires the
 * skill-begin moment. Update advances the clock by frame time times motion speed and begins
 * time-scheduled plugs. Moment-bound plugs and callbacks run from onMomentTrigger when judgeHit,
 * hit, onPhysicCollide, start or end fire their moment.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using FallenTitan;

/// <summary>
/// 技能对象
/// </summary>
public class Skill : MonoBehaviour
{

    //技能组件
    List<SkillPlug> m_Plugs = null;

    //动作开始时间
    float m_Time = 0;

    //所属角色
    Character m_Owner       = null;

    //技能的名称
    string m_Name           = null;

    ///关联的动作
    RoleMotionType m_Motion;

    //技能特效播放时间
    float m_KeepTime = 0;

    //仅本地玩家使用的组件
    static Type[] s_LocalPlayerPlug = 
{
    typeof(VibrationPlug) ,//震动
};

    //挂移动在飞行器过程中触发的观察者
    //<飞行器过程中的某个飞行时刻,技能组件执行的方法>
    private Dictionary<FlyerMoment,List<delSkillPlugCallBack>> m_SkillPlugsData = null;
    //挂在技能中的观察者
    private Dictionary<FlyerMoment, List<SkillPlug>> m_SkillMonentData = null;

    /// <summary>
    /// 初始化一个技能对象
    /// </summary>
    public void init(Character character, XmlElement xmlData)
    {
        // The lists and both moment tables are created before parseXml, which runs each plug's
        // init with this skill, so any register call made from there finds them.
        m_Owner = character;
        m_Plugs = new List<SkillPlug>();
        m_SkillPlugsData = new Dictionary<FlyerMoment, List<delSkillPlugCallBack>>();
        m_SkillMonentData = new Dictionary<FlyerMoment, List<SkillPlug>>();

        //解析配置
        parseXml(xmlData);

        //设置技能播放朝向
        if (m_Motion != RoleMotionType.RMT_None)
        {
            var anim = character.getAnim();

            // start and end are hooked at offsets 0 and -1f on m_Motion. destory removes exactly
            // these two pairs, so both places must use the same offsets.
            anim.addAnimEvent(m_Motion, 0, start);
            anim.addAnimEvent(m_Motion, -1f, end);
        }
    }

    /// <summary>
    /// 游戏逻辑帧
    /// </summary>
    public void Update()
    {
        //只有激活状态
        if (!this.isActive)
        {
            return;
        }

        // Skill time is scaled: with motionSpeed 2, a plug whose beginTime is 0.5 begins after
        // 0.25 real seconds.
        m_Time += Time.deltaTime * owner.motionSpeed;

        for (int i = 0; i != m_Plugs.Count; ++i)
        {
            // A plug is begun by time only when its beginTime is non-negative, it has not acted,
            // it has no trigger moment, and the clock has reached beginTime. Plugs with a trigger
            // moment run from onMomentTrigger instead.
            var plug = m_Plugs[i];
            //功能添加：碰撞动作将不会仅仅局限于触发一次的角色进行该动作的释放
            //           而是为了更加的适合于一场战斗的流程
            //PlugState.SPS_Actioned - 已经动作过的组件，将不响应碰撞，不会进行刷新操作
            //                         等到这场技能全部解析处理完成之后，对这场技能波及到的角色/进行刷新操作
            //                         但是对于，每个技能波及到的其他进行动作的SkillPlug是否支持再次动作要看自身的需求
            //由于这个SkillPlug是循环使用的，每次的使用其实都是使用之前已经创建的对象，而非重新创建

            if (plug.beginTime >= 0
                && plug.state == PlugState.SPS_UnAction
                && plug.triggerMoment == FlyerMoment.FM_None
                && m_Time >= plug.beginTime)
            {
                if (plug.beginAble())
                {
                    plug.begin();
                }
                else
                {
                    // Marking the plug actioned when beginAble fails stops the check from being
                    // repeated every frame.
                    plug.state = PlugState.SPS_Actioned;
                }
            }
        }

        // Passing m_Motion and -1f mirrors the animation end event. end ignores both arguments,
        // and its keep-time guard passes here because m_Time has reached m_KeepTime.
        if (m_KeepTime > 0 && m_Time >= m_KeepTime)
        {
            //技能播放时长超时
            end(m_Motion, -1f);
        }
    }

    /// <summary>
    /// 播放技能
    /// </summary>
    public void start(RoleMotionType motion, float time)
    {
        // isActive needs both an active GameObject and an enabled behaviour, so start sets both.
        // The motion and time parameters exist only to fit the animation event signature.
        gameObject.SetActive(true);

        //激活
        this.enabled = true;
        //时间复位
        m_Time = 0;

        //技能创建伊始
        onMomentTrigger(FlyerMoment.FT_SKillBegin, null);
        for(int i=0;i<m_Plugs.Count;i++)
        {
            var plug = m_Plugs[i];
            plug.onSkillStart();
        }

    }

    /// <summary>
    /// 结束技能
    /// </summary>
    public void end(RoleMotionType motion, float time)
    {
        // While keep time is still running, an end request is ignored, so an animation that
        // finishes early does not cut the skill short; Update calls end once the clock reaches
        // keep time. With a keep time of 0, end always proceeds.
        if (m_Time < m_KeepTime)
        {
            return;
        }

        //设为非激活
        this.enabled = false;
        // Clearing both flags makes isActive false, so Update stops advancing the clock and plugs.
        gameObject.SetActive(false);

        //时间复位
        m_Time = 0;

        //技能消逝
        onMomentTrigger(FlyerMoment.FM_SkillEnd, null);
        for (int i = 0; i < m_Plugs.Count; i++)
        {
            var plug = m_Plugs[i];
            plug.onSkillEnd();
        }
    }

    /// <summary>
    /// 解析技能相关属性
    /// </summary>
    void parseXml(XmlElement xmlData)
    {
        //升级相关
        if (owner.type == CharacterType.CT_Pet && xmlData.HasAttribute("riselevel"))
        {
            // For a pet whose riselevel differs from its advance level, parsing stops here. The
            // skill then gets no name, motion or keep time from the XML, and no plugs.
            var riselevel = Convert.ToInt32(xmlData.GetAttribute("riselevel"));
            var pet = owner as Pet;
            if (riselevel != pet.advance)
            {
                return;
            }
        }

        m_Name = xmlData.GetAttribute("name");

        if (xmlData.HasAttribute("motion"))
        {
            // Enum.Parse needs an exact RoleMotionType name; an unknown name throws
            // ArgumentException.
            m_Motion = (RoleMotionType)System.Enum.Parse(typeof(RoleMotionType), xmlData.GetAttribute("motion"));
        }

        if (xmlData.HasAttribute("keepTime"))
        {
            m_KeepTime = Convert.ToSingle(xmlData.GetAttribute("keepTime"));
        }

        //解析附加的组件
        foreach (XmlNode child in xmlData.ChildNodes)
        {
            var childXmlData = child as System.Xml.XmlElement;
            if (childXmlData == null)
            {
                continue;
            }
            var plugName = childXmlData.GetAttribute("name");

            // UI role characters skip both the needSkill and withoutSkill checks and receive every
            // plug.
            var isNeedPlug = true;

            //仅非Ui原型需要完成选择的技能组件
            if (owner.type != CharacterType.CT_UiRole)
            {
                //技能组件，如果需要指定技能，则判断是否拥有
                if (childXmlData.HasAttribute("needSkill"))
                {
                    var attr = childXmlData.GetAttribute("needSkill");
                    // needSkill requires all listed ids: with "3,4", an owner lacking either skill
                    // gets no plug from this element.
                    var attrSplited = attr.Split(new string[] { "," }, System.StringSplitOptions.None);
                    for (var i = 0; i != attrSplited.Length; ++i)
                    {
                        var needSkill = attrSplited[i];

                        if (!owner.hasSkill(Convert.ToInt32(needSkill)))
                        {
                            isNeedPlug = false;
                            break;
                        }
                    }
                    if (!isNeedPlug)
                    {
                        continue;
                    }
                }
                //技能组件，如果是不需要指定技能，则如果没有指定技能过就绑定
                if (childXmlData.HasAttribute("withoutSkill"))
                {
                    var attr = childXmlData.GetAttribute("withoutSkill");
                    var attrSplited = attr.Split(new string[] { "," }, System.StringSplitOptions.None);
                    for (var i = 0; i != attrSplited.Length; ++i)
                    {
                        var withoutSkill = attrSplited[i];

                        // withoutSkill drops the plug if the owner has any one of the listed ids.
                        if (owner.hasSkill(Convert.ToInt32(withoutSkill)))
                        {
                            isNeedPlug = false;
                            break;
                        }
                    }
                    if (!isNeedPlug)
                    {
                        continue;
                    }
                }
            }

            //创建组件
            var plug = this.gameObject.AddComponent(plugName) as SkillPlug;
            // AddComponent by name yields null for an unknown type, and the as-cast yields null
            // for a component that is not a SkillPlug; both cases are logged and skipped.
            if (plug == null)
            {
                Helper.LogError("skill plug create errorplug name=" + plugName + ",skillName=" + m_Name + ",typeId=" + m_Owner.typeId);
                continue;
            }

            // Types in s_LocalPlayerPlug are kept only on the local player's skills; for any other
            // owner the new component is destroyed.
            if (Enumerable.Contains(s_LocalPlayerPlug, plug.GetType()) && owner != FTPlayerLocal.Instance())
            {
                UnityEngine.Object.Destroy(plug);
                continue;
            }

            // A plug whose init fails stays attached to the object but is left out of m_Plugs, so
            // Update and the start and end hooks never reach it.
            if (!plug.init(this, childXmlData))
            {
                Helper.LogError("skill plug init error,skillName=" + m_Name + ",plugType=" + plug.GetType());
                continue;
            }
            m_Plugs.Add(plug);
        }
    }
    /// <summary>
    /// 辅助技能组件/执行技能组件/客户端表现类组件  进行飞行器飞行时刻是否执行自身触发组件
    /// </summary>
    /// <param name="moment">飞行器时刻</param>
    /// <param name="callBack">技能组件挂载的触发方法</param>
    public void registerSkillPlugData(FlyerMoment moment,delSkillPlugCallBack callBack)
    {
        // Callbacks for a moment accumulate in registration order. Registering the same callback
        // twice makes it run twice, and a null callback is ignored.
        List<delSkillPlugCallBack> resCallBack = null;
        //如果已经存在，那么就在原有的Item之上添加
        m_SkillPlugsData.TryGetValue(moment, out resCallBack);
        if (callBack != null)
        {
            if (resCallBack != null)
            {
                resCallBack.Add(callBack);
                // The list is changed in place; removing and re-adding the key stores the same
                // list again.
                m_SkillPlugsData.Remove(moment);
                m_SkillPlugsData.Add(moment, resCallBack);
            }
            else
            {
                resCallBack = new List<delSkillPlugCallBack>();
                resCallBack.Add(callBack);
                m_SkillPlugsData.Add(moment, resCallBack);
            }
        }
    }
    /// <summary>
    /// 注册/响应 仅执行技能中的某个SkillPlug
    /// </summary>
    public void registerSkillMomentData(FlyerMoment moment, SkillPlug plug)
    {
        // Plugs listed here are begun only by onMomentTrigger, and only if their own triggerMoment
        // equals the fired moment.
        List<SkillPlug> resPlug = null;
        //判断当前技能之中该moment触发时刻是否存在responsePlug
        m_SkillMonentData.TryGetValue(moment, out resPlug);
        if (plug != null)
        {
            if (resPlug != null)
            {
                resPlug.Add(plug);
                m_SkillMonentData.Remove(moment);
                m_SkillMonentData.Add(moment, resPlug);
            }
            else
            {
                resPlug = new List<SkillPlug>();
                resPlug.Add(plug);
                m_SkillMonentData.Add(moment, resPlug);
            }
        }
    }
    /// <summary>
    /// 追踪机制
    /// 命中目标
    /// </summary>
    public void judgeHit(Character toRole)
    {
        // ScopeHitJudge and SelfHit route their hit callbacks here, so judge-hit callbacks and
        // plugs receive the struck character.
        onMomentTrigger(FlyerMoment.FM_JudgeHit, toRole);
    }
    /// <summary>
    /// 命中目标
    /// </summary>
    public void hit(Character toRole)
    {
        onMomentTrigger(FlyerMoment.FM_Hit, toRole);
    }

    /// <summary>
    /// 飞行器在飞行过程中，相应的飞行时刻触发一些挂在飞行器下的特殊技能处理
    /// </summary>
    void onMomentTrigger(FlyerMoment moment,Character ch)
    {
        // FM_None also marks the time-driven plugs in Update, so it never triggers anything here.
        if (moment == FlyerMoment.FM_None) return;

        //技能组件之中存在很多的飞行时刻的时候
        //1.可能存在相应时刻 包含多个技能组件 挂载函数
        //2.可能存在相应时刻 包含多个技能组件 单独Plug的执行
        //遍历每个技能组件的挂载函数
        List<delSkillPlugCallBack> plugCallBacks = null;
        m_SkillPlugsData.TryGetValue(moment, out plugCallBacks);
        if (plugCallBacks != null)
        {
            for (int i = 0; i < plugCallBacks.Count; i++)
            {
                // Callbacks run before moment plugs. ch is null for the skill begin and end
                // moments.
                plugCallBacks[i](ch);
            }
        }
        //遍历每个触发moment时刻所需要的Plug
        List<SkillPlug> plugs = null;
        m_SkillMonentData.TryGetValue(moment, out plugs);
        if (plugs != null)
        {
            for (int i = 0; i < plugs.Count; i++)
            {
                var plug = plugs[i];
                if (plug.state == PlugState.SPS_UnAction && plug.triggerMoment == moment)
                {
                    // Time window: beginTime 0 accepts any time. Otherwise m_Time must reach
                    // beginTime; endTime 0 leaves the window open, and a nonzero endTime caps it.
                    // With begin 0.2 and end 0.6, a moment at 0.7 is skipped and the plug stays
                    // unactioned for a later moment.
                    if (plug.beginTime == 0
                        || (m_Time >= plug.beginTime && plug.endTime == 0)
                        || (m_Time >= plug.beginTime && m_Time <= plug.endTime))
                    {
                        if (plug.beginAble())
                        {
                            plug.begin();
                        }
                        else
                        {
                            // As in Update, a refused plug is marked actioned so later moments do
                            // not retry it.
                            plug.state = PlugState.SPS_Actioned;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 释放
    /// </summary>
    public void destory(bool immediate)
    {
        // Animation events are unhooked only if a motion was set and the animation still exists;
        // plugs are told to destroy in either case.
        if (m_Motion != RoleMotionType.RMT_None && m_Owner.getAnim() != null)
        {
            m_Owner.getAnim().removeAnimEvent(m_Motion, 0, start);
            m_Owner.getAnim().removeAnimEvent(m_Motion, -1f, end);
        }

        for (int i = 0; i < m_Plugs.Count; i++)
        {
            m_Plugs[i].onDestory(immediate);
        }

    }

    /// <summary>
    /// 碰撞技能触发相关
    /// </summary>
    public void onPhysicCollide(Character toRole)
    {
        onMomentTrigger(FlyerMoment.FM_PhysicCollide, toRole);
        
    }
    /// <summary>
    /// 关联动作
    /// </summary>
    public RoleMotionType motion
    {
        get
        {
            return m_Motion;
        }
    }

    /// <summary>
    /// 技能名字
    /// </summary>
    public string skillName
    {
        get
        {
            return m_Name;
        }
    }

    /// <summary>
    /// 是否当前激活
    /// </summary>
    public bool isActive
    {
        get
        {
            // start and end always set these two flags together.
            return this.enabled && this.gameObject.activeSelf;
        }
    }

    /// <summary>
    /// 当前技能所属角色
    /// </summary>
    public Character owner
    {
        get
        {
            return m_Owner;
        }
    }

    /// <summary>
    /// Signature of the callbacks stored by registerSkillPlugData; the argument is the character
    /// involved in the moment, or null.
    /// </summary>
    public delegate void delSkillPlugCallBack(Character ch);
}
