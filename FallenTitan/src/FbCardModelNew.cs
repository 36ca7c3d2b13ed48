/*
 * Keeps client-side state for a set of flippable cards and a list of star ratings, filled from
 * server messages and read by the UI through getters and updateView notifications. Start registers
 * OnRecvMessage for the COMMANDS ids, builds the collections and calls Init, which seeds card
 * slots 0 to 3 as unflipped. The Send methods ask the server for card info, a flip or the
 * remaining cards, and OnRecvMessage stores each reply, shifting the server's 1-based card numbers
 * to 0-based keys, before pushing it to the view. Star states arrive as a digit string that
 * ParseStarState turns into entries, with descriptions read from the local table through the
 * shared m_path query buffer.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using ZalveFen;
using FallenTitan;

public class FbCardModelNew : BaseModel
{
    public FbCardModelNew(Model_Type type_id)
        : base(type_id)
    {

    }

    /// <summary>
    /// Keys are 0-based card slots; each value holds the server card data in m_card_info (not set
    /// for the placeholders Init creates) and whether that card counts as flipped.
    /// </summary>
    private Dictionary<int, CFbCardInfo> m_all_card_info;   //fb卡信息
    /// <summary>
    /// One entry per character of the last non-empty star state string, in string order, so index i
    /// is star i+1 in the local table.
    /// </summary>
    private List<CFbStarState> m_all_star_states;          //fb 三星评价状态

    /// <summary>
    /// Number of placeholder slots Init creates, giving keys 0 to 3.
    /// </summary>
    public static readonly int m_max_card_nums = 4;

    //需要监听的Message
    private static int[] COMMANDS = new int[] {
         5655,
         5653,
         5651,
         100064,
         100028,
    };
    /// <summary>
    /// 通过编号取得卡片信息
    /// </summary>
    /// <param name="card_num"></param>
    /// <returns></returns>
    public CFbCardInfo GetCardInfoByNum(int card_num)
    {
        if (null == m_all_card_info)
            return null;

        if(m_all_card_info.ContainsKey(card_num))
        {
            // Hands back the result of Clone on the stored entry rather than the entry itself; an
            // unknown key or a call before Start gives null.
            return m_all_card_info[card_num].Clone();
        }
        return null;
    }

    /// <summary>
    /// 更新卡片翻开状态
    /// </summary>
    /// <param name="card_num"></param>
    /// <param name="is_flop"></param>
    public void SetCardInfoFlop(int card_num, bool is_flop)
    {
        if (null == m_all_card_info)
            return;

        if (m_all_card_info.ContainsKey(card_num))
        {
            m_all_card_info[card_num].m_is_flop = is_flop;
        }
    }

    /// <summary>
    /// 取得未翻开卡牌数量
    /// </summary>
    /// <returns></returns>
    public int GetUnFlopCardNum()
    {
        // -1 marks that Start has not built the dictionary yet, so callers can tell it apart from
        // zero unflipped cards.
        if (null == m_all_card_info)
            return -1;
        int unflippedCount = 0;
        foreach (var val in m_all_card_info)
        {
            if (null == val.Value)
                continue;

            if (false == val.Value.m_is_flop)
                unflippedCount++;
        }
        return unflippedCount;
    }

    public int GetFlopCardNum()
    {
        if (null == m_all_card_info)
            return -1;

        // Entries with a null value are skipped by GetUnFlopCardNum, so they count as flipped
        // here; with 4 entries of which 1 is flipped this gives 4 - 3 = 1.
        return m_all_card_info.Count - GetUnFlopCardNum();
    }

    /// <summary>
    /// 获取已翻开卡片NUm数组
    /// </summary>
    /// <param name="card_nums"></param>
    public void GetFlopCardNums(ref int[] card_nums)
    {
        if (null == m_all_card_info)
            return;

        // Keys of flipped cards are packed from index 0 in dictionary enumeration order; the
        // caller's array needs at least GetFlopCardNum slots, and slots past the last flipped card
        // keep their old values.
        int i = 0;
        foreach (var val in m_all_card_info)
        {
            if (null == val.Value)
                continue;

            if (val.Value.m_is_flop)
            {
                card_nums[i] = val.Key;
                i++;
            }
        }
    }

    /// <summary>
    /// 取得本副本共有几颗三星
    /// </summary>
    /// <returns></returns>
    public int GetStarNum()
    {
        if (null == m_all_star_states)
            return -1;

        localItem item = null;
        // m_path is shared with ParseStarState, so it is emptied before each query is built.
        m_path.Remove(0, m_path.Length);
        m_path.Append("select isownstar from type_copy where id = ");
        m_path.Append(ChooseFBModel.FBId);
        // Only a stored value of 1 means the dungeon has stars; any other value makes the count 0
        // even when star states have been parsed, e.g. three parsed states with isownstar 0 return
        // 0.
        bool has_star = (FTFunctionClass.ReadLocalTable(m_path.ToString(), ref item, "isownstar") == 1);
        return has_star == true ? m_all_star_states.Count : 0;
    }

    /// <summary>
    /// 取得三星状态
    /// </summary>
    /// <param name="star_index"></param>
    /// <returns></returns>
    public CFbStarState GetStarState(int star_index)
    {
        if (null == m_all_star_states)
            return null;

        // Out-of-range indexes give null instead of throwing, so the UI can ask for more stars
        // than were parsed.
        if (star_index < 0 || star_index >= m_all_star_states.Count)
            return null;

        return m_all_star_states[star_index];
    }

    void Start()
    {
        base.Start();
        RegisterMsg();
        // The collections and the query buffer must exist before Init runs, since Init clears and
        // fills them.
        m_all_card_info = new Dictionary<int, CFbCardInfo>();
        m_path = new StringBuilder();
        m_all_star_states = new List<CFbStarState>();
        Init();
    }

    public void Init()
    {       
        // Any card data received from the server is dropped here and replaced by fresh unflipped
        // placeholders that carry no m_card_info.
        m_all_card_info.Clear();
        for (int i = 0; i < m_max_card_nums; i++)
        {
            CFbCardInfo info = new CFbCardInfo();
            info.m_is_flop = false;
            this.m_all_card_info.Add(i, info);
        }

        m_all_star_states.Clear();
    }

    public bool JudgeIsVip()
    {
	    // Counts as VIP only when VIP info exists and its level is non-zero.
	    return(PlayerVipMessage.getInterface().getVip() != null && PlayerVipMessage.getInterface().getVip().m_viplv != 0);
    }

    void openwindow()
    {
        GTScene scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
        // Opens the OpenPlateNew prefab on the sub-window layer with FTAuctionWindow as its window
        // type.
        GTWindowManager.OpenWindow(scene, "ui/scene_team_info/OpenPlateNew", GTWindow.WindowLayer.SubWindow, typeof(FTAuctionWindow));
    }

    public override void OnPlayerLogin()
    {
    }

    public override void OnPlayerLogout()
    {
        // After logout no more card or star replies reach OnRecvMessage; OnPlayerLogin registers
        // nothing again.
        UnRegisterMsg();
    }

    void OnDestroy()
    {
        UnRegisterMsg();
    }

    void RegisterMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
            client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
    }

    void UnRegisterMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
            client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
    }

    void ParseStarState(string star_state, uint fbid, uint fb_difficulty)
    {
        // An empty or null string returns before Clear, so the previous star states stay in place.
        if (string.IsNullOrEmpty(star_state))
            return;

        if (null == m_all_star_states)
            return;

        m_all_star_states.Clear();
        string stars = "select describe from type_copy_star where copyid = ";

        localItem item = null;
        for(int i = 0; i < star_state.Length; i++)
	    {
            m_path.Remove(0, m_path.Length);
            m_path.Append(stars);
            m_path.Append(fbid);
            m_path.Append(" and copydifficulty = ");
            m_path.Append(fb_difficulty);
            m_path.Append(" and copystar = ");
            // The table's copystar is 1-based while m_star_index stays 0-based, so index 0 reads
            // copystar 1.
            m_path.Append(i + 1);            

            CFbStarState star_state_info = new CFbStarState();
            // Each character is one star: "102" gives star 0 met, star 1 neither met nor new, and
            // star 2 newly unlocked; any other character leaves both flags false.
            star_state_info.m_is_meet = (star_state.Substring(i, 1).CompareTo(@"1") == 0);
            star_state_info.m_is_new  = star_state.Substring(i,1).CompareTo("2") == 0;// 是否是新解锁的

            star_state_info.m_star_index = i;
            star_state_info.m_condition_name = FTFunctionClass.ReadLocalTableStr(m_path.ToString(), ref item, "describe");

            this.m_all_star_states.Add(star_state_info);
	    }
    }

    public void SendInfoFlopRequestMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
            client.SendMessageEmpty(5652);
    }

    public void SendFlopRequestMsg(int flop_num)
    {
        PBMessage.GM_FlopRequest pNetMsg = new PBMessage.GM_FlopRequest();
        // The server numbers cards from 1, so the 0-based slot index is shifted up here and
        // shifted back down in OnRecvMessage.
        pNetMsg.flopNumber = flop_num + 1;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
            client.SendProtoBuf(5650, pNetMsg);
    }

    public void SendFlopGetrestRequestMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
            client.SendMessageEmpty(5654);
    }



    /// <summary>
    /// Scratch buffer for the local table queries in GetStarNum and ParseStarState.
    /// </summary>
    private StringBuilder m_path;
    /// <summary>
    /// Holds an extend result that arrived before the view asked for it; bNeedSendResult records a
    /// request made before the result arrived.
    /// </summary>
    private PBMessage.GM_PostExtendResult m_extend_result;
    private bool bNeedSendResult = false;

    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage msg = (GameMessage)packet.command;
        switch (msg)
        {
            case GameMessage.GM_INTOFLOP_RETURN:
                {
                    PBMessage.GM_CardInfo pInfoPB = FTGameClient.DeserializeProtoBuf<PBMessage.GM_CardInfo>(packet);
                    if (null == pInfoPB)
                        return;

                    CFbCardInfo one_card_info = new CFbCardInfo();
                    // The message is changed in place, so the view also receives the 0-based
                    // number.
                    pInfoPB.cardNumber = pInfoPB.cardNumber - 1; // 这里要-1
                    one_card_info.m_card_info = pInfoPB;
                    one_card_info.m_is_flop = false;
                    // Remove then Add replaces any existing entry for that slot with the new
                    // unflipped one.
                    if(m_all_card_info.ContainsKey(pInfoPB.cardNumber))
                    {
                        m_all_card_info.Remove(pInfoPB.cardNumber);
                    }
                    m_all_card_info.Add(pInfoPB.cardNumber, one_card_info);
                    updateView("ReceiveInfoFlopResult", pInfoPB.cardNumber);
                }
                break;
            case GameMessage.GM_FLOP_RETURN:
                {
                    PBMessage.GM_FlopReTurn pInfoPB = FTGameClient.DeserializeProtoBuf<PBMessage.GM_FlopReTurn>(packet);
                    if (null == pInfoPB)
                        return;

                    pInfoPB.flopNumber = pInfoPB.flopNumber - 1; // 这里要-1

                    PBMessage.GM_CardInfo new_card_info = null;
                    // Every card number is shifted to 0-based, but only cards before the last are
                    // stored as unflipped; the last one, which the comment below treats as the
                    // card flipped this time, reaches the view only inside pInfoPB.
                    for (int i = 0; i < pInfoPB.cardInfo.Count; i++)
                    {
                        new_card_info = pInfoPB.cardInfo[i];
                        new_card_info.cardNumber = new_card_info.cardNumber - 1; // 这里要-1
                        //这儿应该，忽略本次翻开的卡片
                        if (i != pInfoPB.cardInfo.Count - 1)
                        {
                            if (this.m_all_card_info.ContainsKey(new_card_info.cardNumber))
                                this.m_all_card_info.Remove(new_card_info.cardNumber);

                            CFbCardInfo card_info = new CFbCardInfo();
                            card_info.m_card_info = new_card_info;
                            card_info.m_is_flop = false;
                            this.m_all_card_info.Add(new_card_info.cardNumber, card_info);
                        }
                    }
                    // The whole reply goes to the view, with flopNumber and all card numbers
                    // already 0-based.
                    updateView("ReceiveFlopResult", pInfoPB);
                }
                break;
            case GameMessage.GM_FLOPGETREST_RETURN:
                {
                    PBMessage.GM_FlopGetRestReturn  pInfoPB = FTGameClient.DeserializeProtoBuf<PBMessage.GM_FlopGetRestReturn>(packet);
                    if (null == pInfoPB)
                        return;

                    // A result of 0 marks every entry that has server card data as flipped, while
                    // Init placeholders without m_card_info stay unflipped; the result code is
                    // forwarded either way.
                    if (pInfoPB.result == 0)
                    {
                        foreach (var val in this.m_all_card_info)
                        {
                            if (null == val.Value)
                                continue;

                            if (null != val.Value.m_card_info)
                                val.Value.m_is_flop = true;
                        }
                    }
                    updateView("ReceiveFlopGetrestResult", pInfoPB.result);
                }
                break;
            case GameMessage.GM_NOTIFY_EXTEND_RESULT:
                PBMessage.GM_PostExtendResult post_ext_msg = FTGameClient.DeserializeProtoBuf<PBMessage.GM_PostExtendResult>(packet);
                // Whichever happens first, this message or SendExtendResult, the other one
                // delivers the result to the view once and then clears it.
                this.m_extend_result = post_ext_msg;
                if (bNeedSendResult)
                {
                    bNeedSendResult = false;
                    updateView("ReceiveExtendResult", m_extend_result);
                    m_extend_result = null;
                }
                break;
            case GameMessage.GM_RETURN_STAR_STATE:
                PBMessage.GM_StarState star_msg = FTGameClient.DeserializeProtoBuf<PBMessage.GM_StarState>(packet);
                if (null == star_msg)
                    return;

                // No view notification happens here; the view is told separately through
                // SendStarStateResult.
                ParseStarState(star_msg.m_State, star_msg.m_fbtypeid, star_msg.m_level);
                break;
            default:
                break;
        }
    }

    public void SendExtendResult()
    {
        // If the result is already stored it is delivered and cleared now; otherwise the flag
        // makes the next incoming extend message deliver it at once.
        if (null != m_extend_result)
        {
            bNeedSendResult = false;
            updateView("ReceiveExtendResult", m_extend_result);
            m_extend_result = null;
        }
        else
        {
            bNeedSendResult = true;
        }
    }

    public void SendStarStateResult()
    {
        // The payload is null; the view reads the stars back through GetStarNum and GetStarState.
        updateView("ReceiveStarStateResult", null);
    }
}
