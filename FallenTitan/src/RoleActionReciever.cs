/*
 * Applies network action packets to a character that is not controlled locally. Each packet moves
 * a hidden GameObject, ServerPos, to the position the server reports, pushes it forward by motion
 * speed times packet latency, and may switch the owner's motion. Each update carries ServerPos
 * forward at its current speed and pulls the owner toward it. Far gaps are closed by speeding up
 * the current motion; other gaps are closed by issuing run commands each frame. Both stop once the
 * owner is within m_PosDeviation of the target. Motions registered through unreceiveWithMotion
 * block action and damage packets until that motion's end event fires. recieveAction and update do
 * nothing until setEnable(true) is called.
 */
using FallenTitan;
using UnityEngine;
using ZalveFen;
using System.Collections;
using System.Collections.Generic;
using System;
using PBMessage;

public class RoleActionReciever
{    
    public RoleActionReciever(Character character)
    {
        m_Owner = character;
        m_Enable = false;
        m_UnenableMotion = new List<RoleMotionType>();
        m_AdjustInfo = new PosAdjustInfo();
        m_AdjustInfo.state = AdjustState.AS_None;
        m_ServerPos = new ServerPos(m_Owner);
    }
    
    public void destory()
    {
        m_ServerPos.destory();
        m_ServerPos = null;
    }
        
    /// <summary>
    /// A packet is dropped while any blocking motion is playing, while the receiver is disabled, or
    /// when it is meant for another battleId. Idle is applied only from its end-of-motion packet.
    /// </summary>
    public void recieveAction(GM_NetRoleAction pack)
    {
        if (m_UnenableMotion.Count != 0)
        {
            return;
        }
        if (!m_Enable)
        {
            return;
        }
        if (pack.id != m_Owner.battleId)
        {
            return;
        }
        RoleMotionType motion = (RoleMotionType)pack.motionType;
        NetMotionState motion_state = (NetMotionState)pack.motionState;
        if (motion == RoleMotionType.RMT_Idle && motion_state != NetMotionState.NMS_MotionEnd)
        {
            return;
        }
        AnimControler anim = m_Owner.getAnim();
        // The latency is in milliseconds of server time. A packet that seems to come from the
        // future makes the server clock adjust, and the packet is then treated as having zero
        // delay.
        long timeGap = FTServerTimer.Instance().nowServer - pack.time;
        if (timeGap <= 0)
        {
            FTServerTimer.Instance().adjustServerTime();
            timeGap = 0;
        }
        Vector3 recieve_pos = FTCharacterManager.GetManager().PosServerToWorld(new Vector2(pack.posX, pack.posY), m_Owner.pos.y);
        Vector3 recieve_dir = new Vector3(pack.vecX, 0, pack.vecY);
        recieve_dir = recieve_dir.normalized;
        m_ServerPos.setPos(recieve_pos);
        m_ServerPos.setDir(recieve_dir);
        // Moving motions from the packet start a continuous drift. For example, a speed of 5 with
        // a timeGap of 200 ms translates ServerPos by 1 unit. Transform.Translate uses local space
        // by default, so the motion speed is applied along the axes set by setDir just above.
        if ((motion_state == NetMotionState.NMS_MotionStart && anim.isMotionMoveAlways(motion))
            || motion_state == NetMotionState.NMS_CommandMoveStart)
        {
            if (motion_state == NetMotionState.NMS_MotionStart)
            {
                m_Owner.dir = recieve_dir;
                changeMotion(motion);
            }
            else if (anim.currentMotion().getType() == (int)motion)
            {
                anim.currentMotion().beginMoveByCommand();
            }
            Vector3 speed = anim.motionSpeed(motion);
            m_ServerPos.translate(speed * (timeGap*0.001f));
            m_ServerPos.speed = speed;
            
        }
        else if (motion_state == NetMotionState.NMS_MotionStart)
        {
            // Non-moving motions stop the drift. If the owner is 2.5 units or more from the
            // reported position it is snapped there; smaller gaps are left to the gradual
            // correction in update.
            m_ServerPos.speed = Vector3.zero;
            if (motion != RoleMotionType.RMT_Idle)
            {
                if (Vector3.Distance(recieve_pos, m_Owner.pos) >= 2.5f)
                {
                    m_Owner.setPos(recieve_pos);
                }
                m_Owner.dir = recieve_dir;
            }
            
            if (!changeMotion(motion))
            {
                return;
            }
        }
        else if (motion_state == NetMotionState.NMS_CommandMoveEnd)
        {
            m_ServerPos.speed = Vector3.zero;
            if (anim.currentMotion().getType() == (int)motion)
            {
                anim.currentMotion().endMoveByCommand();
            }
        }
        else if (motion_state == NetMotionState.NMS_MotionEnd)
        {
            m_ServerPos.speed = Vector3.zero;
        }
        else if (motion_state == NetMotionState.NMS_DirctionChange)
        {
        }
    }    
    
