/*
 * AI state that performs one skill and then hands control to the next state. refreshAttribute
 * picks the direction calculator's class name and looks up the skill id in the local type_skill
 * table. begin issues the command, falls through to the next state if it fails, turns the
 * character, and hooks the motion's end. For non-player characters this client controls, begin
 * also reports the skill to the server. update keeps turning and moving during the motion, the
 * motion end advances the state, and end removes the hook.
 */
using System.Xml;
using UnityEngine;
using PBMessage;
using System.Text;
using FallenTitan;

class AiSkill : AiStateBase
{
    private enum UseDir
    {
        UD_ToTarget     = 0,        //对目标
        UD_BackTarget   = 1,        //和目标相反方向
        UD_ToNearly     = 2,        //对当前最近的对象
        UD_BackNearly   = 3,        //对当前最近的敌对对象
        UD_ToNearlyTeamate  = 4     //对当前附近的队友
    };
    RoleMotionType              m_CommandMotion         = RoleMotionType.RMT_None;
    AiSkillDirCalculater        m_DirCalculater         = null;
    string                      m_DirClassName          = "AiSkillToTarget";

    int m_SkillId = 0;

    public AiSkill( AiStateType type ) : base(type)
    { }
    /// <summary>
    /// Returns -1 when a player lacks the skill or targets an obstacle, or when a pet lacks it. A
    /// player other than the local one returns its remaining cooldown for this skill, and other
    /// cases use the base state's cd.
    /// </summary>
    public override float cd
    {
        get
        {
            if (m_SkillId != 0 && m_Owner.type == CharacterType.CT_Player)
            {
                if (!m_Owner.hasSkill(m_SkillId))
                {
                    return -1;
                }
                if (m_Owner.ai.target != null && m_Owner.ai.target.type == CharacterType.CT_Obstacles)
                {
                    return -1;
                }
                if (m_Owner == FTPlayerLocal.Instance())
                {
                    FTPlayerLocal.Instance().getLeftCd(m_SkillId);
                }
                else
                {
                    return m_Owner.getSkillCdById(m_SkillId);
                }
            }         
            else if (m_SkillId != 0 && m_Owner.type == CharacterType.CT_Pet)
            {
                if (!m_Owner.hasSkill(m_SkillId))
                {
                    return -1;
                }
                return base.cd;
            }           
            return base.cd;
		}
		set { 		base.cd = value;	}
    }
    
