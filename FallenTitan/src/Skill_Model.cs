/*
 * Handles the player's skills on the client. Skill_Model registers for seven server replies and
 * notifications on the logic client, sends the hotkey and skill-list requests at login, and routes
 * each packet to a handler. Each handler updates PlayerSkillManager or the model's hotkey list,
 * then pushes a named view update. PlayerSkillManager is a lazily created singleton. It first
 * loads the profession's skills from the local game.db: main skills keyed by id, and passives
 * grouped under their parent id. Server data is then laid over those records, so the local read
 * must come before a full list is applied. Learned skills are collected and broadcast through a
 * SkillChange event.
 */
using System;
using ZalveFen;
using FallenTitan;
using UnityEngine;
using System.Collections.Generic;


#region 技能组件模型
/// <summary>
/// Model registered under Model_Type.New_skill. It owns the static hotkey list and turns server
/// packets into PlayerSkillManager updates and view notifications.
/// </summary>
public class Skill_Model : BaseModel
{
    public Skill_Model()
        : base(Model_Type.New_skill)
    {
    }

    /// <summary>
    /// The same array is passed to both RegisterMessageHandler and UnRegisterMessageHandler. An id
    /// added here without a matching case in OnRecvMessage reaches the default branch and is
    /// dropped.
    /// </summary>
    private static int[] COMMANDS = new int[] {
    (int)GameMessage.GM_READ_SKILLINFO_RETURN,
    (int)GameMessage.GM_SKILL_UPGRADE_RETURN,
    (int)GameMessage.GM_SKILL_RESET_RETURN,
    (int)GameMessage.GM_READ_SKILL_HOTKEY_RETURN,
    (int)GameMessage.GM_UPDATE_SKILLPOINT,
    (int)GameMessage.GM_NEW_SKILL_NOTIFY,
    (int)GameMessage.GM_SKILL_DATA_CHANGE_NOTIFY
   };
    /// <summary>
    /// Static, so all instances share it. Start creates it and OnPlayerLogout sets it to null.
    /// While it is null, new-skill notifications are ignored and AddHotKey skips rebuilding.
    /// </summary>
    private static List<CSkillHotKey> m_skillHotKey;
    /// <summary>
    /// The list is created before RegisterMsg, so a handler that runs after registration finds a
    /// non-null list.
    /// </summary>
    void Start()
    {
        base.Start();
        m_skillHotKey = new List<CSkillHotKey>();
        RegisterMsg();

        // Clicking the NPG_SKILL entry on the main UI opens the skill window.
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_SKILL, OpenSkillWindow);

    }

    /// <summary>
    /// Opens the new-skill UI as a sub-window in the scene currently held by the character manager.
    /// </summary>
    public void OpenSkillWindow()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_newskill/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowNewSkill));
    }

    /// <summary>
    /// Steps run in this order. IsFirst is set so the next full list broadcasts even while the UI
    /// is open. Both stores are emptied and refilled from game.db for the current profession. Only
    /// then are the hotkey and skill-list requests sent, because UpdateAllSkillInfo gives up while
    /// either local dictionary is empty.
    /// </summary>
    public override void OnPlayerLogin()
    {
        PlayerSkillManager.GetManager().IsFirstUpdateAllSkillID = true;
        PlayerSkillManager.GetManager().ClearAllSkillStore();
        PlayerSkillManager manager = PlayerSkillManager.GetManager();
        manager.ReadPlayerMainSkill();
        manager.ReadPlayerExtraSkill();
        SendReadHotKeyMsg();
        SendSkillListMsg();
    }

    /// <summary>
    /// Message handlers are registered in Start, not in OnPlayerLogin.
    /// </summary>
    public override void OnPlayerLogout()
    {
        UnRegisterMsg();
        m_skillHotKey = null;
    }

    /// <summary>
    /// 注册消息
    /// </summary>
    private void RegisterMsg()
    {
        // When the logic client is not available, nothing is registered and nothing retries later.
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        if (null != client)
        {
            client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    /// <summary>
    /// 反注册消息
    /// </summary>
    private void UnRegisterMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        if (null != client)
        {
            client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    /// <summary>
    /// 发送 协议 获取技能列表
    /// </summary>
    private void SendSkillListMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        if (null != client)
        {
            // Request with an empty body; the answer comes back as GM_READ_SKILLINFO_RETURN.
            client.SendMessageEmpty((int)GameMessage.GM_READ_SKILLINFO);
        }
    }


    /// <summary>
    /// 获取快捷按钮技能
    /// </summary>
    private void SendReadHotKeyMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        if (null != client)
        {
            // The answer comes back as GM_READ_SKILL_HOTKEY_RETURN and replaces the whole hotkey
            // list.
            client.SendMessageEmpty((int)GameMessage.GM_READ_SKILL_HOTKEY);
        }
    }


    /// <summary>
    /// 发送技能升级
    /// </summary>
    private void SendUpgradeMsg(int skillid)
    {
        // Builds the upgrade request for one skill, with curlv set to 0. The result comes back as
        // GM_SKILL_UPGRADE_RETURN.
        PBMessage.GM_SkillUpgrade proto = new PBMessage.GM_SkillUpgrade();
        proto.skillid = skillid;
        proto.curlv = 0;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        if (null != client)
        {
            client.SendProtoBuf<PBMessage.GM_SkillUpgrade>((int)GameMessage.GM_SKILL_UPGRADE, proto);
        }
    }


    /// <summary>
    /// 发送重置技能
    /// </summary>
    private void SendSkillReset(int type)
    {
        // The reset type goes in the generic request field. The result comes back as
        // GM_SKILL_RESET_RETURN.
        PBMessage.GM_Request proto = new PBMessage.GM_Request();
        proto.request = type;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        if (null != client)
        {
            client.SendProtoBuf<PBMessage.GM_Request>((int)GameMessage.GM_SKILL_RESET, proto);
        }
    }


    /// <summary>
    /// 接收服务器发过来的消息
    /// </summary>
    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        // Only ids from COMMANDS reach this handler, because those are the only ones registered.
        GameMessage command = (GameMessage)packet.command;
        switch (command)
        {
            case GameMessage.GM_READ_SKILLINFO_RETURN:
                {
                    ProcessSkillListRecieve(packet);
                }
                break;
            case GameMessage.GM_SKILL_UPGRADE_RETURN:
                {
                    ProcessSkillUpGradeRecieve(packet);
                }
                break;
            case GameMessage.GM_SKILL_RESET_RETURN:
                {
                    ProcessSkillResetRecieve(packet);
                }
                break;
            case GameMessage.GM_READ_SKILL_HOTKEY_RETURN:
                {
                    ProcessSkillHotKeyRecieve(packet);
                }
                break;
            case GameMessage.GM_UPDATE_SKILLPOINT:
                {
                    ProcessSkillPointUpdateRecieve(packet);
                }
                break;
            case GameMessage.GM_NEW_SKILL_NOTIFY:
                {
                    ProcessUpdateNewSkillReciev(packet);
                }
                break;
            case GameMessage.GM_SKILL_DATA_CHANGE_NOTIFY:
                {
                    ProcessSkillDataChangeRecieve(packet);
                }
                break;
            default:
                break;
        }
    }

    private void ProcessSkillDataChangeRecieve(GTNetPacket packet)
    {
        // Uses the GM_Skill overload of UpdateSomeoneSkillInfo. That overload copies the fields
        // but leaves isactive, the learned-skill map and the change flag alone, so no SkillChange
        // event follows.
        PBMessage.GM_Skill data = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Skill>(packet);
        if (null != data)
        {
            PlayerSkillManager.GetManager().UpdateSomeoneSkillInfo(data);
        }
    }

    private void ProcessSkillHotKeyRecieve(GTNetPacket packet)
    {
        PBMessage.GM_HotKeyList recievedata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_HotKeyList>(packet);
        if (null != recievedata)
        {
            AddHotKey(recievedata);
        }
    }

    private void ProcessSkillListRecieve(GTNetPacket packet)
    {
        PBMessage.GM_SkillList recievedata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_SkillList>(packet);
        if (null != recievedata)
        {
            // Hands the full list to UpdateAllSkillInfo, which resets the active flags and the
            // learned map before applying it.
            PlayerSkillManager.GetManager().UpdateAllSkillInfo(recievedata.skillinfos);
        }
    }

    private void ProcessSkillUpGradeRecieve(GTNetPacket packet)
    {
        // The local record is looked up before any update, so the error branches read need_level
        // from the stored data.
        PBMessage.GM_SkillUpgradeResult recievedata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_SkillUpgradeResult>(packet);
        if (null != recievedata)
        {
            //升级成功才 做处理
            SkillInfo skillinfo = PlayerSkillManager.GetManager().GetSkillInfoByID(recievedata.skillid);
            // A result of 0 is success. The record, the learned map and any passives the upgrade
            // unlocked are updated first. Then the skill's guide step is finished and the view
            // refreshes that one skill.
            if (recievedata.result == 0)
            {
                PlayerSkillManager.GetManager().UpdateSomeoneSkillInfo(recievedata);
                FinishSkillGuide(recievedata.skillid);
                updateView("UpdateShowSomeoneSkillState", recievedata);
            }
            else if (recievedata.result == (int)SKILLRESULT.ERROR_GOLDLESS)
            {
                updateView("OpenGoldNotEnoughDialog", null);
            }
            else if (recievedata.result == (int)SKILLRESULT.ERROR_PARENT_SKILL_LOW_LEVEL)
            {
                // The prompt shows only when the skill is known locally, because need_level is
                // formatted into the localized text.
                if (skillinfo != null)
                {
                    string mess = Localization.Localize("skill result ERROR_PARENT_SKILL_LOW_LEVEL");
                    mess = string.Format(mess, skillinfo.need_level.ToString());
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, mess);
                }
            }
            else if (recievedata.result == (int)SKILLRESULT.ERROR_LVLESS && skillinfo != null && skillinfo.isunlock == 0)
            {
                // Reached only for ERROR_LVLESS on a known skill that is still locked (isunlock
                // 0). ERROR_LVLESS for an unlocked or unknown skill falls through to the generic
                // message below.
                string mess = Localization.Localize("skill level less");
                mess = string.Format(mess, skillinfo.need_level.ToString());
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, mess);
            }
            else
            {
                // The localization key is built from the enum name, for example "skill result
                // ERROR_GOLDLESS" for that value. An undefined code yields its number in the key
                // instead.
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("skill result " + (SKILLRESULT)recievedata.result));
            }
        }
    }



    private void ProcessSkillResetRecieve(GTNetPacket packet)
    {
        PBMessage.GM_SkillResetResult recievedata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_SkillResetResult>(packet);
        if (null != recievedata)
        {
            // On success only the isactive flags are reset and a fresh list is requested. Levels
            // and costs stay until that list arrives.
            if (recievedata.result == 0)
            {
                PlayerSkillManager.GetManager().ClearAllSkillInfo();
                SendSkillListMsg();
                // The result is 0 here, so the key is always "skill reset skill result 0".
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("skill reset skill result " + recievedata.result.ToString()));
                BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
                if (null != model)
                {
                    // Asks the goods-use model, if present, to refresh the consumable bag view.
                    model.notifyfunction("updateviewbag", BagType.BT_Consumable);
                }
            }
            else
            {
                // Failure codes use the same enum-name key scheme as the upgrade handler.
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("skill result " + (SKILLRESULT)recievedata.result));
            }
        }
    }

    private void ProcessSkillPointUpdateRecieve(GTNetPacket packet)
    {
        PBMessage.GMUpdateSkillPoint recievedata = FTGameClient.DeserializeProtoBuf<PBMessage.GMUpdateSkillPoint>(packet);
        if (null != recievedata)
        {
            // Server values overwrite both counters. NotifyMainSkillIconCount has an empty body,
            // so only the view update below shows the change.
            PlayerSkillManager.GetManager().GetSkillPoint = recievedata.remainsp;
            PlayerSkillManager.GetManager().GetCouldUpdateSkillCount = recievedata.canupskillcount;
            PlayerSkillManager.GetManager().NotifyMainSkillIconCount();
            updateView("UpdateLeaveSkillPoint", null);
        }
    }

    private void ProcessUpdateNewSkillReciev(GTNetPacket packet)
    {
        PBMessage.GM_NewSkillNotify newskill = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NewSkillNotify>(packet);
        // Ignored when the list is null, i.e. before Start or after logout.
        if (null != newskill && null != m_skillHotKey)
        {
            CSkillHotKey skillHotKey = new CSkillHotKey();
            skillHotKey.skillid = newskill.skillid;
            skillHotKey.postion = newskill.pos;
            skillHotKey.level = newskill.skilllevel;
            // Uses FTFunctionClass.GetSkillCommandByID, while AddHotKey uses this class's own
            // GetSkillCommandByID.
            skillHotKey.motion = FTFunctionClass.GetSkillCommandByID(newskill.skillid);
            //去掉重复
            bool reprat = false;
            // Any entry with the same id sets the flag. Example: the list holds 101 and 205 and
            // the notify brings 205, so nothing is added and the view is not updated.
            foreach (CSkillHotKey hotkey in m_skillHotKey)
            {
                if (hotkey.skillid == skillHotKey.skillid)
                {
                    reprat = true;
                }
            }
            if (!reprat)
            {
                m_skillHotKey.Add(skillHotKey);
                updateView("ReceiveHotKeyList", m_skillHotKey);
            }
        }
    }

    private void AddHotKey(PBMessage.GM_HotKeyList hotkey)
    {
        if (null != m_skillHotKey && null != hotkey)
        {
            // The list is rebuilt in server order. Level is fixed at 1 here, while the new-skill
            // notification stores the server's level.
            m_skillHotKey.Clear();
            for (int i = 0; i < hotkey.hotskill.Count; i++)
            {
                PBMessage.GM_HotKey temp = hotkey.hotskill[i];
                CSkillHotKey newhotkey = new CSkillHotKey();
                newhotkey.postion = temp.postion;
                newhotkey.skillid = temp.skillid;
                newhotkey.level = 1;
                newhotkey.motion = GetSkillCommandByID(temp.skillid);
                m_skillHotKey.Add(newhotkey);
            }
        }
        // Runs even when the list or the payload is null, passing whatever m_skillHotKey holds.
        updateView("ReceiveHotKeyList", m_skillHotKey);
    }

    /// <summary>
    /// Reads the skillaction column of the matching type_skill row and parses it into
    /// CharacterCommand. The text must match a member name exactly, since the two-argument
    /// Enum.Parse is case-sensitive; a numeric string also parses to that value. Returns CC_None
    /// when no row is read or parsing throws; the parse error is logged.
    /// </summary>
    public CharacterCommand GetSkillCommandByID(int skill_id)
    {
        localItem result = null;
        string sql = "SELECT skillaction FROM type_skill where id = " + skill_id;
        try
        {
            FTFunctionClass.ReadLocalTable(sql, ref result, string.Empty);
            if (result != null && result.read())
            {
                string commondname = result.getByColumnName("skillaction", string.Empty);
                try
                {
                    CharacterCommand cc = (CharacterCommand)Enum.Parse(typeof(CharacterCommand), commondname);
                    if (result != null)
                    {
                        result.close();
                    }
                    return cc;
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    return CharacterCommand.CC_None;
                }
            }

            return CharacterCommand.CC_None;
        }
        catch (System.TypeInitializationException e)
        {
            Helper.LogError(e);
            return CharacterCommand.CC_None;
        }
    }

    /// <summary>
    /// Acts only when the skill has a guide entry. The entry is marked finished, the hall guide for
    /// the skill system is hidden, and the skill's slot is flagged in Newskillpos.
    /// </summary>
    private void FinishSkillGuide(int skillid)
    {
        NewGuidelines result;
        Dictionary<int, NewGuidelines> allguide = PlayerSkillManager.GetManager().AllGuide;
        if (allguide!=null)
        {
            //保存新功能已经体验的状态
            bool reault = allguide.TryGetValue(skillid, out result);
            if (reault)
            {
                NewGuidanceManage.GetInterface().nofityFinishGuide(result);
                //新手引导完成 开始ui引导
                ClientEvent.singleton().sendEvent(EventId.HiddenHalleGuide, new UnlockSystemType((int)SYSTEM_UNLOCK_LIST.NPG_SKILL));
                //回调进度
                PlayerSkillManager.GetManager().SetSkillposByID(skillid);
            }
        }
    }


    /// <summary>
    /// Pushes the current hotkey list to the view again, if it exists.
    /// </summary>
    private void SendSkillHotKey()
    {
        if (null != m_skillHotKey)
        {
            updateView("ReceiveHotKeyList", m_skillHotKey);
        }
    }


}
#endregion

