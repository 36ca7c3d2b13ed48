using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shared state of the chat: the current channel and private partner, the message counters,
/// the views that show each channel, pending item links and the queue of voice clips to play.
/// </summary>
public class ChannelManage
{
    /// <summary>
    /// Messages a channel view keeps; the oldest goes when a new one arrives past this.
    /// </summary>
    private const int MaxMessageCount = 50;

    private static ChannelManage m_interface;

    public ChannelType Id = ChannelType.Comprehensive;
    public int[] chat_num = new int[6];

    public bool private_chat = false;
    public string private_name = string.Empty;
    public int private_Id = 0;
    public int private_vip_lv = 0;

    public int Width = 790;
    public int Hight = 230;
    public Vector3 FixedPos = Vector3.zero;

    public bool is_openChat = false;
    public bool is_loading_model = false;
    public bool is_nextTime = false;
    public bool is_endFb = false;
    public bool is_connect = false;
    public bool is_play_center = false;
    public int nowPlay_Id = 0;
    // The role's clips sent that the voice server has not yet told of.
    public int records_to_send = 0;

    public List<GoodsDetail> sendGoods_list = new List<GoodsDetail>();

    public HandlingMessage<OneChatMessage> compreChannel;
    public HandlingMessage<OneChatMessage> teamChannel;
    public HandlingMessage<OneChatMessage> societyChannel;
    public HandlingMessage<int> compreDelete;
    public HandlingMessage<int> teamDelete;
    public HandlingMessage<int> societyDelete;

    public HandlingMessage<string> sendTeam;
    public HandlingMessage<string> sendGuild;
    public RecordButtonState recordState;
    public applyOneRecord applyRecord;
    public applyPlayRecord applyPlayRecord;

    public delegate void RecordButtonState(int recordId, RecordClick_Listen.RecordState state);

    private Dictionary<ChannelType, Queue<int>> m_shown = new Dictionary<ChannelType, Queue<int>>();
    private List<OneRecord> m_records = new List<OneRecord>();

    private ChannelManage()
    {
    }

    public static ChannelManage GetInterface()
    {
        if (m_interface == null)
        {
            m_interface = new ChannelManage();
        }
        return m_interface;
    }

    /// <summary>
    /// Hands a message to the view of the channel that shows it, and drops that view's oldest
    /// message past MaxMessageCount.
    /// </summary>
    public void nofityMessage(OneChatMessage msg)
    {
        HandlingMessage<OneChatMessage> show = null;
        HandlingMessage<int> delete = null;
        switch (msg.DisplayId)
        {
            case ChannelType.Comprehensive:
                show = compreChannel;
                delete = compreDelete;
                break;
            case ChannelType.Team:
                show = teamChannel;
                delete = teamDelete;
                break;
            case ChannelType.Society:
                show = societyChannel;
                delete = societyDelete;
                break;
        }
        if (show == null)
        {
            return;
        }
        show(msg);

        Queue<int> shown;
        if (!m_shown.TryGetValue(msg.DisplayId, out shown))
        {
            shown = new Queue<int>();
            m_shown.Add(msg.DisplayId, shown);
        }
        shown.Enqueue(msg.itemId);
        if (shown.Count > MaxMessageCount)
        {
            int oldest = shown.Dequeue();
            if (delete != null)
            {
                delete(oldest);
            }
        }
    }

    public void sendOneTeamNofity(string msg)
    {
        if (sendTeam != null)
        {
            sendTeam(msg);
        }
    }

    public void sendOneGuildNofity(string msg)
    {
        if (sendGuild != null)
        {
            sendGuild(msg);
        }
    }

    /// <summary>
    /// Forgets every message, counter, link and clip, as on logout.
    /// </summary>
    public void ClearChatMessage()
    {
        for (int i = 0; i < chat_num.Length; i++)
        {
            chat_num[i] = 0;
        }
        m_shown.Clear();
        sendGoods_list.Clear();
        m_records.Clear();
        nowPlay_Id = 0;
        records_to_send = 0;
        is_play_center = false;
        private_chat = false;
        private_name = string.Empty;
        private_Id = 0;
        Id = ChannelType.Comprehensive;
    }

    /// <summary>
    /// Queues a voice clip; the first one queued becomes the one playing.
    /// </summary>
    public void AddOneRecord(int recordId)
    {
        OneRecord record = new OneRecord();
        record.recordId = recordId;
        m_records.Add(record);
        if (nowPlay_Id == 0)
        {
            nowPlay_Id = recordId;
            if (applyPlayRecord != null)
            {
                applyPlayRecord();
            }
        }
    }

    public OneRecord GetNowRecord()
    {
        if (nowPlay_Id == 0)
        {
            return null;
        }
        return m_records.Find(record => record.recordId == nowPlay_Id);
    }

    /// <summary>
    /// Ends the clip playing and moves on to the next one queued.
    /// </summary>
    public void removeNowRecordId()
    {
        int stopped = nowPlay_Id;
        m_records.RemoveAll(record => record.recordId == stopped);
        is_play_center = false;
        nowPlay_Id = m_records.Count > 0 ? m_records[0].recordId : 0;
        if (recordState != null)
        {
            recordState(stopped, RecordClick_Listen.RecordState.RecordState_Stop);
            if (nowPlay_Id != 0)
            {
                recordState(nowPlay_Id, RecordClick_Listen.RecordState.RecordState_play);
            }
        }
    }

    /// <summary>
    /// The voice chat connection may close once no clip waits to be played or to reach the server.
    /// </summary>
    public bool isChatDisConnect()
    {
        return nowPlay_Id == 0 && !is_play_center && records_to_send == 0;
    }
}
