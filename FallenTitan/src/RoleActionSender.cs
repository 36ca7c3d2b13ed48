/*
 * Reports the local character's motions and hits to the server. The constructor hooks start (time
 * 0) and end (time -1) animation events for a fixed list of movement and reaction motions and for
 * the attack and skill ranges. Each event sends a GM_NetRoleAction packet with the server-space
 * position, normalized direction, server time and motion. The packet goes to the normal channel
 * outside battle, and to the battle channel with the dungeon id inside battle. Direction changes
 * are sent at most once per DIR_GAP, and update flushes a change that was held back.
 * unsendNextMotion mutes one start/end pair of a motion, and getDamage reports damage this client
 * caused.
 */
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;
using PBMessage;
using UnityEngine;

public class RoleActionSender
{
    /// <summary>
    /// Set when a motion outside the non-moving list starts. Cleared only when one of the listed
    /// non-moving motions ends, and not when a moving motion ends.
    /// </summary>
    public bool bMoveing = false;
    public RoleActionSender(Character character)
    {
        m_Owner = character;
        m_Enable = false;
        AnimControler anim = m_Owner.getAnim();
        m_UnsendMotion = new List<RoleMotionType>();
        RoleMotionType[] cmd_motion = { RoleMotionType.RMT_Walk,
                                 RoleMotionType.RMT_Run,
                                 RoleMotionType.RMT_BeAttack,
                                 RoleMotionType.RMT_BeatBack,
                                 RoleMotionType.RMT_BlowFly,
                                 RoleMotionType.RMT_Idle,
                                 RoleMotionType.RMT_Dance1,
                                 RoleMotionType.RMT_Win,
                                 RoleMotionType.RMT_Mining
        };
        foreach (RoleMotionType type in cmd_motion)
        {
            // These motions are hooked for every equip motion type (MGT_All). The attack and skill
            // hooks below use the default of addAnimEvent.
            anim.addAnimEvent(type, 0, commandMotionStart, EquipMotionType.MGT_All);
            anim.addAnimEvent(type, -1, commandMotionEnd, EquipMotionType.MGT_All);
        }


        // Both loops step through the enum values, registering every value from the first member
        // up to but not including the End marker.
        for (RoleMotionType type = RoleMotionType.RMT_Attack1; type != RoleMotionType.RMT_AttackEnd; ++type)
        {
            anim.addAnimEvent(type, 0, commandMotionStart);
            anim.addAnimEvent(type, -1, commandMotionEnd);
        }
        for (RoleMotionType type = RoleMotionType.RMT_Skill_1; type != RoleMotionType.RMT_SkillEnd; ++type)
        {
            anim.addAnimEvent(type, 0, commandMotionStart);
            anim.addAnimEvent(type, -1, commandMotionEnd);
        }
    }
    
    /// <summary>
    /// Sends RMT_None, so sendAction puts the owner's current motion in the packet.
    /// </summary>
    public void commandMoveEvent(RoleMotionType motion, bool isStart)
    {
        if (!m_Enable)
        {
            return;
        }
        if (m_UnsendMotion.Contains(motion))
        {
            return;
        }
        if (isStart)
        {
            sendAction(NetMotionState.NMS_CommandMoveStart, RoleMotionType.RMT_None);
        }
        else
        {
            sendAction(NetMotionState.NMS_CommandMoveEnd, RoleMotionType.RMT_None);
        }
    }
    
    public void directionChange()
    {
        if (!m_Enable)
        {
            return;
        }
        // If enough time has passed, the change is sent right away; otherwise it is held back. For
        // example, with the last send at 10.0 and a change at 10.2, the change is held and update
        // sends it at 10.5 or later. While a change is held, more calls do nothing, because the
        // send reads the direction at send time.
        if (!m_DirNeedSend)
        {
            float gap = (Time.time-m_LastDirSendTime);
            if (gap >= DIR_GAP)
            {
                sendAction(NetMotionState.NMS_DirctionChange, RoleMotionType.RMT_None);
                m_LastDirSendTime = Time.time;
            }
            else
            {
                m_DirNeedSend = true;
            }
        }
    }
    