    public void update()
    {
        if (!m_Enable)
        {
            return;
        }
        // This call currently has no effect, because ServerPos.update is empty.
        m_ServerPos.update();
        if (m_ServerPos.speed != Vector3.zero)
        {
            m_ServerPos.translate(m_ServerPos.speed * Time.deltaTime);
        }
        AnimControler anim = m_Owner.getAnim();
        // AS_None means no correction is running. Any correction starts only when the owner is
        // more than m_PosDeviation away from ServerPos in the XZ plane.
        if (m_AdjustInfo.state == AdjustState.AS_None)
        {

            if (posNeedAdjust())
            {
                RoleMotionType motion = m_Owner.currentMotion();
                if (anim.isMotionMoveAlways(motion) || motion == RoleMotionType.RMT_Idle)
                {
                   
                    float dis = distanceWithTarget();
                    // Far gaps are closed by speeding up the current motion, so the gap is covered
                    // in m_MoveAdjustTime. For example, 12 units gives 12 / 0.5 = 24. The speed-up
                    // happens only if 24 is faster than the motion's current speed; otherwise the
                    // state stays AS_None and the check runs again next frame. Gaps under 10 use
                    // AS_Auto instead.
                    if (dis >= 10f)
                    {
                        float needSpeed = dis / m_MoveAdjustTime;
                        float curSpeed = anim.motionSpeed(motion).magnitude;
                        if (needSpeed > curSpeed)
                        {
                            
                            m_AdjustInfo.state = AdjustState.AS_SpeedUp;
                            m_AdjustInfo.cacheSpeed = curSpeed;
                            m_AdjustInfo.speedChangeMotion = motion;
                            anim.setMotionSpeed(motion, needSpeed);
                        }
                    }
                    else
                    {
                        m_AdjustInfo.state = AdjustState.AS_Auto;
                    }
                }
                else
                {
                    m_AdjustInfo.state = AdjustState.AS_Auto;
                }
            }
        }
        else if (m_AdjustInfo.state == AdjustState.AS_Auto)
        {
            // In AS_Auto the owner is turned toward ServerPos, with height ignored, and given a
            // run command and a move every frame.
            Vector3 vecDir = m_ServerPos.pos() - m_Owner.pos;

            m_Owner.setDirection(new Vector3(vecDir.x,0,vecDir.z));
            m_Owner.exeCommand(CharacterCommand.CC_Run);
            m_Owner.move();
        }
        else if (m_AdjustInfo.state == AdjustState.AS_SpeedUp)
        {
            Vector3 vecDir = m_ServerPos.pos() - m_Owner.pos;

            m_Owner.setDirection(new Vector3(vecDir.x, 0, vecDir.z));
        }

        // After the correction ends, any boosted motion speed is put back. The owner stops if
        // ServerPos is not drifting, and is then turned to the direction the server reported.
        if (m_AdjustInfo.state != AdjustState.AS_None && !posNeedAdjust())
        {
            if (m_AdjustInfo.state == AdjustState.AS_SpeedUp)
            {
                anim.setMotionSpeed(m_AdjustInfo.speedChangeMotion, m_AdjustInfo.cacheSpeed);
                m_AdjustInfo.cacheSpeed = 0;
                m_AdjustInfo.speedChangeMotion = RoleMotionType.RMT_None;
                if (m_ServerPos.speed == Vector3.zero)
                {
                    m_Owner.stop();
                }

            }
            else if (m_AdjustInfo.state == AdjustState.AS_Auto)
            {
                m_Owner.stop();
            }
            m_AdjustInfo.state = AdjustState.AS_None;

            m_Owner.dir = m_ServerPos.dir();
        }

    }
    
    /// <summary>
    /// Calls that do not change the state are ignored. Enabling snaps ServerPos to the owner and
    /// clears its speed, so old server data cannot pull the owner.
    /// </summary>
    public void setEnable(bool b)
    {
        if (b == m_Enable)
        {
            return;
        }
        m_Enable = b;
        if (m_Enable)
        {
            m_ServerPos.setPos(m_Owner.pos);
            m_ServerPos.setDir(m_Owner.dir);
            m_ServerPos.speed = Vector3.zero;
        }
    }
    
    public void resetPos(Vector3 p)
    {
        m_ServerPos.setPos(p);
        m_ServerPos.setDir(m_Owner.dir);
        m_ServerPos.speed = Vector3.zero;
    }
    
    /// <summary>
    /// Returns the motion that was started, or RMT_None when motions are blocked or gotoMotion
    /// refuses.
    /// </summary>
    public RoleMotionType recieveDamage(GM_DamageInfo pack)
    {
        if (m_UnenableMotion.Count != 0)
        {
            return RoleMotionType.RMT_None;
        }
        RoleMotionType motion = (RoleMotionType)pack.damageMotion;
        
        if (m_Owner.getAnim().gotoMotion(motion))
        {
            return motion;
        }
        return RoleMotionType.RMT_None;
    }
    
    /// <summary>
    /// Registers an end-of-motion callback (time -1). Action and damage packets are then ignored
    /// until that motion finishes. Returns false for RMT_None, for a motion that is already
    /// blocked, or when the event cannot be added.
    /// </summary>
    public bool unreceiveWithMotion(RoleMotionType motion)
    {
        if (motion == RoleMotionType.RMT_None)
        {
            return false;
        }
        if (m_UnenableMotion.Contains(motion))
        {
            return false;
        }
        if (!m_Owner.getAnim().addAnimEvent(motion, -1, motionEvent))
        {
            return false;
        }
        m_UnenableMotion.Add(motion);
        return true;
    }
    
