/*
 * Client model for the gem window: it registers a handler for a fixed set of packet commands on
 * the logic client, turns player choices into protobuf requests, and reports replies as prompts or
 * view updates. Opening the window records the requested UI type and asks the server for the
 * conversion cost, which is stored in GemstoneSet.ParmaChangeCost. Hole opening and compose run in
 * two steps: a request with its confirm flag at 0 shows an OK/Cancel dialog, and the dialog's OK
 * checks diamonds, sets the flag to 1 and calls the same request again. Inlay and hole replies
 * share DealEquipHoleReturn; compose and conversion replies share DealGemstoneReturn.
 */
using UnityEngine;
using System.Collections.Generic;

using PBMessage;
using FallenTitan;
using ZalveFen;

public class GemstoneModel : BaseModel
{
    protected ShopModle spModel;
    /// <summary>
    /// Which tab the window opened on; set by OpenGenstoneUI, read back through GetGemUIType, and
    /// starting as inlay.
    /// </summary>
    private GemstoneUIType typeIDOpened = GemstoneUIType.GemstoneBeset;
    /// <summary>
    /// Every command routed to OnRecvMessage; a command here with no case in the switch is received
    /// and ignored.
    /// </summary>
    private static int[] COMMANDS = new int[] { 0x3f4a, 0x3f4b, 0x3f4c, 0x3f4d, 0x3f50, 0x3f51,
                                                    0x3f4e, 0x3f4f, 0x3f54, 0x3f55};

    /// <summary>
    /// Set by requestBesetEquip just before sending, so it holds the last inlay or unload request.
    /// </summary>
    protected GemListObj curBesetObj = null;
    /// <summary>
    /// Set just before the conversion request is sent.
    /// </summary>
    private GemChangeStruct changeStoneObj = null;
    /// <summary>
    /// Set just before the compose request is sent.
    /// </summary>
    protected GemComposeStruct curSendComposeObj = null;
    protected GemListObj waiteListObj = null;
    protected TypeObj_Gemstone composeTarget = null;
    protected TypeObj_Gemstone changeTarget = null;
    protected TypeObj_Gemstone besetTarget = null;

    /// <summary>
    /// The hole whose gem details dialog is open; UnloadGemstoneFromEquip reads it when the
    /// uninstall button is pressed.
    /// </summary>
    protected GemListObj curShowDetailsGemstone = null;

    public GemstoneModel()
        : base(Model_Type.Model_Gemstone)
    {
        // Handlers are registered once, here, and only if the logic client exists at that moment.
        initNetwork();
    }

