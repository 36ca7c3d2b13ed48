/*
 * Keeps equipment forge data in step with the server and opens the forge window. ForgeModel
 * registers one handler for four reply commands, sends forge, all-forge and lookup requests, and
 * routes each reply to Forge_Info (init, add, modify or delete) or to the view by a method name
 * passed to updateView. Login requests all forge data. Logout and destroy remove the handlers, and
 * initNetwork adds them. ForgeManager is a lazily created shared object holding an operation type.
 * CCurForgeInfo holds the current selection, and ForgeObject is a plain record of id, type, level
 * and wish value.
 */
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;

// 锻造管理器
public class ForgeManager
{
    public ForgeOptType m_type;
    private static ForgeManager m_instance = null;

    /// <summary>
    /// Private, so outside code can get an instance only through GetInstance.
    /// </summary>
    private ForgeManager()
    {
    }

    public static ForgeManager GetInstance()
    {
        // Created on the first call; every later call returns that same object.
        if (m_instance == null)
        {
            m_instance = new ForgeManager();
        }

        return m_instance;
    }
}
/// <summary>
/// The stone and the scroll each have a flag and a type id, and both are cleared together.
/// </summary>
public class CCurForgeInfo
{
    public long gmid;
    public uint typeid;
    public int level;
    public int laterLevel;
    public int maxLevel;
    public int wishValue;
    public bool isStone;
    public uint stoneTypeid;
    public bool isScroll;
    public uint scrollTypeid;
    /// <summary>
    /// Resets every field except maxLevel, which keeps its last value.
    /// </summary>
    public void ClearAllInfo()
    {
        gmid = 0;
        typeid = 0;
        level = 0;
        // Always gives laterLevel 1, because level has just been set to 0.
        laterLevel = level + 1;
        wishValue = 0;
        isScroll = false;
        scrollTypeid = 0;
        isStone = false;
        stoneTypeid = 0;
    }
    public void ClearScrollInfo()
    {
        isScroll = false;
        scrollTypeid = 0;
    }
    public void ClearStoneInfo()
    {
        isStone = false;
        stoneTypeid = 0;
    }
}

// 锻造Model
public class ForgeModel : BaseModel
{
    /// <summary>
    /// Decides which system the forge window opens on: NPG_INTENSIFY after ResetSys, NPG_FORGE from
    /// the forge button, or the caller's value from the gmid overload.
    /// </summary>
    public SYSTEM_UNLOCK_LIST currentSys;

    public ForgeModel() : base(Model_Type.Model_Forge)
    {
    }

    /// <summary>
    /// Server replies this model handles; the same array must be used for register and unregister.
    /// </summary>
    static int[] COMMANDS = {
        (int)GameMessage.GM_EQUIP_FORGE_RETURN, 
        (int)GameMessage.GM_EQUIP_ALL_FORGE_RETURN,
        (int)GameMessage.GM_EQUIP_FORGE_CHANGE,
        (int)GameMessage.GM_EQUIP_FORGE_LOOKUP_RETURN
    };