    /// <summary>
    /// Only the end event (time -1) lifts the block. The callback removes itself so that later
    /// plays of the motion are not affected.
    /// </summary>
    void motionEvent(RoleMotionType motion, float time)
    {
        if (time != -1)
        {
            return;
        }
        if (m_UnenableMotion.Contains(motion))
        {
            m_Owner.getAnim().removeAnimEvent(motion, time, motionEvent);
            m_UnenableMotion.Remove(motion);
        }
    }
       
    /// <summary>
    /// A successful motion change cancels any correction in progress and restores a boosted speed.
    /// This way the new motion starts with its normal speed.
    /// </summary>
    bool changeMotion(RoleMotionType type)
    {
        AnimControler anim = m_Owner.getAnim();
        if (!anim.gotoMotion(type))
        {
            return false;
        }
        if (m_AdjustInfo.state != AdjustState.AS_None)
        {
            if (m_AdjustInfo.state == AdjustState.AS_SpeedUp)
            {
                anim.setMotionSpeed(m_AdjustInfo.speedChangeMotion, m_AdjustInfo.cacheSpeed);
                m_AdjustInfo.cacheSpeed = 0;
                m_AdjustInfo.speedChangeMotion = RoleMotionType.RMT_None;
            }
            m_AdjustInfo.state = AdjustState.AS_None;
        }
        return true;
    }
    
    bool posNeedAdjust()
    {
        float distance = distanceWithTarget();
        if (distance <= m_PosDeviation)
        {
            return false;
        }
        return true;
    }
    
    float distanceWithTarget()
    {
        Vector3 owner_pos = m_Owner.pos;
        float distance = Vector2.Distance(new Vector2(owner_pos.x, owner_pos.z), new Vector2(m_ServerPos.pos().x, m_ServerPos.pos().z));
        return distance;
    }
    class ServerPos
    {
        /// <summary>
        /// The hidden GameObject that stands for the server-side position and facing. After destory
        /// it is null, and the getters return Vector3.zero.
        /// </summary>
        public GameObject serverPoint;
        public Vector3 speed;
        public ServerPos(Character character)
        {
            speed = Vector3.zero;
            // The new GameObject has no renderer or collider. It is named with the character id
            // and starts at the character's position and facing.
            serverPoint = new GameObject();
            GameObject body = character.obj;
            serverPoint.name = "net_reciever_" + character.id;
            serverPoint.transform.position = character.pos;
            serverPoint.transform.forward = body.transform.forward;
        }

        IEnumerator setupFbx(Character character)
        {
            string assertName = "mage";
            GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
            string fbxFileName = "anim/character/" + assertName + "/" + assertName + ".fbx";
            yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, fbxFileName, true));
            serverPoint = holder.obj;

            GTSceneManager.SetLayerRecursively(serverPoint, GTSceneManager.GetLayer(character.layer));
            serverPoint.name = "net_reciever" + character.id;
            serverPoint.transform.position = character.pos;
            serverPoint.transform.forward = character.dir;
            serverPoint.animation.Play("idle_stand");
            serverPoint.animation["idle_stand"].wrapMode = WrapMode.Loop;

        }
        
        public void destory()
        {
            GameObject.Destroy(serverPoint);
            serverPoint = null;
        }
        
        public void setDir(Vector3 dir)
        {
            if (serverPoint != null)
            {
                serverPoint.transform.forward = dir;                
            }

        }
        
        public Vector3 dir()
        {
            if (serverPoint != null)
            {
                return serverPoint.transform.forward;
            }
            return Vector3.zero;
        }
           
        public void translate(Vector3 tran)
        {
            if (serverPoint != null)
            {
                serverPoint.transform.Translate(tran);
            }
        }
        
        public Vector3 pos()
        {
            if (serverPoint != null)
            {
                return serverPoint.transform.position;
            }
            return Vector3.zero;
        }
        
        public void setPos(Vector3 pos)
        {
            if (serverPoint != null)
            {                
                serverPoint.transform.position = pos;
            }
        }
        
        public void update()
        {
        }
    }
    enum AdjustState
    {
        AS_None,
        AS_SpeedUp,
        AS_Auto,

    }
    class PosAdjustInfo
    {
        public AdjustState state;
        public float cacheSpeed;
        public RoleMotionType speedChangeMotion;
    }

    /// <summary>
    /// m_PosDeviation is the XZ distance under which no correction runs. m_MoveAdjustTime is the
    /// time, in seconds, that a speed-up aims to take to close a far gap.
    /// </summary>
    Character m_Owner;
    ServerPos m_ServerPos;
    readonly float m_PosDeviation = 0.7f;
    readonly float m_MoveAdjustTime = 0.5f;
    bool m_Enable;
    
    List<RoleMotionType> m_UnenableMotion;
    PosAdjustInfo m_AdjustInfo;
    
}