    //网络初始化方法，在构造方法调用
    public override void initNetwork()
    {
        FTGameClient logic_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logic_client != null)
        {
            logic_client.RegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(this.OnRecvMessage));
        }
    }

    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        // The packet's command is cast to GameMessage; values with no case take no action.
        GameMessage type = (GameMessage)packet.command;
        switch (type)
        {
            case GameMessage.GM_JEWEL_HOLE_RETURN:                     //获取装备信息
                DealSocket_JewelHoleReturn(client, packet);
                break;
            case GameMessage.GM_JEWEL_INSERT_RETURN:                     //镶嵌
                DealSocket_backBesetEquip(client, packet);
                break;
            case GameMessage.GM_JEWEL_CONVERT_RETRUN:          //转换
                DealSocket_ChangeGemstone(client, packet);
                break;
            case GameMessage.GM_JEWEL_COMPOSE_RETURN:                   //合成
                DealSocket_ComposeGemstone(client, packet);
                break;
            case GameMessage.GM_JEWEL_GET_PARAM_RETURN:       //仓库宝石信息
                DealSocket_GettedGemstoneParam(client, packet);
                break;
        }
    }

    public override void Start()
    {
        base.Start();

        // The gem button on the main UI opens the window on the inlay tab.
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_GEM, OpenGenstoneUI);
    }

    private void RequestGetParam()
    {
        FTGameClient logic_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logic_client != null)
        {
            logic_client.SendMessageEmpty(0x3f54);
        }
    }

    private void DealSocket_GettedGemstoneParam(FTGameClient client, GTNetPacket packet)
    {
        // The diamonds a gem conversion costs.
        GM_Result message = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
        if (message != null)
        {
            // m_Result is stored as diamonds per gem converted; requestChangeGemstone multiplies
            // it by the gem count.
            GemstoneSet.ParmaChangeCost = message.m_Result;
        }
    }

    //-----------------打开镶嵌界面-----------------//
    private void OpenGenstoneUI()
    {
        OpenGenstoneUI(GemstoneUIType.GemstoneBeset);
    }

    public GemstoneUIType GetGemUIType()
    {
        return typeIDOpened;
    }

    public void OpenGenstoneUI(GemstoneUIType typeID)
    {
        typeIDOpened = typeID;
        // The cost request goes out before the window opens, so until the reply arrives the
        // earlier or default 0 cost is in use.
        RequestGetParam();
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_smithy/gem", GTWindow.WindowLayer.SubWindow, typeof(FTWindowSmithy));
    }

    private void requestOpenEquipHole(OpenHoldObj obj)
    {
        // The player first confirms the cost: the hole items, or the diamonds when they are used
        // instead.
        if (obj.bSureOpen == 0)
        {
            // Example: bUseGold 1 with needGold 20 gives 20 followed by the localized diamond
            // word; any other flag gives needItemCount followed by the hole item word.
            string cost = obj.bUseGold == 1 ? obj.needGold.ToString() + Localization.Localize("gem diamond")
                                             : obj.needItemCount.ToString() + Localization.Localize("gem hole item");
            // The lambda captures obj, so the same OpenHoldObj reaches DialogClick_OpenHold and
            // then comes back to this method.
            GTDialogManager.DialogBox(string.Empty, Localization.Localize("gem open hole") + cost, GTDialog.DialogStyle.OKCancel,
                                      (dialog, action) => DialogClick_OpenHold(dialog, action, obj));
            return;
        }
        FTGameClient logic_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logic_client != null)
        {
            GM_SetJewel message = new GM_SetJewel();
            message.GMID = obj.GMID;
            // Only holdStartIndex is sent as the hole id.
            message.HoleID = obj.holdStartIndex;
            message.GemTypeID = obj.needItemType;
            message.flag = obj.bUseGold;
            logic_client.SendProtoBuf((int)GameMessage.GM_JEWEL_HOLE_REQUEST, message);
        }
    }

    private void DealSocket_JewelHoleReturn(FTGameClient client, GTNetPacket packet)
    {
        DealEquipHoleReturn(packet, "gem hole result ");
    }

    //孔洞或镶嵌返回：装备的孔洞信息
    private void DealEquipHoleReturn(GTNetPacket packet, string resultKey)
    {
        GM_ExDressableData message = FTGameClient.DeserializeProtoBuf<GM_ExDressableData>(packet);
        if (message == null)
        {
            return;
        }
        BagObject equip = PlayerBagManager.getInstance().GetObjectByGmid(message.gmid);
        // A nonzero result, or a gmid not found in the player's bag, shows a prompt keyed by
        // resultKey plus the code, e.g. result 2 on a hole reply looks up gem hole result 2.
        if (message.result != 0 || equip == null)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(resultKey + message.result));
            return;
        }
        // The equipment's own bag type picks which bag UpdataEquipHoleInfo scans.
        UpdataEquipHoleInfo(message.gmid, message.gem, equip.CurBagType);
    }

    private void DialogClick_OpenHold(GTDialog dialog, GTDialog.Action action, object obj)
    {
        if (action == GTDialog.Action.OK)
        {
            OpenHoldObj data = obj as OpenHoldObj;
            // Diamonds are checked only when needGold is above 0; a cost equal to the player's
            // diamonds passes.
            if (data.needGold > 0 && data.needGold > FTPlayerLocal.roleInfo.diamond)
            {
                OpenChargeWindow();
            }
            else
            {
                // Setting the flag first makes requestOpenEquipHole send the request instead of
                // showing the dialog again.
                data.bSureOpen = 1;
                requestOpenEquipHole(data);
            }
        }
    }

    //没有钱，请充值

    protected void OpenChargeWindow()
    {
        // The shop model is looked up on each call and kept in spModel.
        spModel = (ShopModle)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop);
        spModel.OpenChargeWindow();
        
    }

    //装备装宝石
    private void requestBesetEquip(GemListObj curGemObj)
    {
        FTGameClient logic_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // Nothing is sent, and curBesetObj is left unchanged, when the client, the choice or its
        // equipment is missing.
        if (logic_client != null && curGemObj != null && curGemObj.equip != null)
        {
            curBesetObj = curGemObj;
            GM_SetJewel message = new GM_SetJewel();
            message.GMID = curGemObj.equip.GMID;
            message.HoleID = curGemObj.holeIndex;
            message.GemTypeID = curGemObj.holdGemTypeID;
            message.flag = curGemObj.BesetType;
            logic_client.SendProtoBuf((int)GameMessage.GM_JEWEL_INSERT_REQUEST, message);
        }
    }

    private void DealSocket_backBesetEquip(FTGameClient client, GTNetPacket packet)
    {
        DealEquipHoleReturn(packet, "gem beset result ");
    }

    private void UpdataEquipHoleInfo(long gmID, GM_ExGemInfo geminfo, BagType bagType)
    {
        PlayerBagManager bagManager = PlayerBagManager.getInstance();
        Bag m_equipBag = bagManager.getBagByType(bagType);
        if (m_equipBag == null)
            return;

        EquipExtras_Model model = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
        // Grids are scanned in order and the first matching GMID ends the loop; empty grids are
        // skipped, and no match means no update.
        for (int i = 0; i < m_equipBag.GridCount; i++)
        {
            BagObject info = m_equipBag.getGridByIndex(i);
            if (info == null)
                continue;

            if (info.GMID == gmID)
            {
                model.UpdateInlayInfo(info.GMID, geminfo);
                // The view event carries the bag object and is raised after EquipExtras_Model has
                // taken the new inlay info.
                updateView("EquipHoldeInfoChange", info);
                break;
            }
        }
    }

    //------------------更换材料选择宝石信息---------------//

    private void SelectGemstoneForChange(GemListObj curGemObj)
    {
        updateView("UpdataUI_ChangeNumFix", curGemObj.curGemstone);
    }

    //-------------------更换宝石主动发送协议------------------//
    private void requestChangeGemstone(GemChangeStruct obj)
    {
        // The conversion costs GemstoneSet.ParmaChangeCost diamonds a gem.
        if (GemstoneSet.ParmaChangeCost * obj.chooseNum > FTPlayerLocal.roleInfo.diamond)
        {
            // Example: a cost of 5 with chooseNum 3 needs 15 diamonds; with fewer, the charge
            // window opens and nothing is sent.
            OpenChargeWindow();
            return;
        }
        FTGameClient logic_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logic_client != null)
        {
            changeStoneObj = obj;
            GM_GemmeCompose_Request message = new GM_GemmeCompose_Request();
            message.gemmeid = obj.stuffGemID;
            // chooseNum is cast to int for the message.
            message.gemmenum = (int)obj.chooseNum;
            message.extrause = obj.targetGemID;
            logic_client.SendProtoBuf((int)GameMessage.GM_JEWEL_CONVERT_REQUEST, message);
        }
    }

    //----------------------更换宝石协议回复----------------//
    private void DealSocket_ChangeGemstone(FTGameClient client, GTNetPacket packet)
    {
        DealGemstoneReturn(packet, "gem change result ");
    }

    //合成或更换返回：得到的宝石
    private void DealGemstoneReturn(GTNetPacket packet, string resultKey)
    {
        GM_GemmeCompose_Return message = FTGameClient.DeserializeProtoBuf<GM_GemmeCompose_Return>(packet);
        if (message == null)
        {
            return;
        }
        // The prompt key is resultKey plus the result code, e.g. code 0 on a conversion looks up
        // gem change result 0.
        string info = Localization.Localize(resultKey + message.result);
        Type_Object gem = Local_Type_Object.getInstance().GetObj((uint)message.gemmeid);
        // On success the gem's color tag and name are appended; a success with an unknown gem id
        // shows the text alone.
        if (message.result == 0 && gem != null)
        {
            info += gem.s_color + gem.m_name;
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, info);
    }

    //--------------------提示充值----------------------//
    private void DialogClick_SureCharge(GTDialog dialog, GTDialog.Action action, object obj)
    {
        if (action == GTDialog.Action.OK)
        {
            OpenChargeWindow();
        }
    }

    //-----合成值 传XXX--//
    private void SelectComposeGemstoneNum(GemListObj curGemObj)
    {
        updateView("UpdataUI_ComposeNumFix", curGemObj);
    }

    private void requestComposeGemstone(GemComposeStruct obj)
    {
        // The player first confirms the compose and its diamonds.
        if (obj.bSureCompose == 0)
        {
            // The lambda captures obj, so the confirm handler receives the same GemComposeStruct.
            GTDialogManager.DialogBox(string.Empty, Localization.Localize("gem compose sure") + obj.needGold, GTDialog.DialogStyle.OKCancel,
                                      (dialog, action) => DialogClick_SureCompose(dialog, action, obj));
            return;
        }
        FTGameClient logic_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logic_client != null)
        {
            curSendComposeObj = obj;
            GM_GemmeCompose_Request message = new GM_GemmeCompose_Request();
            message.gemmeid = obj.stuffGemID;
            message.gemmenum = obj.chooseNum;
            // Compose reuses the conversion message type, carrying needGold in extrause where a
            // conversion carries the target gem id.
            message.extrause = obj.needGold;
            logic_client.SendProtoBuf((int)GameMessage.GM_JEWEL_COMPOSE_REQUEST, message);
        }
    }

    private void DealSocket_ComposeGemstone(FTGameClient client, GTNetPacket packet)
    {
        DealGemstoneReturn(packet, "gem compose result ");
    }

    private void DialogClick_SureCompose(GTDialog dialog, GTDialog.Action action, object obj)
    {

        if (action == GTDialog.Action.OK)
        {
            GemComposeStruct data = obj as GemComposeStruct;
            // Same rule as hole opening: only a positive needGold larger than the player's
            // diamonds opens the charge window.
            if (data.needGold > 0 && data.needGold > FTPlayerLocal.roleInfo.diamond)
            {
                OpenChargeWindow();
            }
            else
            {
                data.bSureCompose = 1;
                requestComposeGemstone(data);
            }
        }
    }

    private void requestOpenPanel_GemstoneList(GemListObj obj)
    {
    }

    private GemListObj FixWaiteData(GemListObj obj)
    {
        if (obj.allHoles.Count > 0)
        {
            // The list is replaced when null or non-empty, so each call starts from an empty list;
            // with no holes it is left as it was.
            if (obj.ignoreAppend == null || obj.ignoreAppend.Count > 0)
                obj.ignoreAppend = new List<int>();

            for (int i = 0; i < obj.allHoles.Count; i++)
            {
                int holeGemstone = obj.allHoles[i];
                if (holeGemstone > 0)
                {
                    // Each filled hole's gem id is looked up as a type_gemappend objectid; gems
                    // without such a row add nothing.
                    GemstoneAppend appendobj = GemstoneSet.getInstance().GetGemStoneAppendObjByID((uint)holeGemstone);
                    if (appendobj != null)
                    {
                        obj.ignoreAppend.Add(appendobj.m_propertyindex);
                    }
                }
            }
        }

        return obj;
    }

    private void OpenGemstoneListWindowCallback(GTWindow win)
    {
    }

    private void CloseWindowBesetResult(TypeObj_Gemstone gemstone)
    {
        updateView("CloseWindowBesetResult", gemstone);
    }

    private void CloseWindowGemstoneList(GemListObj curGemObj)
    {
        updateView("CloseWindowGemstoneList", curGemObj);
    }

    private void OpenWindowUIComposeResult(TypeObj_Gemstone gemstone)
    {
    }

    private void OpenComposeResultWindowCallback(GTWindow win)
    {
    }

    private void OpenWindowUIChangeResult(TypeObj_Gemstone gemstone)
    {
    }

    private void OpenChangeResultWindowCallback(GTWindow win)
    {
    }

    private void OpenWindowUIBesetResult(TypeObj_Gemstone gemstone)
    {
    }

    private void OpenBesetResultWindowCallback(GTWindow win)
    {
    }

    //卸载宝石
    private void OpenGemdetailsAndUnload(GemListObj obj)
    {
        curShowDetailsGemstone = obj;
        // Shows the hole's gem with count 1 and one uninstall button wired to
        // UnloadGemstoneFromEquip.
        UtilityDialogFactory.ShowGoodsDialog((uint)obj.holdGemTypeID, 1, InitProperyDialogBtnForSale(), true);
    }

    public Dictionary<FunctionButton, EventHandler> InitProperyDialogBtnForSale()
    {
        Dictionary<FunctionButton, EventHandler> tempDic = new Dictionary<FunctionButton, EventHandler>();
        tempDic.Add(FunctionButton.uninstallBtn, new EventHandler(UnloadGemstoneFromEquip));

        return tempDic;
    }

    private void UnloadGemstoneFromEquip(GameObject btn_obj)
    {
        // The details dialog is closed before the request is sent.
        UtilityDialogFactory.CloseOpenDialog();
        if (curShowDetailsGemstone != null)
        {
            // The uninstall path reuses the inlay request with BesetType set to 1.
            curShowDetailsGemstone.BesetType = 1;
            requestBesetEquip(curShowDetailsGemstone);
        }
    }

    private void startGotoFindNPC()
    {
        updateView("startGotoFindNPC", null);
    }
    private void startChangeToCompose()
    {
        updateView("startChangeToCompose", null);
    }
}