    public void update()
    {
        if (!m_Enable)
        {
            return;
        }
        if (m_DirNeedSend)
        {
            float gap = (Time.time - m_LastDirSendTime);
            if (gap >= DIR_GAP)
            {
                sendAction(NetMotionState.NMS_DirctionChange, RoleMotionType.RMT_None);
                m_LastDirSendTime = Time.time;
                m_DirNeedSend = false;
            }
        }
    }
    
    public void commandMotionStart(RoleMotionType motion, float time)
    {
        if (!m_Enable)
        {
            return;
        }
        // A muted motion is skipped here without being removed; commandMotionEnd removes it, so
        // the mute covers exactly one start/end pair.
        if ( m_UnsendMotion.Contains(motion) )
        {
            return;
        }
        if (motion != RoleMotionType.RMT_None && motion !=  RoleMotionType.RMT_MoveEnd && motion != RoleMotionType.RMT_Idle
            && motion != RoleMotionType.RMT_Die && motion != RoleMotionType.RMT_Dance1 && motion != RoleMotionType.RMT_Relive
            && motion != RoleMotionType.RMT_Mining && motion != RoleMotionType.RMT_Win)
        {
            bMoveing = true;
        }

        sendAction(NetMotionState.NMS_MotionStart, motion);
    }
    
    public void commandMotionEnd(RoleMotionType motion, float time)
    {
        if (!m_Enable)
        {
            return;
        }
        if (m_UnsendMotion.Contains(motion))
        {
            m_UnsendMotion.Remove(motion);
            return;
        }
        if (motion == RoleMotionType.RMT_None || motion == RoleMotionType.RMT_MoveEnd || motion == RoleMotionType.RMT_Idle
            || motion == RoleMotionType.RMT_Die || motion == RoleMotionType.RMT_Dance1
            || motion == RoleMotionType.RMT_Relive || motion == RoleMotionType.RMT_Mining || motion == RoleMotionType.RMT_Win
            )
        {
            bMoveing = false;
        }
        sendAction(NetMotionState.NMS_MotionEnd, motion);
    }
    
    public void setEnable(bool b)
    {
        m_Enable = b;
    }
    
    public bool enable
    {
        get
        {
            return m_Enable;
        }
    }
    
    
    void sendAction(NetMotionState state, RoleMotionType motion)
    {

        // Nothing is sent while isRoleSee is true.
        if (FTSceneManager.GetManager().isRoleSee())
        {
            return;
        }

        Vector2 pos2d = FTCharacterManager.GetManager().PosWorldToServer(m_Owner.pos);
        Vector3 normal_dir = m_Owner.dir.normalized;

        m_ActionPack.id = m_Owner.battleId;
        m_ActionPack.motionState = (int)state;
        m_ActionPack.posX = pos2d.x;
        m_ActionPack.posY = pos2d.y;
        m_ActionPack.vecX = normal_dir.x;
        m_ActionPack.vecY = normal_dir.z;
        m_ActionPack.time = FTServerTimer.Instance().nowServer;
        // RMT_None means the caller did not name a motion, so the one playing now is reported.
        if (motion == RoleMotionType.RMT_None)
        {
            m_ActionPack.motionType = (int)m_Owner.currentMotion();
        }
        else
        {
            m_ActionPack.motionType = (int)motion;
        }
        m_ActionPack.type = (int)m_Owner.type;
        // 非战斗也要发送，用于客户端的技能事件等
        FTSceneMain main_scene = FTSceneManager.GetManager().getMainScene();
        // The same packet object is reused for each send. Inside a battle with no BattleBase,
        // nothing is sent, and nothing is sent at all when there is no main scene.
        if (main_scene != null)
        {            
            m_ActionPack.sceneID = main_scene.id;
            if (!main_scene.isBattle())
            {
                FTClientManager.GetManager().SendProtoBuf<GM_NetRoleAction>(GameMessage.GM_ROLE_ACTION, m_ActionPack);
            }
            else
            {
                if (BattleBase.singleton() == null)
                {
                    return;
                }
                m_ActionPack.fbid = (uint)BattleBase.singleton().fbId;
                FTClientManager.GetManager().SendProtoBuf<GM_NetRoleAction>(GameMessage.GM_INFORM_PLAYER_ACTION, m_ActionPack);
            }
        }
    }
    
