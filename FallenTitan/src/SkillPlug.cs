/*
 * Provides the shared base for skill plug-ins, components that a Skill attaches and drives through
 * a fixed lifecycle. init disables the component, stores the owning skill, reads the shared XML
 * attributes, and hands the first param child to the virtual loadParam for plug-specific data. At
 * run time, onSkillStart resets the state, and begin enables the component and marks it active.
 * Update then counts time scaled by the owner's motion speed until the keep time runs out, and
 * onSkillEnd forces end on a plug that is still active. beginAble checks the owner's control, the
 * required buffs and, for UI roles, the required and excluded skills.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using FallenTitan;


public class SkillPlug:MonoBehaviour
{
    //需要满足的buff列表
    List<int> m_NeedBuff = new List<int>();

    /// <summary>
    /// Created only for CT_UiRole owners and null otherwise; beginAble checks for null.
    /// </summary>
    List<int> m_NeedSkill = null;
    List<int> m_WithoutSkill = null;

    //插件开启时间
    protected float m_BeginTime = 0;
    //当前时间
    protected float m_CurrentTime = 0;

    //插件持续时间
    protected float m_KeepTime = 0;

    protected Skill m_OwnerSkill;

    public PlugState m_State;

    FlyerMoment m_TriggerMoment;
	
	public SkillPlug():base()
	{
		
	}
	//初始化
	public virtual
	bool init( Skill skill ,XmlElement xmlData )
	{
        //Enable is a MonoBehaviour that can be enabled or disabled. If Enabled the Update, FixedUpdate, LateUpdate, OnGUI and OnDisable functions of the script are called.
        this.enabled =false;

        // Must be set before loadXml, because owner and the trigger registration both go through
        // m_OwnerSkill.
        m_OwnerSkill = skill;
		return loadXml(xmlData);
	}

    public bool beginAble()
    {
        // A plug whose onlySelfControl is true may begin only when its owner is controlled
        // locally.
        if (onlySelfControl)
        {
            if (owner != null)
            {
                if (owner.controling == false)
                {
                    return false;
                }
            }
        }
        // Every listed buff is required, so one missing buff blocks the plug.
        if (m_NeedBuff.Count != 0)
        {
            for (int i = 0; i != m_NeedBuff.Count; ++i)
            {
                int n = m_NeedBuff[i];
                if (owner.hasBuff(n) == false) return false;
            }
        }

        if (owner.type == CharacterType.CT_UiRole)
        {
            if (m_NeedSkill != null && m_NeedSkill.Count != 0)
            {
                for (int i = 0; i != m_NeedSkill.Count; ++i)
                {
                    int n = m_NeedSkill[i];
                    if (owner.hasSkill(n) == false) return false;
                }
            }
            if (m_WithoutSkill != null && m_WithoutSkill.Count != 0)
            {
                for (int i = 0; i != m_WithoutSkill.Count; ++i)
                {
                    int n = m_WithoutSkill[i];
                    if (owner.hasSkill(n) == true) return false;
                }
            }
        }

        return true;
    }
	//加载xml数据
	protected bool loadXml(XmlElement xmlData)
    {
        if (xmlData.HasAttribute("beginTime"))
        {
            // Times are divided by p_AnimSpeedUp. For example, beginTime 0.5 and endTime 1.5 with
            // p_AnimSpeedUp 2 give a begin of 0.25 and a keep time of 0.75 - 0.25 = 0.5.
            m_BeginTime = Convert.ToSingle(xmlData.GetAttribute("beginTime")) * ( 1 / ZalveFen.GTResourceManager.p_AnimSpeedUp);
        }
        if (xmlData.HasAttribute("endTime"))
        {
            float endTime = Convert.ToSingle(xmlData.GetAttribute("endTime") ) * ( 1 / ZalveFen.GTResourceManager.p_AnimSpeedUp );
            // Relies on m_BeginTime having been read above. Without endTime the keep time stays 0,
            // and Update never ends the plug. An endTime earlier than beginTime gives a negative
            // keep time, which ends the plug on its first active Update.
            m_KeepTime = endTime- m_BeginTime;
        }

        if (xmlData.HasAttribute("needBuff"))
        {
            string t = xmlData.GetAttribute("needBuff");
            string[] str = t.Split(new string[] { "," },StringSplitOptions.None);

            foreach (string ch in str)
            {
                m_NeedBuff.Add(Convert.ToInt32(ch));
            }
        }

        if (xmlData.HasAttribute("triggerMoment"))
        {
            // Accepts an enum name or a numeric string; an unknown name makes Enum.Parse throw.
            m_TriggerMoment = (FlyerMoment)(int)Enum.Parse(typeof(FlyerMoment), xmlData.GetAttribute("triggerMoment"));
            m_OwnerSkill.registerSkillMomentData(m_TriggerMoment, this);
        }

        //只有自己才需要区分是否满足条件
        if (owner.type == CharacterType.CT_UiRole)
        {
            if (m_NeedSkill == null)
            {
                m_NeedSkill = new List<int>();
            }
            if (m_WithoutSkill == null)
            {
                m_WithoutSkill = new List<int>();
            }
            if (xmlData.HasAttribute("needSkill"))
            {
                string t1 = xmlData.GetAttribute("needSkill");
                string[] str = t1.Split(new string[] { "," }, StringSplitOptions.None);

                foreach (string ch in str)
                {
                    m_NeedSkill.Add(Convert.ToInt32(ch));
                }
            }

            if (xmlData.HasAttribute("withoutSkill"))
            {
                string t1 = xmlData.GetAttribute("withoutSkill");
                string[] str = t1.Split(new string[] { "," }, StringSplitOptions.None);

                foreach (string ch in str)
                {
                    m_WithoutSkill.Add(Convert.ToInt32(ch));
                }
            }
        }

        
		// Only the first param child is passed on, and later ones are ignored. With no param
		// child, loadParam is never called and subclass fields keep their defaults.
		foreach(XmlNode node in xmlData.ChildNodes)
		{
			if(node.Name =="param")
			{
				return loadParam(node as XmlElement);
			}
		}
		return true;
	}
	//每个插件中个性数据加载处理方式
	protected virtual bool loadParam( XmlElement xmlData )
    {
        return true;
    }
	//开始
	public virtual
	void begin( )
	{
        // Enabling the component lets Unity call Update, and m_CurrentTime restarts on every
        // begin.
        this.enabled =true;
		m_State = PlugState.SPS_Active;
		m_CurrentTime = 0;
	} 
 
	//结束
	protected virtual 
	void end()
	{		
		m_State = PlugState.SPS_Actioned;
        // Disabled so that Update stops running until the next begin.
        this.enabled =false;
	}
	
	public virtual
	void Update()
	{
        if (state != PlugState.SPS_Active)
			return;	
		//持续时间结束
		m_CurrentTime += Time.deltaTime*owner.motionSpeed;	
		if( (m_KeepTime !=0) && (m_CurrentTime >=m_KeepTime ))
		{
			end();
		}
	}

    public virtual
    void onSkillStart()
    {
		// Clears any earlier active or actioned state, so isActive stays false until begin.
		m_State = PlugState.SPS_UnAction;
    }

    public virtual
    void onSkillEnd()
    {
		//保证技能插件一定能结束
		if(isActive())
		{
			end();
		}
    }

    public virtual
    void onDestory(bool immediate)
    {
    }

    public float beginTime
    {
        get { return m_BeginTime; }
    }
    public float endTime
    {
        get {
            // Returns 0 when there is no keep time, meaning the plug has no timed end.
            if (m_KeepTime != 0)
            {
                return m_BeginTime + m_KeepTime ;
            }

            return 0;
        }
    }

    public FlyerMoment triggerMoment
    {
        get { return m_TriggerMoment; }
    }

    public PlugState state
    {
        get { return m_State; }
        set { m_State = value; }
    }
	//播放该插件的角色
	protected Character owner
	{
		get{
            return m_OwnerSkill.owner;
		}
	}
	
	public bool isActive()
	{
		return m_State == PlugState.SPS_Active;
	}

    public virtual bool onlySelfControl
    {
        get { return false; }
    }
}