#region 技能数据结构
/// <summary>
/// Holds one skill. Name, description, need_level, spend_point and skillpos come from game.db.
/// canup, curent_level, needcost, skilltype and isunlock come from the server. isactive is derived
/// from them in PlayerSkillManager.
/// </summary>
public class SkillInfo
{
    public int skillid;
    public int spend_point;
    public int need_level;
    public bool isactive;
    public string skilldescrib;
    public string skillname;
    /// <summary>
    /// Main skills get -3 when the column is missing. Passives never read it, so they keep 0.
    /// IsNeedTips treats a negative value as a level cap of 1, and SetSkillposByID uses 0 to 3 as
    /// slot indexes.
    /// </summary>
    public int skillpos;
    public int curent_level;
    public int canup;//是升级
    public int needcost;
    public int skilltype;
    /// <summary>
    /// The code compares against 1 for unlocked and 0 for locked.
    /// </summary>
    public int isunlock;

    public SkillInfo()
    {
    }
}
#endregion

#region 技能数据管理器
/// <summary>
/// State shared by Skill_Model and the UI. It holds the local skill tables overlaid with server
/// data, the learned-skill map, and the flags that decide when the SkillChange event is sent.
/// </summary>
public class PlayerSkillManager
{
    public delegate void NoticeSkillPointChange();

