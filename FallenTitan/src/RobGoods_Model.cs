/*
 * Drives the plunder feature's client side: its handler turns each logic-server reply into window
 * updates through updateView keys, and the private senders build the matching requests. A piece's
 * list must be opened first, because OpenRobListUI stores the piece id that both the list refresh
 * and a plunder send. RobOnePlayer then remembers the target, clears the last result and opens the
 * result window at once. The reply fills m_result, which the window gets either straight away or
 * later through CheckShowCurRobResult. Energy and buy counters come in on separate messages but
 * share one object, so every energy update carries both.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;
using PBMessage;

/// <summary>
/// Plundering pieces (黄金矿工): the compose window opened by NPG_ROB, a piece's window, the list
/// of players holding the piece, one of them robbed (refused here while the energy, exv, is below
/// a plunder's cost), the flop card after it, the energy bought with diamonds and an item composed
/// from its pieces; the requests go to the logic server and its replies to the windows.
/// </summary>
public class RobGoods_Model : BaseModel
{
    /// <summary>
    /// Reply and push commands this model listens to; the same array is handed to register and
    /// unregister, so a command added here is handled and released together. Request commands are
    /// not listed, since only replies arrive here.
    /// </summary>
    private static int[] COMMANDS = new int[]
    {
        (int)GameMessage.GM_ROBGOODS_QUERYGOODS_RETURN,
        (int)GameMessage.GM_ROBGOODS_ENTRYGOODSUI_RETURN,
        (int)GameMessage.GM_ROBGOODS_SEND_EXV_INFO,
        (int)GameMessage.GM_ROBGOODS_QUICKROBGOODS_RETURN,
        (int)GameMessage.GM_ROBGOODS_OPENFLOP_RETURN,
        (int)GameMessage.GM_ROBGOODS_EXV_BASEINFO_RETURN,
        (int)GameMessage.GM_ROBGOODS_COMPOUND_RETURN,
        (int)GameMessage.GM_ROBGOODS_BUYEXV_RETURN,
        (int)GameMessage.GM_ROBGOODS_BUYEXVINFO_RETURN,
    };

    /// <summary>
    /// Filled by two messages, current/max energy from GM_ROBGOODS_SEND_EXV_INFO and the buy
    /// counters from GM_ROBGOODS_BUYEXVINFO_RETURN, and lowered locally by each plunder; each
    /// message overwrites only its own fields.
    /// </summary>
    private RobExvInfo m_exv = new RobExvInfo();
    /// <summary>
    /// Cost per plunder and recovery figures from GM_ROBGOODS_EXV_BASEINFO_RETURN; RobOnePlayer
    /// checks its m_CostExv against the current energy.
    /// </summary>
    private RobBasInfoStruct m_base = new RobBasInfoStruct();
    /// <summary>
    /// Piece whose holder list is open; set by OpenRobListUI and read by both the list refresh and
    /// the plunder request.
    /// </summary>
    private int m_piece_id;
    /// <summary>
    /// Target of the plunder in flight, kept so the reply, which does not name the target, can be
    /// tied to it.
    /// </summary>
    private RobPlayerInfo m_robbed;
    /// <summary>
    /// Result of the last successful plunder; null while a plunder is pending, after a refused one,
    /// or once a new list opens.
    /// </summary>
    private RobPlayerResult m_result;

    public RobGoods_Model() : base(Model_Type.Model_RobGoods)
    {
    }

    public override void Start()
    {
        // Handlers go on before the button, so replies to anything the compose window asks for are
        // already routed.
        initNetwork();
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_ROB, OpenRobComposeUI);
    }

    public override void initNetwork()
    {
        FTGameClient client = GetClient();
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
    }

    public override void OnPlayerLogout()
    {
        FTGameClient client = GetClient();
        if (client != null)
        {
            // Unregisters with a new delegate over the same method and target, which compares
            // equal to the one given at registration.
            client.UnRegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
    }

    #region windows
    private void OpenRobComposeUI()
    {
        OpenWindow("ui/scene_RobGoods/RobCompose", GTWindow.WindowLayer.SubWindow, typeof(RobComposeWindow), null);
    }

    private void OpenRobStuffInfoUI(ComposeItemInfo info)
    {
        // The callback gets the created window so the recipe can be handed over before it shows.
        OpenWindow("ui/scene_RobGoods/RobStuffInfo", GTWindow.WindowLayer.GrandsonWindow, typeof(RobStuffInfoWindow),
            win => ((RobStuffInfoWindow)win).SetComposeStuffInfo(info));
    }

    private void OpenRobListUI(int pieceID)
    {
        // Stored before the window opens, so a list refresh the new window asks for already uses
        // this piece.
        m_piece_id = pieceID;
        OpenWindow("ui/scene_RobGoods/RobList", GTWindow.WindowLayer.GrandsonWindow, typeof(RobListWindow),
            win => ((RobListWindow)win).SetRobObjID(pieceID));
    }

    private void OpenBuyExvWindow()
    {
        OpenWindow("ui/scene_RobGoods/RobExvBuy", GTWindow.WindowLayer.Dialog, typeof(RobExvBuyWindow), null);
    }

    private void OpenWindow(string path, GTWindow.WindowLayer layer, System.Type type, GTWindowManager.OpenWindowCallback callback)
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        // Without a current scene the request is dropped quietly and the callback never runs.
        if (scene != null)
        {
            GTWindowManager.OpenWindow(scene, path, layer, type, callback);
        }
    }

    /// <summary>
    /// The compose window hands itself over for the pieces of the item it shows.
    /// </summary>
    private void OneStuffInfoUpdata(GameObject view)
    {
        // The key matches the updateView call in GM_ROBGOODS_QUERYGOODS_RETURN, so recipe replies
        // reach the view registered here.
        RegisterViewObject("OneStuffInfoUpdata", view);
    }

    /// <summary>
    /// A new list opens: the last plunder's result is done with.
    /// </summary>
    private void EndRobResultShow()
    {
        m_result = null;
    }

    /// <summary>
    /// The result window's battle has played out: it gets the result once the server's is here.
    /// </summary>
    private void CheckShowCurRobResult()
    {
        // The reply and the window's battle animation can finish in either order. If the reply
        // came first, it was pushed before the window was ready, and this call pushes it again. If
        // nothing has arrived yet, or the plunder was refused, it does nothing.
        if (m_result != null)
        {
            updateView("RobEndShowResult", m_result);
        }
    }

    /// <summary>
    /// The result window closed: the list closes and the compose window counts its pieces again.
    /// </summary>
    private void CloseResultCardUIAndDoOP()
    {
        // Pushes m_result as it stands, so the receiving views get null when no successful result
        // was kept.
        updateView("UIEffDoneAndDealItemChange", m_result);
    }
    #endregion

    #region requests
    private void SendGetMyExvInfo()
    {
        SendEmpty(GameMessage.GM_ROBGOODS_EXVINFO_REQUEST);
    }

    private void SendGetExvBaseInfo()
    {
        SendEmpty(GameMessage.GM_ROBGOODS_EXV_BASEINFO_REQUEST);
    }

    private void SendGetExvBuyInfo()
    {
        SendEmpty(GameMessage.GM_ROBGOODS_BUYEXVINFO_REQUEST);
    }

    private void SendBuyExvByCost()
    {
        SendEmpty(GameMessage.GM_ROBGOODS_BUYEXV_REQUEST);
    }

    private void SendGetNewMyRobList()
    {
        // Asks for the holders of the piece stored by the last OpenRobListUI.
        GM_RobGoodsPiece_Request request = new GM_RobGoodsPiece_Request();
        request.m_PieceId = m_piece_id;
        Send(GameMessage.GM_ROBGOODS_ENTRYGOODSUI_REQUEST, request);
    }

    private void GetComposeInfoByComposeID(int composeID)
    {
        GM_RobGoods_Request request = new GM_RobGoods_Request();
        request.m_GoodsId = composeID;
        Send(GameMessage.GM_ROBGOODS_QUERYGOODS_REQUEST, request);
    }

    private void SendComposeOneItem(int composeID)
    {
        GM_RobGoods_Com_Request request = new GM_RobGoods_Com_Request();
        request.m_GoodsId = composeID;
        Send(GameMessage.GM_ROBGOODS_COMPOUND_REQUEST, request);
    }

    /// <summary>
    /// A plunder takes the energy its base info names; with less left it is refused here.
    /// </summary>
    private void RobOnePlayer(RobPlayerInfo player)
    {
        if (player == null)
        {
            return;
        }
        // A local check against the last energy and cost the server sent; when it fails no request
        // is made and the target and result stay untouched.
        if (m_exv.m_NowEXV < m_base.m_CostExv)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("RobGoods ExvNotEnough"));
            return;
        }
        // Set before sending so the reply can attach the target; clearing the result stops
        // CheckShowCurRobResult from replaying the previous plunder.
        m_robbed = player;
        m_result = null;
        GM_RobGoods_QuickRob_Request request = new GM_RobGoods_QuickRob_Request();
        request.m_ObjId = m_piece_id;
        request.m_RolePos = player.m_RolePos;
        Send(GameMessage.GM_ROBGOODS_QUICKROBGOODS_REQUEST, request);
        // The result window opens without waiting for the reply; it shows the target from this
        // callback and gets the outcome later through RobEndShowResult.
        OpenWindow("ui/scene_RobGoods/RobResult", GTWindow.WindowLayer.Dialog, typeof(RobResultWindow),
            win => ((RobResultWindow)win).SetRobPLayerInfo(player));
    }

    /// <summary>
    /// Cards are counted from 1 on the wire.
    /// </summary>
    private void SendOpenOneFlopCard(int pos)
    {
        GM_RobGoods_OpenFlop_Request request = new GM_RobGoods_OpenFlop_Request();
        // The position is sent unchanged, so the caller has to convert to the 1-based count
        // itself; replies are turned back to 0-based in the handler.
        request.m_Pos = pos;
        Send(GameMessage.GM_ROBGOODS_OPENFLOP_REQUEST, request);
    }
    #endregion

    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        switch ((GameMessage)packet.command)
        {
            case GameMessage.GM_ROBGOODS_SEND_EXV_INFO:
                {
                    // Only current and maximum energy arrive here; the buy fields already in m_exv
                    // stay as they were, and the view gets the merged object.
                    GM_RobGoods_EXV exv = FTGameClient.DeserializeProtoBuf<GM_RobGoods_EXV>(packet);
                    m_exv.m_NowEXV = exv.m_NowEXV;
                    m_exv.m_MaxEXV = exv.m_MaxEXV;
                    updateView("ShowMyExvValue", m_exv);
                }
                break;
            case GameMessage.GM_ROBGOODS_EXV_BASEINFO_RETURN:
                {
                    GM_RobGoods_ExvInfo_Return info = FTGameClient.DeserializeProtoBuf<GM_RobGoods_ExvInfo_Return>(packet);
                    m_base.m_CostExv = info.m_CostExv;
                    m_base.m_ReTime = info.m_ReTime;
                    m_base.m_ReExvCount = info.m_ReExvCount;
                    updateView("ShowExvBaseInfo", m_base);
                }
                break;
            case GameMessage.GM_ROBGOODS_BUYEXVINFO_RETURN:
                {
                    GM_RobGoods_BuyEXVInfo_Return info = FTGameClient.DeserializeProtoBuf<GM_RobGoods_BuyEXVInfo_Return>(packet);
                    m_exv.m_NowBuyCount = info.m_NowBuyCount;
                    m_exv.m_MaxBuyCount = info.m_MaxBuyCount;
                    m_exv.m_BuyNeedDiamond = info.m_BuyNeedDiamond;
                    m_exv.m_AddEXV = info.m_AddEXV;
                    updateView("ShowMyExvValue", m_exv);
                }
                break;
            case GameMessage.GM_ROBGOODS_BUYEXV_RETURN:
                {
                    GM_RobGoods_BuyEXV_Return result = FTGameClient.DeserializeProtoBuf<GM_RobGoods_BuyEXV_Return>(packet);
                    // The prompt text is looked up by a key that ends in the numeric result, so
                    // each result code needs its own localized entry.
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("RobGoods BuyExvResult " + result.m_Result));
                    // After any purchase attempt the buy counters and price are fetched again;
                    // their reply refreshes the energy view.
                    SendGetExvBuyInfo();
                }
                break;
            case GameMessage.GM_ROBGOODS_ENTRYGOODSUI_RETURN:
                {
                    GM_RobGoods_EntryGoodsUI_Return list = FTGameClient.DeserializeProtoBuf<GM_RobGoods_EntryGoodsUI_Return>(packet);
                    // Copies the players in server order; an empty list still yields an empty
                    // array, so the view is told there is nobody to plunder.
                    RobPlayerInfo[] players = new RobPlayerInfo[list.m_PlayerInfo.Count];
                    for (int i = 0; i < players.Length; i++)
                    {
                        GM_RobGoods_PlayerInfo one = list.m_PlayerInfo[i];
                        players[i] = new RobPlayerInfo();
                        players[i].m_RoleName = one.m_RoleName;
                        players[i].m_RolePro = one.m_RolePro;
                        players[i].m_RolePos = one.m_RolePos;
                        players[i].m_Probability = one.m_Probability;
                    }
                    updateView("ShowListAboutPlayer", players);
                }
                break;
            case GameMessage.GM_ROBGOODS_QUICKROBGOODS_RETURN:
                {
                    GM_RobGoods_QuickRob_Return rob = FTGameClient.DeserializeProtoBuf<GM_RobGoods_QuickRob_Return>(packet);
                    // A refused plunder only shows a prompt keyed by its code: m_result stays
                    // null, energy is not changed, and the result window gets no outcome.
                    if (rob.m_Result != 0)
                    {
                        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("RobGoods RobResult " + rob.m_Result));
                        break;
                    }
                    m_result = new RobPlayerResult();
                    // The server sends flags as integers; any nonzero value counts as a win.
                    m_result.m_bWin = rob.m_iswin != 0;
                    m_result.robPlayer = m_robbed;
                    m_result.m_Exp = rob.m_Exp;
                    m_result.m_Gold = rob.m_Gold;
                    m_result.m_SubExv = rob.m_SubExv;
                    // The item id is kept only when m_isget is nonzero; otherwise it is 0, while
                    // the count is copied as sent.
                    m_result.m_ObjId = rob.m_isget != 0 ? rob.m_ObjId : 0;
                    m_result.m_ObjNum = rob.m_ObjNum;
                    // Energy is lowered locally by what the server reports as spent, e.g. 10 with
                    // m_SubExv 2 leaves 8, without waiting for a new energy push.
                    m_exv.m_NowEXV -= rob.m_SubExv;
                    updateView("ShowMyExvValue", m_exv);
                    // Pushed now in case the result window is already waiting;
                    // CheckShowCurRobResult covers the case where it asks later.
                    updateView("RobEndShowResult", m_result);
                }
                break;
            case GameMessage.GM_ROBGOODS_OPENFLOP_RETURN:
                {
                    GM_RobGoods_OpenFlop_Return flop = FTGameClient.DeserializeProtoBuf<GM_RobGoods_OpenFlop_Return>(packet);
                    CardDataInfo[] cards = new CardDataInfo[flop.m_Reward.Count];
                    for (int i = 0; i < cards.Length; i++)
                    {
                        cards[i] = new CardDataInfo();
                        // Card positions come 1-based from the server and go 0-based to the view:
                        // m_Pos 3 becomes m_CardPos 2.
                        cards[i].m_CardPos = flop.m_Reward[i].m_Pos - 1;
                        cards[i].m_ItemID = flop.m_Reward[i].m_ObjId;
                        cards[i].m_Itemnum = flop.m_Reward[i].m_ObjNum;
                    }
                    updateView("UpdataCardInfo", cards);
                }
                break;
            case GameMessage.GM_ROBGOODS_QUERYGOODS_RETURN:
                {
                    GM_RobGoods_GoodsInfo_Return goods = FTGameClient.DeserializeProtoBuf<GM_RobGoods_GoodsInfo_Return>(packet);
                    // A failed query is dropped without a prompt, and the compose window keeps
                    // what it showed.
                    if (goods.m_Result != 0)
                    {
                        break;
                    }
                    ComposeItemInfo info = new ComposeItemInfo();
                    info.composeID = goods.m_GoodsId;
                    // The local recipe matching the id is taken from its category's list; if none
                    // matches, the freshly made info with only composeID set is used.
                    foreach (ComposeItemInfo one in RobGoodsSet.GetOneSortComposeItemInfo(ComposeTypeOf(goods.m_GoodsId)))
                    {
                        if (one.composeID == goods.m_GoodsId)
                        {
                            info = one;
                        }
                    }
                    // The server's pieces and the numbers it asks for.
                    info.struffItems.Clear();
                    foreach (GM_RobGoods_GoodsInfo piece in goods.m_Info)
                    {
                        materialStruct stuff = new materialStruct();
                        stuff.itemID = piece.m_pieceId;
                        stuff.itemNum = piece.m_NeedNum;
                        // How many of each piece the player owns is read from the chip bag at
                        // reply time, not sent by the server.
                        stuff.ownNum = (int)PlayerBagManager.getInstance().GetCountByIdAndBagType((uint)piece.m_pieceId, BagType.enPackageChip);
                        info.struffItems.Add(stuff);
                    }
                    updateView("OneStuffInfoUpdata", info);
                }
                break;
            case GameMessage.GM_ROBGOODS_COMPOUND_RETURN:
                {
                    GM_RobGoods_Com_Return com = FTGameClient.DeserializeProtoBuf<GM_RobGoods_Com_Return>(packet);
                    // The made item is looked up before the result is checked. Success needs both
                    // result 0 and a known item; otherwise the result code drives the prompt.
                    Type_Object made = Local_Type_Object.getInstance().GetObj((uint)com.m_objId);
                    if (com.m_Result == 0 && made != null)
                    {
                        // The item name is placed between its s_color prefix and [-] and filled
                        // into the localized text along with the count.
                        updateView("ComposeItemDone", string.Format(Localization.Localize("RobGoods ComposeDone"), made.s_color + made.m_name + "[-]", com.m_objNum));
                    }
                    else
                    {
                        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("RobGoods ComposeResult " + com.m_Result));
                    }
                }
                break;
        }
    }

    /// <summary>
    /// The category (ComposeType) of a recipe of type_rob_compose.
    /// </summary>
    private ComposeType ComposeTypeOf(int composeID)
    {
        // Scans every category's recipe list and returns the first one containing the id; an id
        // found nowhere falls back to ComposeType.gold.
        foreach (int category in RobGoodsSet.GetRobCategory())
        {
            foreach (ComposeItemInfo one in RobGoodsSet.GetOneSortComposeItemInfo((ComposeType)category))
            {
                if (one.composeID == composeID)
                {
                    return (ComposeType)category;
                }
            }
        }
        return ComposeType.gold;
    }
}
