/*
 * Handles the angel table and the holy mark items on the client. Replies from the logic server are
 * copied into client-side data objects and pushed to the windows through updateView keys.
 * m_angel_data holds the table: angel, fragments, free blessings, the filled slots and the slots
 * just picked. m_blesses holds per-item mark data keyed by GMID; it is filled whole at login and
 * then updated piecemeal by eat and lock replies. One-key blessing is a chain: each successful
 * blessing reply sends the next request until a slot limit or a failure stops it. Logout
 * unregisters the handlers and clears every kept value.
 */
using System.Collections.Generic;
using FallenTitan;
using PBMessage;
using ZalveFen;

/// <summary>
/// The holy marks (angel bless): asks the logic server for the angel table and the player's
/// marks, sends the blessings, picks, eats, equips, locks and fragment exchanges the windows ask
/// for, keeps what the replies bring and hands it to the windows.
/// </summary>
public class ShengHenModel : BaseModel
{
    /// <summary>
    /// Slots of the angel table that blessings fill.
    /// </summary>
    public const int MaxCount = 10;

    /// <summary>
    /// Replies and pushes this model handles; the same array is registered in initNetwork and
    /// released at logout.
    /// </summary>
    private static int[] COMMANDS = new int[]
    {
        (int)GameMessage.GM_REQUEST_ANGEL_RETURN,
        (int)GameMessage.GM_ANGEL_BLESS_RETURN,
        (int)GameMessage.GM_ANGEL_VIP_RETURN,
        (int)GameMessage.GM_ANGEL_PICKBLESS_RETURN,
        (int)GameMessage.GM_ANGEL_PICKALLBLESS_RETURN,
        (int)GameMessage.GM_ANGLEBLESS_COST_RETURN,
        (int)GameMessage.GM_BLESS_RETURN,
        (int)GameMessage.GM_BLESS_EAT_RETURN,
        (int)GameMessage.GM_BLESS_ONKEY_EAT_RETURN,
        (int)GameMessage.GM_BLESS_USED_RETURN,
        (int)GameMessage.GM_BLESS_CANCEL_RETURN,
        (int)GameMessage.GM_BLESS_UNLOCK_PACKAGE_RETURN,
        (int)GameMessage.GM_LOCK_BLESS_RETURN,
        (int)GameMessage.GM_UNLOCK__BLESS_RETURN,
        (int)GameMessage.GM_DEBRISEXCHANGE_LIST,
        (int)GameMessage.GM_EXCHANGE_BLESS_RETURN,
    };

    /// <summary>
    /// Set by one-key blessing: each successful blessing sends the next until the table is full.
    /// </summary>
    public bool Is_Auto_Bless = false;

    /// <summary>
    /// The angel table shared with the windows. ReceiveAngelData and the pick replies push this
    /// same object.
    /// </summary>
    private CAngelData m_angel_data = new CAngelData();
    /// <summary>
    /// Level, experience and lock state per mark item, keyed by GMID; GetBlessDataByGmid reads it
    /// for bag items.
    /// </summary>
    private Dictionary<long, GM_BlessData> m_blesses = new Dictionary<long, GM_BlessData>();

    public ShengHenModel() : base(Model_Type.Model_ShengHen)
    {
        // Lists are made up front so counting and clearing work before the first table reply
        // arrives.
        m_angel_data.blesslist = new List<int>();
        m_angel_data.costblesslist = new List<CBlessData>();
    }

    public override void Start()
    {
        initNetwork();
    }

    public override void initNetwork()
    {
        FTGameClient client = GetClient();
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
    }

    public override void OnPlayerLogin()
    {
        // Asks for every mark's data; the GM_BLESS_RETURN reply refills m_blesses but pushes
        // nothing to the windows.
        SendEmpty(GameMessage.GM_BLESS_REQUEST);
    }

