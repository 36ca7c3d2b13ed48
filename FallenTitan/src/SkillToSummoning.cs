/*
 * On the event at index 0 of any owner skill animation, may summon a creature of type m_TypeId
 * near the owner. onBuffBegin attaches onSkillTrigger to every skill motion, and onBuffEnd
 * detaches it. onSkillTrigger checks the cooldown and the chance, kills one existing summon if the
 * cap is reached, picks a spot with getSummonPos, and then either adds the character locally or
 * asks the server to add it. getAllSummon is the per-character filter used to count live summons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 技能召唤efffect，
/// 会产生概率召唤
/// </summary>
class SkillToSummoning : BuffEffect
{
    private int m_Percent = 0;      /**< 召唤概率*/
    private float m_Cd = 0;         /**< 召唤cd时间*/
    private int m_TypeId = 0;       /**< 召唤出来的东西的类型*/
    private float m_ExistTime = 0;  /**< 召唤出来的东西的存在时间*/
    private float m_LastSummoningTime = 0;      /**< 最近一次召唤出来的时间*/
    private int m_MaxCount = 1;     /**< 当玩家会召唤出东西，则检测新增加时，场景是否有m_MaxCount数量的m_TypeId的物体存在，无则就直接召唤，否则杀掉，再召唤*/
    public SkillToSummoning() : base()
    {
    }

    public override void onBuffBegin()
    {
        base.onBuffBegin();

        // Covers every motion from RMT_Skill_1 up to but not including RMT_SkillEnd, which relies
        // on those enum values being in sequence.
        for (RoleMotionType motionType = RoleMotionType.RMT_Skill_1; motionType != RoleMotionType.RMT_SkillEnd; ++motionType)
        {
            m_Owner.getAnim().addAnimEvent(motionType, 0, this.onSkillTrigger);
        }       
    }

    public override void onBuffEnd()
    {
        for (RoleMotionType motionType = RoleMotionType.RMT_Skill_1; motionType != RoleMotionType.RMT_SkillEnd; ++motionType)
        {
            m_Owner.getAnim().removeAnimEvent(motionType, 0, this.onSkillTrigger);
        }

        base.onBuffEnd();
    }

    /// <summary>
    /// 解析数据
    /// </summary>   
    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);

        m_Percent = tableData.getByColumnName("trigger_chance", 0);
        m_Cd = tableData.getByColumnName("cd", 0);
        m_TypeId = Convert.ToInt32(tableData.getByColumnName("propertyid", "0"));
        m_MaxCount = tableData.getByColumnName("max_repeat_times", 0);
        m_ExistTime = tableData.getByColumnName("keep_time", 0);
    }

    private void getAllSummon(Character ch, object data)
    {
        // data is the list passed in by onSkillTrigger; matching summons are appended to it.
        List<Summoning> finalData = data as List<Summoning>;

        if (ch.type != CharacterType.CT_Summoning)
        {
            return;
        }

        Summoning summon = ch as Summoning;
        
        if (summon.summoner != m_Owner)
        {
            return;
        }

        if (summon.typeId != m_TypeId)
        {
            return;
        }

        // Dying summons are not counted toward the cap.
        if (summon.hasBodyState(BodyState.BS_Die))
        {
            return;
        }

        finalData.Add(summon);
    }


    /// <summary>
    /// 当技能触发时
    /// </summary>   
    private void onSkillTrigger(RoleMotionType motion, float time)
    {
        if (0 == m_BuffId)
        {
            return;
        }

        // A zero timestamp means nothing has been summoned yet, so the first trigger skips the
        // cooldown. With cd 5, a trigger 3 seconds after the last summon is ignored.
        if (m_LastSummoningTime != 0 &&
            Time.time - m_LastSummoningTime < m_Cd)
        {
            return;
        }

        // The roll is in 0..9999 against m_Percent in ten-thousandths; a roll above it aborts.
        int value = UnityEngine.Random.Range(0, 10000);

        if (value > m_Percent)
        {
            return;
        }

        //! 触发添加召唤物      
        if (m_MaxCount != 0)
        {
            // A cap of 0 skips this counting entirely and allows any number of summons.
            List<Summoning> getSUmmons = new List<Summoning>();

            FallenTitan.FTCharacterManager.GetManager().foreachCharacter(getAllSummon, getSUmmons);

            if (getSUmmons.Count >= m_MaxCount)
            {
                Summoning oldestSummon = null;
                
                //!找到最老的召唤物, 并杀掉
                foreach (Summoning summon in getSUmmons)
                {

                    if (oldestSummon == null)
                    {
                        oldestSummon = summon;
                        continue;
                    }

                    // The largest existTime wins, and ties go to the later entry. With a cap of 2
                    // and summons at 3 and 7, the one at 7 dies.
                    if (summon.existTime >= oldestSummon.existTime)
                    {                        
                        oldestSummon = summon;
                    }
                }

                if (oldestSummon != null)
                {
                    // Exactly one summon is killed per trigger.
                    oldestSummon.gotoDie(true);
                }
            } //! if (getSUmmons.Count >= m_MaxCount)
        } //! if(0 != m_MaxCount)

        PBMessage.GM_RoleEntryInfo data = new PBMessage.GM_RoleEntryInfo();
        data.id = 0;
        
	    PBMessage.GM_BattleRoleInfo fullInfo = null;

		data.moveSpeed = 10000;

	    Vector3 summonPos = getSummonPos();

	    Vector2 newPos = FallenTitan.FTCharacterManager.GetManager().PosWorldToServer(summonPos);

	    data.posX = newPos.x;
        data.posy = newPos.y;
	    data.sceneID = FTSceneManager.GetManager().getMainScene().id;
        data.standPoint = m_Owner.standPoint;
	    data.type = (int)CharacterType.CT_Summoning;
	    data.typeId = m_TypeId;
        data.summonerType = (int)m_Owner.type;
	    data.summonerId = m_Owner.id;
        data.name = string.Empty;
        data.id = 0;
        // The keep time is truncated to whole units, so 4.7 becomes 4.
        data.existsTime = (int)m_ExistTime;

        // In a local battle the monster details are loaded and a coroutine adds the character.
        // Otherwise the request goes to the server as a new-character message.
        if (BattleBase.localBattle())
        {
            Character.getLocalMonsterDetails(m_TypeId, out fullInfo);
            if(fullInfo != null)
            {
                data.name = fullInfo.name;

                // The loaded details take the owner's side.
                fullInfo.camps = m_Owner.standPoint;
                data.fullInfo.Add(fullInfo);
            }
            FTSceneManager.GetManager().StartCoroutine(FallenTitan.FTCharacterManager.GetManager().addCharacter(data));
        }
        else
        {
            FallenTitan.FTClientManager.GetManager().SendProtoBuf<PBMessage.GM_RoleEntryInfo>(GameMessage.GM_CLIENT_NOTIFY_BATTLE_NEW_CHARACTER, data);
        }

        m_LastSummoningTime = Time.time;
    }


    /// <summary>
    /// 获取累召唤物的的位置
    /// </summary>  
    private Vector3 getSummonPos()
    {      
        bool isFound = false;
        Vector3 rtnPos = Vector3.zero;
        int count = 0;
        // Makes up to 30 attempts. Each one picks x and z offsets from the owner with magnitudes
        // between 1.2 and 5, drops y to 0 and lets ComputeCharacterPosY fill in the height.
        while (!isFound && count < 30)
        {                   
            float posOffset = 0;
            while (Math.Abs(posOffset) <= 1.2f)
            {
                posOffset = UnityEngine.Random.Range(-5f, 5f);
            }

            rtnPos = m_Owner.pos;
            rtnPos.x += posOffset;

            posOffset = 0;
            while (Math.Abs(posOffset) <= 1.2f)
            {
                posOffset = UnityEngine.Random.Range(-5f, 5f);
            }

            rtnPos.z += posOffset;

            rtnPos.y = 0;
            rtnPos = FallenTitan.FTCharacterManager.GetManager().ComputeCharacterPosY(rtnPos);

            // A height of exactly 0 counts as a failed attempt. After 30 failures the owner's own
            // position is used.
            if (rtnPos.y != 0)
            {
                isFound = true;
            }
            else
            {
                ++count;
            }
        } //! while(!isFound)

        if (count >= 30)
        {
            return m_Owner.pos;
        }
        else
        {
            return rtnPos;
        }
    }    
} //! class SkillToSummoning : BuffEffect