    /// <summary>
    /// Main skills are keyed by skill id; they are loaded from rows with skilltype 0.
    /// </summary>
    private Dictionary<int, SkillInfo> m_mainskill;
    /// <summary>
    /// The outer key is the parentid column of a skilltype 1 row. Rows with parentid -1 are never
    /// stored.
    /// </summary>
    private Dictionary<int, Dictionary<int, SkillInfo>> m_extraskill;//第一个INT ＝ 技能ID，第二个INT ＝技能下面所有的技能ID
    private int m_skillpoint;
    private int m_couldUpcount;
    /// <summary>
    /// Skills that are unlocked and above level 0, with their level. The dictionary itself is
    /// passed in the SkillChange event.
    /// </summary>
    private Dictionary<int, notifyskillinfo> m_AllSkillID;
    /// <summary>
    /// Set after each list or upgrade update. NotifyAllIsLearnSkillID sends only while it is true
    /// and then clears it, so changes held back while the UI is open can be sent once later.
    /// </summary>
    private bool Ischange;
    private NoticeSkillPointChange m_skillpointnotice;
    public Dictionary<int, NewGuidelines> AllGuide;
    private PlayerSkillManager()
    {
        m_mainskill = new Dictionary<int, SkillInfo>();
        m_extraskill = new Dictionary<int, Dictionary<int, SkillInfo>>();
        m_AllSkillID = new Dictionary<int, notifyskillinfo>();
        AllGuide = new Dictionary<int, NewGuidelines>();
    }
    private static PlayerSkillManager m_instance = null;
#region mine
    /// <summary>
    /// One flag per slot, indexed by skillpos 0 to 3; SetSkillposByID sets them to true.
    /// </summary>
    private bool[] m_newskill = new bool[4];
    /// <summary>
    /// While true, list and upgrade updates after the first one do not broadcast SkillChange.
    /// </summary>
    private bool IsOpenUI;
    public bool GetUIOpenState
    {
        get
        {
            return IsOpenUI;
        }
        set
        {
            IsOpenUI = value;
        }
    }
    public int GetSkillPoint
    {
        get { return m_skillpoint; }
        set { m_skillpoint = value; }
    }