    // Use this for initialization
    void Start()
    {
        // Handlers are registered here at Start through initNetwork, before the buttons are wired.
        base.Start();

        initNetwork();

        // Sets the default before any button can open the window.
        ResetSys();

        // The intensify button opens the window with whatever currentSys already holds; only the
        // forge button sets NPG_FORGE first.
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_INTENSIFY, OpenSmithyWindow);
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_FORGE, OpenForgeWindow);
    }

    public void ResetSys()
    {
        //默认强化系统出现
        currentSys = SYSTEM_UNLOCK_LIST.NPG_INTENSIFY;
    }

    /// <summary>
    /// Clears the selected equipment so the window opens with nothing chosen; currentSys is left as
    /// it is.
    /// </summary>
    public void OpenSmithyWindow()
    {
        UI_EquipPromote.selectEquip = null;

        GTScene pScene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(pScene, "ui/scene_forge/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowForge));
    }

    /// <summary>
    /// Sets the system first, then opens the window the same way as the intensify button.
    /// </summary>
    public void OpenForgeWindow()
    {
        currentSys = SYSTEM_UNLOCK_LIST.NPG_FORGE;
        OpenSmithyWindow();
    }

    //是否从装备直接query进入
    public bool OpenForgeWindow(long gmid, SYSTEM_UNLOCK_LIST currentSys)
    {
        // Does nothing and returns false while the system is still locked.
        if (!Guide_Model.SystemIsUnlock(currentSys, true))
            return false;
        // The parameter shadows the field, so this.currentSys is needed to store it.
        this.currentSys = currentSys;

        BagObject itemObject = PlayerBagManager.getInstance().GetObjectByGmid(gmid);
        // A gmid not in the bag sets the selected equipment from the lookup result as it stands.
        UI_EquipPromote.selectEquip = itemObject;

        GTScene pScene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(pScene, "ui/scene_forge/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowForge));
        return true;
    }

    /// <summary>
    /// Requests the full forge list; its reply goes to Forge_Info.InitData.
    /// </summary>
    public override void OnPlayerLogin()
    {
        RequestAllForgeInfo();
    }

    public override void OnPlayerLogout()
    {
        // Handlers are dropped on logout but added back only by initNetwork, not by OnPlayerLogin.
        UnRegisterMsg();
    }

    /// <summary>
    /// Called from Start; this is the only place the handlers are registered.
    /// </summary>
    public override void initNetwork()
    {
        RegisterMsg();
    }

    void OnDestory()
    {
        // Uses the same COMMANDS array and handler as RegisterMsg so the same entries are removed.
        UnRegisterMsg();
    }

    // 注册消息
    void RegisterMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // With no logic client, nothing is registered and no error is raised.
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    void UnRegisterMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    /// <summary>
    /// Sends nothing if there is no logic client, so no GM_EQUIP_FORGE_RETURN follows.
    /// </summary>
    public void RequestForgeEquip(GM_Forge request)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_Forge>((int)GameMessage.GM_EQUIP_FORGE_REQUEST, request);
        }
    }

    public void RequestAllForgeInfo()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // Has no body; the request is identified only by its command.
            client.SendMessageEmpty((int)GameMessage.GM_EQUIP_ALL_FORGE_REQUEST);
        }
    }

    /// <summary>
    /// Asks about another role's equipment; the reply reaches the view as
    /// UpdateEquipForgeLookupResult.
    /// </summary>
    public void RequestForgeEquipLookup(int peerroleid, long equipgmid)
    {
        GM_Forge_LookUp mRequest = new GM_Forge_LookUp();
        mRequest.peerroleid = peerroleid;
        mRequest.equipgmid = equipgmid;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_Forge_LookUp>((int)GameMessage.GM_EQUIP_FORGE_LOOKUP_REQUEST, mRequest);
        }
    }

    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        // Only the commands in COMMANDS are registered, so the switch has no default branch.
        GameMessage mGM = (GameMessage)packet.command;
        switch (mGM)
        {
            case GameMessage.GM_EQUIP_FORGE_RETURN:				// 装备强化返回
                ProcessForgeEquipReturn(packet);
                break;
            case GameMessage.GM_EQUIP_ALL_FORGE_RETURN:			// 所有锻造返回
                ProcessAllForgeInfoReturn(packet);
                break;
            case GameMessage.GM_EQUIP_FORGE_CHANGE:				// 装备锻造数据更改
                ProcessEquipForgeChangeReturn(packet);
                break;
            case GameMessage.GM_EQUIP_FORGE_LOOKUP_RETURN:		// 查询某人某件装备的强化信息
                ProcessEquipForgeLookupReturn(packet);
                break;
        }
    }

    // 锻造请求返回
    void ProcessForgeEquipReturn(GTNetPacket packet)
    {
        // A packet that fails to deserialize is dropped without notice.
        GM_Forge_Return mResult = FTGameClient.DeserializeProtoBuf<GM_Forge_Return>(packet);
        if (mResult != null)
        {
            // Only results 1 and 2 carry equipment to store; the view is told about every result,
            // including the others.
            if (mResult.result == 1 || mResult.result == 2)
            {
                GM_Forge_Equipment mEquip = mResult.equipment;
                Forge_Info.GetInstance().ModifyData(mEquip);
            }

            updateView("UpdateForgeEquipResult", mResult);
        }
    }

    // 所有锻造信息返回
    void ProcessAllForgeInfoReturn(GTNetPacket packet)
    {
        // The whole list goes to InitData in a single call.
        GM_ALL_Forge mResult = FTGameClient.DeserializeProtoBuf<GM_ALL_Forge>(packet);
        if (mResult != null)
        {
            List<GM_Forge_Equipment> mEquipList = mResult.equipments;
            Forge_Info.GetInstance().InitData(mEquipList);
        }
    }

    // 装备锻造数据更改
    void ProcessEquipForgeChangeReturn(GTNetPacket packet)
    {
        GM_Forge_Change mResult = FTGameClient.DeserializeProtoBuf<GM_Forge_Change>(packet);
        if (mResult != null)
        {
            // Type and equipment are read from the same message; the equipment is passed on
            // whichever branch is taken.
            int mType = mResult.type;
            GM_Forge_Equipment mEquip = mResult.equip;

            // The change type picks the update: 1 adds, 2 modifies, 3 deletes; any other value is
            // ignored.
            switch (mType)
            {
                case 1:
                    Forge_Info.GetInstance().AddData(mEquip);
                    break;
                case 2:
                    Forge_Info.GetInstance().ModifyData(mEquip);
                    break;
                case 3:
                    Forge_Info.GetInstance().DelData(mEquip);
                    break;
            }
        }
    }

    // 装备锻造查询返回
    void ProcessEquipForgeLookupReturn(GTNetPacket packet)
    {
        // Lookup results are not stored here; they only go to the view.
        GM_Forge_LookUp_Return mResult = FTGameClient.DeserializeProtoBuf<GM_Forge_LookUp_Return>(packet);
        if (mResult != null)
        {
            updateView("UpdateEquipForgeLookupResult", mResult);
        }
    }
}

// 锻造对象
public class ForgeObject
{
    /// <summary>
    /// Plain data holder with an empty constructor; every field starts at its default of zero.
    /// </summary>
    public long m_gmid;
    public uint m_typeid;
    public int m_level;
    public int m_wishValue;

    public ForgeObject()
    {
    }
}