    public override void OnPlayerLogout()
    {
        FTGameClient client = GetClient();
        if (client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
        // Clearing here means a later login starts from an empty table and stops any running
        // one-key chain.
        m_blesses.Clear();
        m_angel_data.blesslist.Clear();
        m_angel_data.costblesslist.Clear();
        Is_Auto_Bless = false;
    }

    public int GetCurrentBlessCount()
    {
        // Counts the filled table slots; the one-key chain compares this with MaxCount.
        return m_angel_data.blesslist.Count;
    }

    /// <summary>
    /// The bless data of a holy mark in the bag, or null when the server sent none for it.
    /// </summary>
    public CBlessData GetBlessDataByGmid(BagObject obj)
    {
        GM_BlessData data;
        if (obj == null || !m_blesses.TryGetValue(obj.GMID, out data))
        {
            return null;
        }
        // A new object is built per call; the type comes from the bag object, not from the stored
        // data, and the slot position stays unset.
        CBlessData bless = new CBlessData();
        bless.typeid = (int)obj.ObjetType;
        bless.level = data.level;
        bless.exp = data.exp;
        bless.islock = data.islock;
        return bless;
    }

    #region requests
    private void SendRequestAngelDataMsg()
    {
        SendEmpty(GameMessage.GM_REQUEST_ANGEL);
    }

    private void SendAngelData()
    {
        updateView("ReceiveAngelData", m_angel_data);
    }

    private void SendRequestAngelBlessMsg()
    {
        GM_AngelBless request = new GM_AngelBless();
        request.roleid = FTPlayerLocal.roleInfo.m_RoleID;
        Send(GameMessage.GM_ANGEL_BLESS, request);
    }

    private void SendAutoAngelBlessMsg()
    {
        // The flag is raised before the first request, so ProcessAngelBless keeps the chain going
        // from that first reply on.
        Is_Auto_Bless = true;
        SendRequestAngelBlessMsg();
    }

    private void SendRequestVipAngelBlessMsg()
    {
        GM_AngelVip request = new GM_AngelVip();
        request.roleid = FTPlayerLocal.roleInfo.m_RoleID;
        Send(GameMessage.GM_ANGEL_VIP, request);
    }

    private void SendPickBlessMsg(int pos)
    {
        GM_PickBless request = new GM_PickBless();
        request.pos = pos;
        Send(GameMessage.GM_ANGEL_PICKBLESS, request);
    }

    private void SendPickAllBlessMsg()
    {
        SendEmpty(GameMessage.GM_ANGEL_PICKALLBLESS);
    }

    public void SendAngleBlessCostMsg()
    {
        SendEmpty(GameMessage.GM_ANGLEBLESS_COST_REQUEST);
    }

    public void SendBlessEatMsg(long eatgmid, long foodgmid)
    {
        GM_BlessEat request = new GM_BlessEat();
        request.eatgmid = eatgmid;
        request.foodgmid = foodgmid;
        Send(GameMessage.GM_BLESS_EAT, request);
    }

    public void SendAutoBlessEatMsg()
    {
        SendEmpty(GameMessage.GM_BLESS_ONKEY_EAT);
    }

    public void SendBlessEquipMsg(long gmid, int pos)
    {
        GM_BlessUse request = new GM_BlessUse();
        request.gmid = gmid;
        request.pos = pos;
        Send(GameMessage.GM_BLESS_USED, request);
    }

    public void SendBlessUnloadMsg(int pos)
    {
        GM_BlessCancel request = new GM_BlessCancel();
        request.pos = pos;
        Send(GameMessage.GM_BLESS_CANCEL, request);
    }

    public void SendBlessUnlockPackageMsg(int gridnum)
    {
        GM_BlessPackageUnlock request = new GM_BlessPackageUnlock();
        request.gridnum = gridnum;
        Send(GameMessage.GM_BLESS_UNLOCK_PACKAGE, request);
    }

    public void SendLockBlessMsg(long gmid)
    {
        GM_LockBless request = new GM_LockBless();
        request.gmid = gmid;
        Send(GameMessage.GM_LOCK__BLESS, request);
    }

    public void SendUnlockBlessMsg(long gmid)
    {
        GM_UnLockBless request = new GM_UnLockBless();
        request.gmid = gmid;
        Send(GameMessage.GM_UNLOCK__BLESS, request);
    }

    public void SendChageListMsg()
    {
        SendEmpty(GameMessage.GM_REQUEST_DEBRISEXCHAGELIST);
    }

    /// <summary>
    /// Asks to buy the holy mark of the given type with fragments.
    /// </summary>
    public void SendExchangeBlessMsg(int blesstype)
    {
        GM_ExchangeBless request = new GM_ExchangeBless();
        request.blesstype = blesstype;
        Send(GameMessage.GM_EXCHANGE_BLESS, request);
    }
    #endregion

    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        switch ((GameMessage)packet.command)
        {
            case GameMessage.GM_REQUEST_ANGEL_RETURN:
                SetAngelData(FTGameClient.DeserializeProtoBuf<GM_AngelData>(packet));
                // A freshly fetched table has no picks pending, so the previous pick list is
                // dropped before the view gets the data.
                m_angel_data.costblesslist.Clear();
                SendAngelData();
                break;
            case GameMessage.GM_ANGEL_BLESS_RETURN:
                ProcessAngelBless(FTGameClient.DeserializeProtoBuf<GM_AngelBlessReturn>(packet));
                break;
            case GameMessage.GM_ANGEL_VIP_RETURN:
                {
                    GM_AngelVipReturn response = FTGameClient.DeserializeProtoBuf<GM_AngelVipReturn>(packet);
                    CAngelVipReturn vip_return = new CAngelVipReturn();
                    vip_return.result = response.result;
                    vip_return.angel = response.angel;
                    // The angel is stored only on result 0, but the view gets both the result and
                    // the angel either way.
                    if (response.result == 0)
                    {
                        m_angel_data.blessangel = response.angel;
                    }
                    updateView("ReceiveVipAngelBlessResult", vip_return);
                }
                break;
            case GameMessage.GM_ANGEL_PICKBLESS_RETURN:
                {
                    GM_PickBlessReturn response = FTGameClient.DeserializeProtoBuf<GM_PickBlessReturn>(packet);
                    m_angel_data.costblesslist.Clear();
                    // The pick is read from the old slot list before SetAngelData replaces it; in
                    // the other order the position would point into the new table.
                    AddPicked(response.pos);
                    m_angel_data.result = response.result;
                    SetAngelData(response.angel);
                    updateView("ReceivePickAngelBlessReturn", m_angel_data);
                }
                break;
            case GameMessage.GM_ANGEL_PICKALLBLESS_RETURN:
                {
                    GM_PickAllBlessReturn response = FTGameClient.DeserializeProtoBuf<GM_PickAllBlessReturn>(packet);
                    m_angel_data.costblesslist.Clear();
                    // Each reported position is recorded in turn; afterwards m_angel_data.pos
                    // holds the last valid one.
                    foreach (int pos in response.pos)
                    {
                        AddPicked(pos);
                    }
                    m_angel_data.result = response.result;
                    SetAngelData(response.angel);
                    updateView("ReceivePickAllAngelBlessResult", m_angel_data);
                }
                break;
            case GameMessage.GM_ANGLEBLESS_COST_RETURN:
                updateView("ReceiveAngelBlessCostReturn", FTGameClient.DeserializeProtoBuf<GM_AngelBlessCostTypeReturn>(packet));
                break;
            case GameMessage.GM_BLESS_RETURN:
                {
                    GM_AllBlessInfo response = FTGameClient.DeserializeProtoBuf<GM_AllBlessInfo>(packet);
                    // The whole map is rebuilt from this reply; a GMID that appears twice keeps
                    // its last entry.
                    m_blesses.Clear();
                    foreach (GM_BlessData data in response.blesses)
                    {
                        m_blesses[data.gmid] = data;
                    }
                }
                break;
            case GameMessage.GM_BLESS_EAT_RETURN:
                {
                    GM_BlessEatReturn response = FTGameClient.DeserializeProtoBuf<GM_BlessEatReturn>(packet);
                    // The updated mark data from the reply replaces the stored entry, so the next
                    // bag lookup shows the new level and experience.
                    KeepBless(response.dstblessdata);
                    CBlessEatReturn eat_return = new CBlessEatReturn();
                    eat_return.result = response.result;
                    updateView("ReceiveBlessEatResult", eat_return);
                }
                break;
            case GameMessage.GM_BLESS_ONKEY_EAT_RETURN:
                {
                    GM_BlessEatAllReturn response = FTGameClient.DeserializeProtoBuf<GM_BlessEatAllReturn>(packet);
                    KeepBless(response.dstblessdata);
                    updateView("ReceiveBlessEatAllResult", response);
                }
                break;
            case GameMessage.GM_BLESS_USED_RETURN:
                updateView("ReceiveBlessEquipResult", FTGameClient.DeserializeProtoBuf<GM_BlessUseReturn>(packet).result);
                break;
            case GameMessage.GM_BLESS_CANCEL_RETURN:
                updateView("ReceiveBlessUnloadResult", FTGameClient.DeserializeProtoBuf<GM_BlessCancelReturn>(packet).result);
                break;
            case GameMessage.GM_BLESS_UNLOCK_PACKAGE_RETURN:
                updateView("ReceiveBlessUnlockPackageResult", FTGameClient.DeserializeProtoBuf<GM_BlessPackageUnlockReturn>(packet).result);
                break;
            case GameMessage.GM_LOCK_BLESS_RETURN:
                {
                    GM_LockBlessReturn response = FTGameClient.DeserializeProtoBuf<GM_LockBlessReturn>(packet);
                    // MakeBlessInfo stores the changed mark before building what the view gets, so
                    // lock state is current for bag lookups too.
                    updateView("ReceiveLockBlessResult", MakeBlessInfo(response.result, response.blessdata));
                }
                break;
            case GameMessage.GM_UNLOCK__BLESS_RETURN:
                {
                    GM_UnLockBlessReturn response = FTGameClient.DeserializeProtoBuf<GM_UnLockBlessReturn>(packet);
                    updateView("ReceiveUnLockBlessResult", MakeBlessInfo(response.result, response.blessdata));
                }
                break;
            case GameMessage.GM_DEBRISEXCHANGE_LIST:
                {
                    CDebrisExchlist list = new CDebrisExchlist();
                    // Only the mark type of each exchange entry is passed to the view.
                    foreach (GM_DebrisExchItem item in FTGameClient.DeserializeProtoBuf<Gm_DebrisExchList>(packet).items)
                    {
                        CDebrisWxchItem one = new CDebrisWxchItem();
                        one.blesstype = item.blesstype;
                        list.items.Add(one);
                    }
                    updateView("ReceiveExchListResult", list);
                }
                break;
            case GameMessage.GM_EXCHANGE_BLESS_RETURN:
                {
                    GM_ExchangeBlessReturn response = FTGameClient.DeserializeProtoBuf<GM_ExchangeBlessReturn>(packet);
                    CExchangeBlessReturn result = new CExchangeBlessReturn();
                    result.result = response.result;
                    result.debrisnum = response.debrisnum;
                    updateView("ReceiveExchResult", result);
                }
                break;
        }
    }