    /// <summary>
    /// The direction class name is chosen in this order: the dir attribute of tempData, then the
    /// default attributes, then AiSkillToTarget.
    /// </summary>
    public override void refreshAttribute( XmlElement tempData )
    {
		base.refreshAttribute(tempData);
        
        //方向
        m_DirClassName = "AiSkillToTarget";
        if (tempData != null)
        {
            if (tempData.HasAttribute("dir"))
            {
                m_DirClassName = tempData.GetAttribute("dir");
            }
			else if (m_DefualtAttri != null && m_DefualtAttri.HasAttribute("dir"))
			{
                m_DirClassName = m_DefualtAttri.GetAttribute("dir");
            }
        }
		else if (m_DefualtAttri != null && m_DefualtAttri.HasAttribute("dir"))
		{
			m_DirClassName = m_DefualtAttri.GetAttribute("dir");
        }

        //技能id
        if (m_Owner.type == CharacterType.CT_Player)
        {
            Player py = m_Owner as Player;

            StringBuilder skillSql = new StringBuilder();
            // The state type is cast to CharacterCommand, and its name must equal the skillaction
            // stored in type_skill. Players are matched by profession and pets by typeId.
            skillSql.AppendFormat("select id from type_skill where skillaction='{0}' and profession={1}", ((CharacterCommand)getType()).ToString(), (int)py.profession);
            localItem skillItem = null;
            m_SkillId = Helper.readLocalTableToInt(skillSql.ToString(), ref skillItem, "id");
        }

        if (m_Owner.type == CharacterType.CT_Pet)
        {
            Pet pet = m_Owner as Pet;

            StringBuilder skillSql = new StringBuilder();
            skillSql.AppendFormat("select id from type_skill where skillaction='{0}' and profession={1}", ((CharacterCommand)getType()).ToString(), pet.typeId);
            localItem skillItem = null;
            m_SkillId = Helper.readLocalTableToInt(skillSql.ToString(), ref skillItem, "id");
        }
    }
    public override void begin()
    {
        // A player that lacks the skill skips straight to the next state.
        if (m_SkillId != 0 && m_Owner.type == CharacterType.CT_Player && !m_Owner.hasSkill(m_SkillId))
        {
            m_Owner.ai.gotoNextState();
            return;
        }


        CharacterCommand command = (CharacterCommand)getType();
        RoleMotion curMotion = m_Owner.getAnim().currentMotion();
        // The local player starts the skill through FTPlayerLocal. Other characters predict the
        // next motion from the current one and then execute the command, and both results must be
        // non-None to continue.
        if (m_Owner == FTPlayerLocal.Instance())
        {
            m_CommandMotion = FTPlayerLocal.Instance().useSkill(m_SkillId, command);
            if (m_CommandMotion == RoleMotionType.RMT_None)
            {
                m_Owner.ai.gotoNextState();
                return;
            }
        }
        else
        {
            bool ret = false;
            m_CommandMotion = curMotion.commandToNextMotion(command, out ret);
            RoleMotionType motion = m_Owner.exeCommand(command);
            if (m_CommandMotion == RoleMotionType.RMT_None || motion == RoleMotionType.RMT_None)
            {
                m_Owner.ai.gotoNextState();
                return;
            }
        }
        
        // The calculator is created from its class name. A zero direction leaves the facing
        // unchanged.
        m_DirCalculater = Helper.createObjectByString(m_DirClassName) as AiSkillDirCalculater;
        if (m_DirCalculater != null)
        {
            m_DirCalculater.init(m_Owner);
            Vector3 dir = m_DirCalculater.getDir(m_Owner.ai.target);
            if( dir != Vector3.zero )
            {
                m_Owner.dir = dir;
            }
        }

        // m_CommandMotion is kept because end must remove the hook on this same motion.
        m_Owner.getAnim().addAnimEvent(m_CommandMotion, -1, onMotionEnd);
        
        if (m_Owner.type != CharacterType.CT_Player && m_Owner.controling && m_SkillId != 0 && BattleBase.singleton() != null)
        {
            GM_UseSkill proto = new GM_UseSkill();
            proto.skillid = m_SkillId;
            proto.fbid = (uint)BattleBase.singleton().fbId;
            proto.timet = FTServerTimer.Instance().nowServer;
            proto.roleid = m_Owner.battleId;
            FTClientManager.GetManager().SendProtoBuf<GM_UseSkill>(GameMessage.GM_BATTLE_USE_SKILL, proto);
        }
        base.begin();
    }
    public override void update()
    {
        base.update();

        if( m_Owner.ai.target == null )
        {
            return;
        }

        RoleMotion motion = m_Owner.getAnim().currentMotion();

        // Facing is updated only while the current motion allows turning.
        if( motion.turnAbel() && m_DirCalculater != null )
        {
            Vector3 dir = m_DirCalculater.getDir(m_Owner.ai.target);
            if (dir != Vector3.zero)
            {
                m_Owner.setDirection(dir);
            }
        }
        
        //如果这个对象攻击过程中可以移动
        if (motion.moveType == RoleMotion.MoveType.MT_MoveAlways || motion.moveType == RoleMotion.MoveType.MT_MoveByCommand)
        {
            //防止角色重合
            if ((m_Owner.pos - m_Owner.ai.target.pos).magnitude > m_Owner.radius + m_Owner.ai.target.radius + 0.1f)
            {
                m_Owner.move();
            }
        }
    }
    public void onMotionEnd(RoleMotionType motion, float time)
    {
        m_Owner.ai.gotoNextState();
    }

    public override void end()
    {
        m_Owner.getAnim().removeAnimEvent(m_CommandMotion, -1, onMotionEnd);
        base.end();
    }
}
