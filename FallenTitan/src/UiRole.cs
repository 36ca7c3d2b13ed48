using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;

/// <summary>
/// The local player's look shown in a window, such as the skill window, where it plays the skills
/// the player picks, with the levels given, and calls up its summons beside itself.
/// </summary>
public class UiRole : Character
{
    private int m_Id = 0;
    private List<Character> m_Summons = new List<Character>();

    public void initMono()
    {
        base.initMono(GTSceneManager.LAYER.MYUI, CharacterType.CT_UiRole);
    }

    public override int id
    {
        get
        {
            return m_Id;
        }
    }

    protected override void parseData(GM_RoleEntryInfo data)
    {
        base.parseData(data);
        m_Id = data.id;
        m_TypeId = data.typeId;
    }

    /// <summary>
    /// It has its skills wherever it stands.
    /// </summary>
    protected override IEnumerator loadRoleBody(int tid, GameObject body, bool isBattle)
    {
        yield return FTSceneManager.GetManager().StartCoroutine(base.loadRoleBody(tid, body, true));
    }

    /// <summary>
    /// Makes a role that looks like the local player and hands it to the call back.
    /// </summary>
    public static IEnumerator getRole(FTCharacterManager.AddRoleEndDelegate callBack)
    {
        FTPlayerLocal local = FTPlayerLocal.Instance();
        GM_RoleEntryInfo data = new GM_RoleEntryInfo();
        data.id = local.GetHashCode();
        data.type = (int)CharacterType.CT_UiRole;
        data.typeId = local.typeId;
        data.name = local.roleName;
        data.standPoint = local.standPoint;
        data.moveSpeed = 10000;
        GM_BattleRoleInfo info = null;
        if (Character.getLocalPlayerDetails((int)local.profession, local.lv, out info) && info != null)
        {
            data.fullInfo.Add(info);
        }
        Holder holder = new Holder();
        yield return FTSceneManager.GetManager().StartCoroutine(Character.createCharater(holder, data, null));
        if (callBack != null)
        {
            callBack(holder.ch);
        }
    }

    /// <summary>
    /// Plays a skill command with the skill levels given.
    /// </summary>
    public RoleMotionType exeCommand(CharacterCommand command, Dictionary<int, notifyskillinfo> skills)
    {
        m_SkillData.Clear();
        foreach (KeyValuePair<int, notifyskillinfo> pair in skills)
        {
            m_SkillData.Add(pair.Key, pair.Value);
        }
        return exeCommand(command);
    }

    /// <summary>
    /// Calls up a summon beside itself, without the server.
    /// </summary>
    public IEnumerator summon(GM_RoleEntryInfo info, UiRole owner)
    {
        if (info.id == 0)
        {
            info.id = info.GetHashCode();
        }
        Holder holder = new Holder();
        yield return FTSceneManager.GetManager().StartCoroutine(Character.createCharater(holder, info, owner.tran.parent));
        if (holder.ch != null)
        {
            holder.ch.setPos(owner.pos);
            ZalveFen.GTSceneManager.SetLayerRecursively(holder.ch.obj, owner.obj.layer);
            m_Summons.Add(holder.ch);
        }
    }

    /// <summary>
    /// Back to standing still, with the summons sent away.
    /// </summary>
    public void reset()
    {
        foreach (Character ch in m_Summons)
        {
            if (ch != null)
            {
                ch.destory();
            }
        }
        m_Summons.Clear();
        toIdle();
    }
}