    /// <summary>
    /// A blessing answered: the new mark takes the next slot; one-key blessing goes on while it
    /// succeeds and a slot is free.
    /// </summary>
    private void ProcessAngelBless(GM_AngelBlessReturn response)
    {
        CAngelBlessReturn bless_return = new CAngelBlessReturn();
        bless_return.result = response.result;
        bless_return.angel = response.angel;
        bless_return.blesstype = response.blesstype;
        // The angel before this blessing is captured first, because a successful reply overwrites
        // blessangel just below.
        bless_return.last_angel = m_angel_data.blessangel;
        if (response.result == 0)
        {
            // The new mark type goes to the end of the slot list; one-key blessing stops on the
            // count this list reaches.
            m_angel_data.blesslist.Add(response.blesstype);
            m_angel_data.blessangel = response.angel;
            // A successful blessing sets the free count to 0; on failure the view gets the
            // unchanged value.
            m_angel_data.freebless = 0;
        }
        bless_return.freebless = m_angel_data.freebless;
        updateView("ReceieveAngelBlessResult", bless_return);

        // The chain goes on only while each reply succeeds. For example, with 9 filled slots a
        // success makes 10, which reaches MaxCount, so the flag is cleared and no request follows.
        // A failure also clears it.
        if (Is_Auto_Bless && response.result == 0 && GetCurrentBlessCount() < MaxCount)
        {
            SendRequestAngelBlessMsg();
        }
        else
        {
            Is_Auto_Bless = false;
        }
    }

