/*
 * Tracks skill cooldowns for the local player and gates skill use on them. Each used skill gets a
 * CdInfo with its cooldown length and the Unity time it was last used, and remaining time is
 * worked out from those against UnityEngine.Time.time on every query. useSkill checks the
 * cooldown, runs the command through the local player, restarts the cooldown only when that
 * succeeds, and then tells the server the skill was used. resetSkillCd restarts a cooldown without
 * running a command or sending anything.
 */
using System;
using System.Collections.Generic;

using PBMessage;
using FallenTitan;
using ZalveFen;
/*
 * 技能冷却管理类
 */
class SkillCooling
{
    class CdInfo
    {
        /// <summary>
        /// Cooldown length, in the same seconds as Time.time, read from the local player's skill
        /// data when the skill was last used or reset.
        /// </summary>
        public float cd;
        /// <summary>
        /// Time.time at the moment the skill was last used or reset.
        /// </summary>
        public float exeTime;

        public bool cdEnd
        {
            get
            {
                // Ends exactly at cd + exeTime: with cd 5 and exeTime 10, the cooldown counts as
                // over from time 15 on.
                if (cd + exeTime <= UnityEngine.Time.time)
                {
                    return true;
                }
                return false;
            }
        }

        //剩余CD,下界是0
        public float leftCd
        {
            get
            {
                // With cd 5, exeTime 10 and time now 12, this gives 3; after time 15 it would go
                // negative, so it is clamped to 0.
                float ret = cd + exeTime - UnityEngine.Time.time;
                if (ret < 0)
                {
                    ret = 0;
                }
                return ret;
            }
        }
    }

    //////////////////////////////////////
    //成员变量

    //记录玩家们释放技能的cd
    Dictionary<int, CdInfo> m_Cooling = new Dictionary<int, CdInfo>();


    //////////////////////////////////////
    //成员函数
    //构造函数
    public SkillCooling()
    {
        registerServerMessage();
    }

    //注册服务器消息
    private void registerServerMessage()
    {

    }

    //释放技能返回
    private void useSkillReturn(FTGameClient client, GTNetPacket packet)
    {

    }

    /*
     * 查询玩家技能冷却状态
     * @param skillId 技能ID
     * @return 剩余CD
     */
    public float leftCd(int skillId)
    {
        CdInfo info = null;
        // Skills never used have no entry and report 0, the same as a finished cooldown.
        if (m_Cooling.TryGetValue(skillId, out info))
        {
            if (info.cdEnd)
            {
                return 0;
            }

            return info.leftCd;
        }

        return 0;
    }

    /*
     * 重置技能CD
     */
    public float resetSkillCd(int skillId)
    {
        CdInfo info = null;
        // The lookup result is not checked; a null info just sends the code to the branch that
        // creates a new entry.
        m_Cooling.TryGetValue(skillId, out info);

        float cd = FallenTitan.FTPlayerLocal.Instance().getSkillCdById(skillId);

        if (info != null)
        {
            info.cd = cd;
            info.exeTime = UnityEngine.Time.time;
        }
        else
        {
            info = new CdInfo();

            info.cd = cd;
            info.exeTime = UnityEngine.Time.time;
            m_Cooling.Add(skillId, info);
        }

        // Returns the full cooldown length just set, not the time left.
        return info.cd;
    }

    /*
     * 获得玩家技能冷却时间
     */ 
    public float getLastSkillCd(int skillId)
    {
        CdInfo info = null;
        if (m_Cooling.TryGetValue(skillId, out info))
        {
            return info.cd;
        }

        // -1 marks a skill that has never been used or reset, which sets it apart from a real
        // cooldown of 0.
        return -1;
    }
    
    /*
     * 释放技能操作
     * @param skillId 技能ID
     */
    public RoleMotionType useSkill(int skillId, CharacterCommand command)
    {
        //cd中,不能释放
        CdInfo info = null;
        // While cooling down the command is not run at all and RMT_None is returned, so the caller
        // gets no motion.
        if (m_Cooling.TryGetValue(skillId, out info) && !info.cdEnd)
        {
            return RoleMotionType.RMT_None;
        }

        //新建,重置冷却时间
        bool result = false;
        // The command runs before any cooldown bookkeeping; if it reports failure its motion is
        // returned unchanged and neither the cooldown nor the server message happens.
        RoleMotionType motion = FTPlayerLocal.Instance().exeCommand(command, out result);
        if (!result)
        {
            return motion;
        }

        float cd = FallenTitan.FTPlayerLocal.Instance().getSkillCdById(skillId);

        if (info != null)
        {
            info.cd = cd;
            info.exeTime = UnityEngine.Time.time;
        }
        else
        {
            info = new CdInfo();

            info.cd = cd;
            info.exeTime = UnityEngine.Time.time;
            m_Cooling.Add(skillId, info);
        }

        //发送释放技能消息
        PBMessage.GM_UseSkill msg = new GM_UseSkill();
        msg.skillid = skillId;
        // The battle id goes in only when a battle exists; outside battle 0 is sent.
        if (BattleBase.singleton() != null)
        {
            msg.fbid = (UInt32)BattleBase.singleton().fbId;
        }
        else
        {
            msg.fbid = 0;
        }
        // The use time comes from the server clock, not from the local Unity time that drives the
        // cooldown.
        msg.timet = FallenTitan.FTServerTimer.Instance().nowServer;
        msg.roleid = FallenTitan.FTPlayerLocal.Instance().battleId;

        FallenTitan.FTClientManager.GetManager().SendProtoBuf(GameMessage.GM_BATTLE_USE_SKILL, msg);

        return motion;
    }
}
