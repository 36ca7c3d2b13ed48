/*
 * Summons a character of m_TypeId near the caster when the plug begins, then ends at once. When
 * m_MaxCount is set, it first gathers the caster's living summons of that type. If the limit is
 * reached, it kills the one with the longest exist time. It then builds a GM_RoleEntryInfo for the
 * new summon. In a local battle that info is added locally; otherwise it goes to the UiRole's
 * summon coroutine or is sent to the server as a new-character message.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using FallenTitan;
using PBMessage;

public class SummonPlug : SkillPlug
{
    int m_TypeId;
    /// <summary>
    /// Passed on as existsTime.
    /// </summary>
    uint m_ExistTime = 0;
    //前后大小  左右刚好

    Vector3 m_Offset = new Vector3(0, 0, 2);
    Vector3 m_AdjustDir = new Vector3(0, 0, -1);

    /// <summary>
    /// 0 means no limit.
    /// </summary>
    uint m_MaxCount = 0;
	public SummonPlug():base()
	{
		
	}
    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
            return false;
        m_TypeId = Convert.ToInt32(xmlData.GetAttribute("typeId"));
        if (xmlData.HasAttribute("existTime"))
        {
            m_ExistTime = Convert.ToUInt32(xmlData.GetAttribute("existTime"));
        }
        if (xmlData.HasAttribute("maxCount"))
        {
            m_MaxCount = Convert.ToUInt32(xmlData.GetAttribute("maxCount"));
        }
        if (xmlData.HasAttribute("offset"))
        {
            m_Offset = Helper.stringToVector3(xmlData.GetAttribute("offset"));
        }

        if (xmlData.HasAttribute("adjustDir"))
        {
            m_AdjustDir = Helper.stringToVector3(xmlData.GetAttribute("adjustDir"));
        }

        return true;
    }

    /// <summary>
    /// Collects this owner's living summons with the same typeId into the List&lt;Summoning&gt;
    /// passed as data.
    /// </summary>
    void getAllSummon(Character ch, System.Object data)
    {
        List<Summoning> chs = data as List<Summoning>;

        if (ch.type != CharacterType.CT_Summoning)
            return;
        Summoning sch = ch as Summoning;
        //是自己召唤的
        if (sch.summoner != owner)
            return;
        if (sch.typeId != m_TypeId)
            return;
        //丢弃已经死亡的
        if (sch.hasBodyState(BodyState.BS_Die))
            return;
        
        chs.Add(sch);
    }

    public override bool onlySelfControl
    {
        get
        {
            return true;
        }
    }

    public override void begin()
    {
        base.begin();
        // base.begin has already made the plug active. Returning here skips end, so the plug stays
        // active until its keep time runs out or the skill ends.
        if (!owner.controling)
            return;

        if (m_MaxCount != 0)
        {
            List<Summoning> chs = new List<Summoning>();
            FTCharacterManager.GetManager().foreachCharacter(getAllSummon, chs);
            //判定是否已经达到最大数量
            if (chs.Count >= m_MaxCount)
            {
                Summoning selSum = null;
                foreach (Summoning sch in chs)
                {
                    if (selSum == null)
                    {
                        selSum = sch;
                        continue;
                    }
                    else
                    {
                        //找到存活时间最长的
                        if (sch.existTime >= selSum.existTime)
                        {
                            selSum = sch;
                        }
                    }
                }

                if (selSum != null)
                {
                    selSum.gotoDie(true);
                }
            }
        }


        GM_RoleEntryInfo info = new GM_RoleEntryInfo();
        GM_BattleRoleInfo battleInfo = null;
        info.id = 0;
        info.moveSpeed = 10000;
        Vector3 pos = getSummonPos();

        // Converts the world position to server coordinates.
        Vector2 temp = FTCharacterManager.GetManager().PosWorldToServer(pos);
        info.posX = temp.x;
        info.posy = temp.y;

        info.sceneID = FTSceneManager.GetManager().getMainScene().id;
        info.standPoint = owner.standPoint;
        info.type = (int)CharacterType.CT_Summoning;
        info.typeId = m_TypeId;
        info.summonerType = (int)owner.type;
        info.summonerId = owner.id;
        info.name = string.Empty;
        info.id = 0;
        info.existsTime = (int)m_ExistTime;
        if (BattleBase.localBattle())
        {
            Character.getLocalMonsterDetails(m_TypeId, out battleInfo);
            // Without details, the name stays empty and fullInfo gets nothing, but the character
            // is still added.
            if (battleInfo != null)
            {
                info.name = battleInfo.name;

                //让阵营与召唤出来一样
                battleInfo.camps = owner.standPoint;
                info.fullInfo.Add(battleInfo);
            }
            FTSceneManager.GetManager().StartCoroutine(FTCharacterManager.GetManager().addCharacter(info));
        }
        else
        {
            if (owner.type == CharacterType.CT_UiRole)
            {
                FTSceneManager.GetManager().StartCoroutine((owner as UiRole).summon(info, (owner as UiRole)));
            }
            else
            {
                FTClientManager.GetManager().SendProtoBuf(GameMessage.GM_CLIENT_NOTIFY_BATTLE_NEW_CHARACTER, info);
            }
        }
		end();
	}

    Vector3 getSummonPos()
    {
        // The offset and adjust direction are in the owner's local axes. With the defaults, the
        // first try is 2 ahead and each retry steps 1 back.
        Vector3 pos = owner.pos + owner.tran.TransformDirection(m_Offset);
        Vector3 dir = owner.tran.TransformDirection(m_AdjustDir);
        bool find = false;
        int index = 0;
        pos.y = 0;
        //非UIrole的需要失败后调整

        if (owner.type != CharacterType.CT_UiRole)
        {
            // Non-UiRole owners check up to 10 points. When ComputeCharacterPosY returns a y of 0,
            // the point moves by dir and is tried again. UiRole owners skip this step and keep y
            // at 0.
            while (!find && index < 10)
            {
                //根据该位置是否是地图一部分判定
                pos = FTCharacterManager.GetManager().ComputeCharacterPosY(pos);
                if (pos.y != 0)
                {
                    find = true;
                }
                else
                {
                    pos += dir;
                    ++index;
                }
            }
        }
        // After 10 failed tries, the owner's own position is used.
        if (index >= 10)
        {
            return owner.pos;
        }

        return pos;
    }

    protected override void end()
    {
        base.end();
    }
}