    private void SetAngelData(GM_AngelData data)
    {
        if (data == null)
        {
            return;
        }
        m_angel_data.blessangel = data.blessangel;
        m_angel_data.blessdebris = data.blessdebris;
        m_angel_data.freebless = data.freebless;
        // The slot list is replaced by a new copy of the message's list; a null message leaves all
        // fields, including slots, as they were.
        m_angel_data.blesslist = new List<int>(data.blesslist);
    }

    /// <summary>
    /// Notes the mark picked from a table slot, before the new table replaces the slots.
    /// </summary>
    private void AddPicked(int pos)
    {
        // A position outside the current slots is ignored, so nothing is recorded for it.
        if (pos < 0 || pos >= m_angel_data.blesslist.Count)
        {
            return;
        }
        CBlessData picked = new CBlessData();
        // Example: slots [5, 8, 3] and position 1 record a picked mark of type 8 at position 1.
        picked.typeid = m_angel_data.blesslist[pos];
        picked.pos = pos;
        m_angel_data.costblesslist.Add(picked);
        m_angel_data.pos = pos;
    }

    private void KeepBless(GM_BlessData data)
    {
        if (data != null)
        {
            // Data without a value is skipped; otherwise the entry for its GMID is added or
            // replaced.
            m_blesses[data.gmid] = data;
        }
    }

    private BlessInfo MakeBlessInfo(int result, GM_BlessData data)
    {
        KeepBless(data);
        BlessInfo info = new BlessInfo();
        info.result = result;
        // Without mark data the view gets only the result code, and bless_data stays unset; with
        // data, the type goes on the outer object, not on bless_data.
        if (data != null)
        {
            info.bless_data = new CBlessData();
            info.bless_data.level = data.level;
            info.bless_data.exp = data.exp;
            info.bless_data.islock = data.islock;
            info.typeid = data.blesstype;
            info.level = data.level;
            info.exp = data.exp;
        }
        return info;
    }
}