    /// <summary>
    /// Only hits from a locally controlled attacker, or from no attacker, are reported. Without a
    /// battle the dungeon id is 0, and without an attacker its type and id are 0.
    /// </summary>
    public void getDamage(Character hiter, int damage, postAttack attachInfo, RoleMotionType hitMotion)
    {      
        // 只有自己的攻击才发给服务器
        if (hiter != null && !hiter.controling)
        {
            return;
        }
        if (FTSceneManager.GetManager().isRoleSee())
        {
            return;
        }

        // The damage list is cleared each call and one reused info entry is added, so each message
        // carries a single hit.
        m_DamagePack.damageInfo.Clear();
        if (BattleBase.singleton() != null)
        {
            m_DamagePack.fbid = (uint)BattleBase.singleton().fbId;
        }
        else
        {
            m_DamagePack.fbid = 0;
        }
        if (hiter != null)
        {
            m_DamagePack.attackerType = (int)hiter.type;
            m_DamagePack.attackerId = hiter.battleId;
        }
        else
        {
            m_DamagePack.attackerType = 0;
            m_DamagePack.attackerId = 0;
        }
        m_DamagePack.damagerType = (int)m_Owner.type;
        m_DamagePack.damagerId = m_Owner.battleId;
        

        m_DamageInfo.damage = damage;
        m_DamageInfo.damageMotion = (int)hitMotion;
        m_DamageInfo.vecX = m_Owner.dir.x;
        m_DamageInfo.vecZ = m_Owner.dir.z;
        m_DamageInfo.isDodge = attachInfo.postDodge;
        m_DamageInfo.isBlock = attachInfo.postBlock;
        m_DamageInfo.isCritical = attachInfo.postCritical;
        m_DamageInfo.isphyattack = attachInfo.postPhysic;
        // The hit counts as super-armored when the target has the BS_Steel body state.
        m_DamageInfo.isSuperBody = m_Owner.hasBodyState(BodyState.BS_Steel);
        m_DamageInfo.skillID = attachInfo.skillId;
        m_DamagePack.damageInfo.Add(m_DamageInfo);

        int key = 0x1EE97CB5;
        // ti is the whole seconds of Time.time plus a fixed offset, and it is sent as nowtime.
        // realhurt is the damage XORed with the fixed key plus ti.
        int ti = (int)Time.time + 47319568;
        int encryptkey = key + ti;
        int enc = (m_DamageInfo.damage) ^ encryptkey;
        m_DamageInfo.nowtime = ti;
        m_DamageInfo.realhurt = enc;
        FTClientManager.GetManager().SendProtoBuf<GM_Damage>(GameMessage.GM_ATTACK, m_DamagePack);
    }
    
    /// <summary>
    /// Mutes the next start and end packets of the given motion. It does nothing while disabled or
    /// for RMT_None, and adding a motion that is already muted changes nothing.
    /// </summary>
    public void unsendNextMotion(RoleMotionType motion)
    {
        if (!m_Enable)
        {
            return;
        }
        if (motion == RoleMotionType.RMT_None)
        {
            return;
        }
        if (!m_UnsendMotion.Contains(motion))
        {
            m_UnsendMotion.Add(motion);
        }
    }
    bool m_Enable;
    List<RoleMotionType> m_UnsendMotion; 
    /// <summary>
    /// The minimum time, in seconds of Time.time, between two direction-change packets.
    /// </summary>
    const float DIR_GAP = 0.5f;
    float m_LastDirSendTime;
    bool m_DirNeedSend;
    Character m_Owner; 
    GM_NetRoleAction m_ActionPack = new GM_NetRoleAction();

    GM_Damage m_DamagePack = new GM_Damage();

    GM_DamageInfo m_DamageInfo = new GM_DamageInfo();

}