    public bool[] Newskillpos
    {
        get { return m_newskill; }
        set { m_newskill = value; }
    }
    /// <summary>
    /// Returns a new dictionary with the same keys and values, so adding or removing keys in it
    /// leaves m_AllSkillID unchanged.
    /// </summary>
    public Dictionary<int, notifyskillinfo> GetNotifySkillData()
    {
        Dictionary<int, notifyskillinfo> temps = new Dictionary<int, notifyskillinfo>();
        foreach (var s in m_AllSkillID)
        {
            temps.Add(s.Key, s.Value);
        }
        return temps;
    }
    /// <summary>
    /// True at construction and reset at each login, so the first full list after login broadcasts
    /// whatever the UI state is.
    /// </summary>
    private bool IsFirst = true;
    public bool IsFirstUpdateAllSkillID
    {
        get
        {
            return IsFirst;
        }
        set
        {
            IsFirst = value;
        }
    }
    #endregion

    public static PlayerSkillManager GetManager()
    {
        if (m_instance == null)
        {
            m_instance = new PlayerSkillManager();
        }
        return m_instance;
    }

    public int GetCouldUpdateSkillCount
    {
        get { return m_couldUpcount; }
        set { m_couldUpcount = value; }
    }

    /// <summary>
    /// Lists the child ids of one main skill in the group's enumeration order. An unknown id gives
    /// an empty list.
    /// </summary>
    public List<int> GetPassiveSkillGroupByMainskillID(int mainskill)
    {
        List<int> temps = new List<int>();
        if (null == m_extraskill)
        {
            return temps;
        }
        Dictionary<int, SkillInfo> result;
        if (m_extraskill.TryGetValue(mainskill, out result))
        {
            foreach (KeyValuePair<int, SkillInfo> temp in result)
            {
                temps.Add(temp.Key);
            }
        }
        return temps;
    }

    public void ClearGuideList()
    {
        if (AllGuide != null)
        {
            AllGuide.Clear();
        }
    }

    public void RegisterSkillPointChangeEvent(NoticeSkillPointChange dell)
    {
        m_skillpointnotice += dell;
    }

    public void UnregisteSkillPointChangeEvent(NoticeSkillPointChange dell)
    {
        m_skillpointnotice -= dell;
    }

    /// <summary>
    /// Invokes every delegate added through RegisterSkillPointChangeEvent.
    /// </summary>
    public void NotifySkillUpGrade()
    {
        if (null != m_skillpointnotice)
        {
            m_skillpointnotice();
        }
    }
    public void NotifyMainSkillIconCount()
    {
    }

    /// <summary>
    /// Returns the live dictionary, so changes a caller makes land in the manager's state.
    /// </summary>
    public Dictionary<int, SkillInfo> GetMainSkillInfo()
    {
        return m_mainskill;
    }

    public Dictionary<int, Dictionary<int, SkillInfo>> GetExtraSkillInfo()
    {
        return m_extraskill;
    }

    /// <summary>
    /// Returns true at the first skill that can be upgraded. Main skills are checked only when they
    /// head a passive group, because the loop runs over m_extraskill. Example: skillpos 2, player
    /// level 10, curent_level 9, needcost 500, gold 800, unlocked gives true. With skillpos -3 the
    /// cap is 1, so a level-1 main skill fails and its passives are checked next.
    /// </summary>
    public bool IsNeedTips()
    {
        bool result = false;
        long remaingold = FTPlayerLocal.roleInfo.m_gold;
        // Acts as a level cap: 1 for a negative skillpos, otherwise the player's level.
        int currentpos = 1;
        if (null != m_extraskill && null != m_mainskill)
        {
            foreach (var temp in m_extraskill)
            {
                if (!m_mainskill.ContainsKey(temp.Key))
                {
                    continue;
                }
                SkillInfo mainskillinfo = m_mainskill[temp.Key];
                //获取pos信息，看该技能是否要限制等级影响
                if (mainskillinfo.skillpos < 0)
                {
                    currentpos = 1;
                }
                else
                {
                    currentpos = FTPlayerLocal.roleInfo.m_Level;
                }
                //主技能是否已经满足要求
                if (mainskillinfo.isunlock == 1 && mainskillinfo.needcost <= remaingold && mainskillinfo.curent_level < currentpos)
                {
                    return true;
                }
                //被动技能是否满足要求
                foreach (var extraskill in temp.Value)
                {
                    // A passive counts when it is inactive, unlocked and affordable; its level is
                    // not checked.
                    if (!extraskill.Value.isactive && extraskill.Value.isunlock == 1 && extraskill.Value.needcost <= remaingold)
                    {
                        return true;
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Loads the profession's main skills with the server fields zeroed until the list arrives.
    /// When an id repeats, the first row read is kept. The store is not cleared here; OnPlayerLogin
    /// clears it before calling this.
    /// </summary>
    public void ReadPlayerMainSkill()
    {
        int profession = FTPlayerLocal.roleInfo.m_profession;
        LocalConifg instance = LocalConifg.getInstance();
        if (!instance.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return;
        }
        localItem skillitem;
        string sql = "select * from type_skill where profession = " + profession.ToString() + " and skilltype = 0";
        if (!instance.getLocalItem(sql, out skillitem))
        {
            Helper.LogError("Read game.db error!");
            return;
        }
        while (skillitem.read())
        {
            SkillInfo info = new SkillInfo();
            info.skillid = skillitem.getByColumnName("id", 0);
            info.skilldescrib = skillitem.getByColumnName("description", string.Empty);
            info.skillname = skillitem.getByColumnName("skillname", string.Empty);
            info.need_level = skillitem.getByColumnName("upgradelevel", 0);
            info.isactive = false;
            info.spend_point = skillitem.getByColumnName("skillcostcount", 0);
            info.skillpos = skillitem.getByColumnName("skillpos", -3);
            info.canup = 1;
            info.curent_level = 0;
            info.needcost = 0;
            info.skilltype = 0;
            if (!m_mainskill.ContainsKey(info.skillid))
            {
                m_mainskill.Add(info.skillid, info);
            }
        }
        skillitem.close();
    }

    /// <summary>
    /// Returns an open reader, or null when the database or the query fails. The caller has to
    /// close the reader.
    /// </summary>
    public localItem ReadItemFromLocalTable(string sql)
    {
        LocalConifg instance = LocalConifg.getInstance();
        if (!instance.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return null;
        }
        localItem skillitem;
        if (instance.getLocalItem(sql, out skillitem))
        {
            return skillitem;
        }
        return null;
    }

    /// <summary>
    /// Loads passives the same way as main skills and groups them by parentid. skilltype is set to
    /// 0 here until server data overwrites it.
    /// </summary>
    public void ReadPlayerExtraSkill()
    {
        int profession = FTPlayerLocal.roleInfo.m_profession;
        LocalConifg instance = LocalConifg.getInstance();
        if (!instance.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return;
        }
        localItem skillitem;
        string sql = "select * from type_skill where profession = " + profession.ToString() + " and skilltype = 1";
        if (!instance.getLocalItem(sql, out skillitem))
        {
            Helper.LogError("Read game.db error!");
            return;
        }
        while (skillitem.read())
        {
            SkillInfo info = new SkillInfo();
            info.skillid = skillitem.getByColumnName("id", 0);
            info.skilldescrib = skillitem.getByColumnName("description", string.Empty);
            info.skillname = skillitem.getByColumnName("skillname", string.Empty);
            info.need_level = skillitem.getByColumnName("upgradelevel", 0);
            info.isactive = false;
            info.spend_point = skillitem.getByColumnName("skillcostcount", 0);
            info.canup = 1;
            info.curent_level = 0;
            info.needcost = 0;
            info.skilltype = 0;
            int parentid = skillitem.getByColumnName("parentid", -1);
            if (parentid == -1)
            {
                continue;
            }
            Dictionary<int, SkillInfo> group;
            // The first child of a parent creates its group; later children are added unless the
            // id is already in that group.
            if (!m_extraskill.TryGetValue(parentid, out group))
            {
                group = new Dictionary<int, SkillInfo>();
                m_extraskill.Add(parentid, group);
                group.Add(info.skillid, info);
            }
            else if (!group.ContainsKey(info.skillid))
            {
                group.Add(info.skillid, info);
            }
        }
        skillitem.close();
    }

    /// <summary>
    /// Active flags and the learned map are cleared first. If the list is null, the method returns
    /// with everything cleared and no broadcast. Skills missing from the list keep their old level,
    /// cost and lock fields.
    /// </summary>
    public void UpdateAllSkillInfo(List<PBMessage.GM_Skill> skilllist)
    {
        ClearAllSkillInfo();//将之前的数据清空
        m_AllSkillID.Clear();
        if (null == skilllist)
        {
            return;
        }
        // Both dictionaries must have been filled by the game.db reads, or the list is dropped
        // after logging.
        if (m_mainskill.Count == 0 || m_extraskill.Count == 0)
        {
            Helper.LogError("skill read error!");
            return;
        }
        for (int i = 0; i < skilllist.Count; i++)
        {
            PBMessage.GM_Skill temp = skilllist[i];
            int skillid = skilllist[i].skillid;
            // A skill counts as learned when it is unlocked and above level 0; a later entry for
            // the same id overwrites an earlier one.
            if (temp.isunlock == 1 && temp.level > 0)
            {
                notifyskillinfo data = new notifyskillinfo();
                data.skillid = skillid;
                data.level = temp.level;
                if (!m_AllSkillID.ContainsKey(skillid))
                {
                    m_AllSkillID.Add(skillid, data);
                }
                else
                {
                    m_AllSkillID[skillid] = data;
                }
            }
            // The server's skilltype decides which store is searched. Ids not found locally are
            // skipped.
            if (temp.skilltype == 0)//主动技能
            {
                if (m_mainskill.ContainsKey(skillid))
                {
                    m_mainskill[skillid].canup = temp.canup;
                    m_mainskill[skillid].curent_level = temp.level;
                    m_mainskill[skillid].needcost = temp.needgold;
                    m_mainskill[skillid].skilltype = temp.skilltype;
                    m_mainskill[skillid].isunlock = temp.isunlock;
                    if (temp.level > 0)
                    {
                        m_mainskill[skillid].isactive = true;
                    }
                }
            }
            else//被动技能
            {
                foreach (var skills in m_extraskill)
                {
                    if (skills.Value.ContainsKey(skillid))
                    {
                        skills.Value[skillid].canup = temp.canup;
                        skills.Value[skillid].curent_level = temp.level;
                        skills.Value[skillid].needcost = temp.needgold;
                        skills.Value[skillid].skilltype = temp.skilltype;
                        skills.Value[skillid].isunlock = temp.isunlock;
                        // A passive becomes active when it is unlocked and canup is nonzero. The
                        // break sits only inside this branch, so for an inactive skill the search
                        // goes on through the remaining groups.
                        if (temp.isunlock == 1 && temp.canup != 0)
                        {
                            skills.Value[skillid].isactive = true;
                            break;
                        }
                    }
                }
            }
        }
        // The first call after login always broadcasts. Later calls broadcast only while the UI is
        // closed; otherwise Ischange stays true until NotifyAllIsLearnSkillID runs.
        Ischange = true;
         if (IsFirst)
        {
            NotifyAllIsLearnSkillID();
            IsFirst = false;
        }
        else
        {
            if (!IsOpenUI)
            {
                NotifyAllIsLearnSkillID();
            }
        }
    }
    /// <summary>
    /// Applies one upgrade result with the same activity rules as the full list. The store is
    /// chosen by IsMainSkill rather than by the server's skilltype, and the passive search stops at
    /// the first group that holds the id.
    /// </summary>
    public void UpdateSomeoneSkillInfo(PBMessage.GM_SkillUpgradeResult skillinfo)
    {
        int skillid = skillinfo.skillid;
        if (skillinfo.newskilldata.isunlock == 1 && skillinfo.newskilldata.level > 0)
        {
            notifyskillinfo data = new notifyskillinfo();
            data.skillid = skillid;
            data.level = skillinfo.newskilldata.level;
            if (!m_AllSkillID.ContainsKey(skillid))
            {
                m_AllSkillID.Add(skillid, data);
            }
            else
            {
                m_AllSkillID[skillid] = data;
            }
        }
        if (IsMainSkill(skillid))
        {
            if (m_mainskill.ContainsKey(skillid))
            {
                m_mainskill[skillid].canup = skillinfo.newskilldata.canup;
                m_mainskill[skillid].curent_level = skillinfo.newskilldata.level;
                m_mainskill[skillid].needcost = skillinfo.newskilldata.needgold;
                m_mainskill[skillid].skilltype = skillinfo.newskilldata.skilltype;
                m_mainskill[skillid].isunlock = skillinfo.newskilldata.isunlock;
                if (skillinfo.newskilldata.level > 0)
                {
                    m_mainskill[skillid].isactive = true;
                }
            }
        }
        else
        {
            foreach (var skills in m_extraskill)
            {
                if (skills.Value.ContainsKey(skillid))
                {
                    skills.Value[skillid].canup = skillinfo.newskilldata.canup;
                    skills.Value[skillid].curent_level = skillinfo.newskilldata.level;
                    skills.Value[skillid].needcost = skillinfo.newskilldata.needgold;
                    skills.Value[skillid].skilltype = skillinfo.newskilldata.skilltype;
                    skills.Value[skillid].isunlock = skillinfo.newskilldata.isunlock;
                    if (skillinfo.newskilldata.canup != 0 && skillinfo.newskilldata.isunlock == 1)
                    {
                        skills.Value[skillid].isactive = true;
                    }
                    break;
                }
            }
        }
        // Passives that this upgrade unlocked are marked unlocked before the change is broadcast.
        UpdatePassiveSkillLockState(skillinfo.unlockskillid);
        Ischange = true;
        if (!IsOpenUI)
        {
            NotifyAllIsLearnSkillID();
        }
    }

    /// <summary>
    /// Each listed id gets isunlock 1 and canup 0 in the first group that holds it. Ids that are
    /// not found are ignored.
    /// </summary>
    private void UpdatePassiveSkillLockState(List<int> list_data)
    {
        if (null == list_data || null == m_extraskill)
        {
            return;
        }
        for (int i = 0; i < list_data.Count; i++)
        {
            int skillid = list_data[i];
            foreach (Dictionary<int, SkillInfo> info in m_extraskill.Values)
            {
                if (info.ContainsKey(skillid))
                {
                    info[skillid].canup = 0;
                    info[skillid].isunlock = 1;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Copies the server fields only. isactive, the learned map and Ischange are left unchanged.
    /// </summary>
    public void UpdateSomeoneSkillInfo(PBMessage.GM_Skill skillinfo)
    {
        int skillid = skillinfo.skillid;
        if (m_mainskill.ContainsKey(skillid))
        {
            m_mainskill[skillid].canup = skillinfo.canup;
            m_mainskill[skillid].curent_level = skillinfo.level;
            m_mainskill[skillid].needcost = skillinfo.needgold;
            m_mainskill[skillid].skilltype = skillinfo.skilltype;
            m_mainskill[skillid].isunlock = skillinfo.isunlock;
        }
        else
        {
            foreach (var skills in m_extraskill)
            {
                if (skills.Value.ContainsKey(skillid))
                {
                    skills.Value[skillid].canup = skillinfo.canup;
                    skills.Value[skillid].curent_level = skillinfo.level;
                    skills.Value[skillid].needcost = skillinfo.needgold;
                    skills.Value[skillid].skilltype = skillinfo.skilltype;
                    skills.Value[skillid].isunlock = skillinfo.isunlock;
                    break;
                }
            }
        }

    }
    /// <summary>
    /// 通知ui层已学技能变化
    /// </summary>
    public void NotifyAllIsLearnSkillID()
    {
        // Sends nothing unless something changed since the last send, so repeated calls send only
        // one event.
        if (Ischange)
        {
            ClientEvent.singleton().sendEvent(EventId.SkillChange, new AllSkillID(m_AllSkillID));
            Ischange = false;
        }
    }
    /// <summary>
    /// Only main skills whose slot is between 0 and 3 set a flag. Other ids are ignored, and flags
    /// are never cleared here.
    /// </summary>
    public void SetSkillposByID(int skillid)
    {
        SkillInfo skillinfo;
        if (null != m_mainskill && m_mainskill.TryGetValue(skillid, out skillinfo))
        {
            int now_skillpos = skillinfo.skillpos;
            if (now_skillpos >= 0 && now_skillpos < 4)
            {
                Newskillpos[now_skillpos] = true;
            }
        }
    }

    /// <summary>
    /// Searches main skills first, then each passive group, and returns the first match or null.
    /// </summary>
    public SkillInfo GetSkillInfoByID(int skillid)
    {
        SkillInfo skillinfo;
        if (null != m_mainskill && m_mainskill.TryGetValue(skillid, out skillinfo))
        {
            return skillinfo;
        }
        if (null != m_extraskill)
        {
            foreach (var temp in m_extraskill)
            {
                if (temp.Value.TryGetValue(skillid, out skillinfo))
                {
                    return skillinfo;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 根据指定的skillid获取技能单价
    /// </summary>
    /// <param name="skillid"></param>
    /// <returns> 金钱的单价 </returns>
    public int GetSkillNeedGoldByID(int skillid)
    {
        // An unknown id returns 0, the same value a skill with no cost returns.
        SkillInfo skillinfo = GetSkillInfoByID(skillid);
        if (null != skillinfo)
        {
            return skillinfo.needcost;
        }
        return 0;
    }


    /// <summary>
    /// Returns the first main skill whose skillpos equals pos, or 0 when none does.
    /// </summary>
    public int GetSkillIDBypos(int pos)
    {
        if (null != m_mainskill)
        {
            foreach (var temp in m_mainskill)
            {
                if (temp.Value.skillpos == pos)
                {
                    return temp.Value.skillid;
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// pos is 1-based within the group's enumeration order. Example: pos 2 returns the second
    /// child. pos 0, or a pos beyond the group's size, returns 0.
    /// </summary>
    public int GetPassiveSkill(int mainskill, int pos)
    {
        int skillid = 0;
        if (null != m_extraskill)
        {
            Dictionary<int, SkillInfo> templist;
            bool result = m_extraskill.TryGetValue(mainskill, out templist);

            if (result)
            {
                int index = 1;
                foreach (var temp in templist)
                {
                    if (pos == index)
                    {
                        skillid = temp.Value.skillid;
                        break;
                    }
                    index++;
                }
            }
        }
        return skillid;
    }

    public bool IsMainSkill(int skillid)
    {
        if (null == m_mainskill)
        {
            return false;
        }
        if (m_mainskill.ContainsKey(skillid))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 通过某个技能ID返回主技能ID
    /// </summary>
    /// <param name="skillid">某个可以要查询的技能ID</param>
    /// <returns>返回0说明没有找到主技能ID，只找到被动技能的ID</returns>
    public int GetMainSkillIDByskillid(int skillid)
    {
        // The break leaves only the inner loop. If an id sat under two parents, the later parent
        // would be returned.
        int returnid = 0;
        bool result = IsMainSkill(skillid);
        if (result)
        {
            returnid = skillid;//找到
        }
        else
        {
            foreach (var datainfo in m_extraskill)
            {
                foreach (var temp in datainfo.Value)
                {
                    if (temp.Value.skillid == skillid)
                    {
                        returnid = datainfo.Key;
                        break;
                    }
                }
            }
        }
        return returnid;
    }

    /// <summary>
    /// Resets isactive only. Levels, costs and lock states are kept for the next update to
    /// overwrite.
    /// </summary>
    public void ClearAllSkillInfo()
    {
        foreach (var temp in m_mainskill)
        {
            if (temp.Value.isactive)
            {
                temp.Value.isactive = false;
            }
        }
        foreach (var tempdata in m_extraskill)
        {
            foreach (var temp in tempdata.Value)
            {
                if (temp.Value.isactive)
                {
                    temp.Value.isactive = false;
                }
            }
        }
    }

    /// <summary>
    /// Empties both stores. UpdateAllSkillInfo then refuses server lists until the game.db reads
    /// run again.
    /// </summary>
    public void ClearAllSkillStore()
    {
        m_extraskill.Clear();
        m_mainskill.Clear();
    }
}
#endregion

#region 技能播放动画数据结构
/// <summary>
/// Data record with the role's position, rotation, move speed and play time.
/// </summary>
public class SkillAnimationPlay
{
    public Vector3 rolepos;
    public Vector3 rolerotation;
    public float movespeed;
    public float playtime;

    public SkillAnimationPlay()
    {
    }
}
#endregion
