/*
 * Records voice clips from the microphone, sends them to the voice server and plays clips read
 * back from it. A press starts recording up to 10 seconds at 8000 Hz. Release, or the countdown
 * running out, turns the samples into 16-bit bytes, queues them with their description and asks
 * for a connection. Each frame, once ChannelManage.is_connect is set, the queue is flushed and the
 * current clip is requested if its samples are missing. Read replies reach playRecord, and when
 * playback ends playStop moves on to the next queued clip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;
public class VoiceChat_Listen : MonoBehaviour
{
    private float overtime = 180;   //声音服务器3分钟内无聊天断开连接
    private GameObject record_obj;
    private UILabel count_down_label;
    private float count_down_time = 10;
    /// <summary>
    /// Seconds since the current press; drives the countdown label.
    /// </summary>
    private float time;
    private bool is_record;
    private BaseModel model;
    private BaseModel chat_logicMoel;


    private bool is_send = true;    //是否能发送消息，防止刷屏
    private float interval_count = 5;  //间隔秒数
    private bool is_returnData;  //是否可已发送语音数据
    private float interval_time;  //已经等待的时间
    private bool is_next_send;    //是否下次还能发送

    private float runtime;  //声音服务器已存活的时间

    // The microphone's rate for a clip: 16-bit samples, one channel.
    private const int frequency = 8000;
    private AudioClip record_clip;
    // The clips recorded and not yet sent: the voice server's connection is made for them.
    private List<KeyValuePair<GM_SendAudio, byte[]>> send_list = new List<KeyValuePair<GM_SendAudio, byte[]>>();
    void Start()
    {
        record_obj = transform.Find("record").gameObject;
        if (record_obj == null)
        {
            Helper.LogError("Chat_Listen.cs record_obj is null...");
            return;
        }
        count_down_label = record_obj.transform.Find("text").GetComponent<UILabel>();
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RecordChat);
        if (model == null)
        {
            Helper.LogError("VoiceChat_Listen.cs model is null...");
            return;
        }
        // The registered names match this class's playRecord and ReceiveOneRecord methods.
        model.RegisterViewObject("playRecord", gameObject);
        // Asks for the voice server address up front; the model skips the request if it already
        // holds one.
        model.notifyfunction("RequestAudioIp", null);

        chat_logicMoel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Chat);
        if (chat_logicMoel == null)
        {
            Helper.LogError("VoiceChat_Listen.cs chat_logicMoel is null...");
            return;
        }
        chat_logicMoel.RegisterViewObject("ReceiveOneRecord", gameObject);
        // ChannelManage calls PlayRecordList through this delegate. OnDestroy clears it, so no
        // call reaches a destroyed listener.
        ChannelManage.GetInterface().applyPlayRecord = this.PlayRecordList;
    }
    void OnDestroy()
    {
        ChannelManage.GetInterface().applyPlayRecord = null;
    }
    void Update()
    {
        coolingTime();
        Record_CoundDown();
        if (ChannelManage.GetInterface().is_connect)
        {
            // Both run only while connected: the read of the current clip and the flush of queued
            // clips.
            requestPlayRecord();
            SendRecordList();
            // isChatDisConnect reporting true also drops the voice connection through the model.
            if (ChannelManage.GetInterface().isChatDisConnect() || runtime >= overtime)
            {
                runtime = 0;
                model.notifyfunction("DisConnectRecordChat", null);
            }
        }
    }
    private void coolingTime()
    {
        if (is_send)
            return;
        interval_time += Time.deltaTime;
        // With interval_count 5, sending unlocks once interval_time reaches 5 seconds, and the
        // counter restarts at 0.
        float time = interval_count - interval_time;
        if (time <= 0)
        {
            interval_time = 0;
            is_send = true;
        }
    }
    /// <summary>
    /// 按下开始录音
    /// 发送消息采用录音放开后执行
    /// </summary>
    public void Record_OnPress()
    {
		// Roles below level 10 cannot record; they only get a prompt.
		if(FTPlayerLocal.roleInfo.m_Level < 10) {
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("chat send level"));
			return;
		}
		
        if (!is_send)
        {
            string error_string = Localization.Localize("chat send error 11");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, error_string);
            return;
        }

        if (record_obj == null)
        {
            record_obj = transform.Find("record").gameObject;
        }
        record_obj.SetActive(true);
        time = 0;
        // Default device, no looping, a clip of count_down_time (10) seconds at 8000 Hz.
        // Record_CoundDown releases after the same 10 seconds.
        record_clip = Microphone.Start(null, false, (int)count_down_time, frequency);
        is_record = false;
        // Cooling starts at the press, so the next press is refused for 5 seconds counted from
        // this one.
        is_send = false;
    }

    /// <summary>
    /// The microphone stops; what it heard, as 16-bit samples, is sent as one clip of the channel
    /// the panel is on, which the voice server then tells every role of.
    /// </summary>
    public void Record_OnRelease()
    {
        if (record_clip == null)
            return;
        record_obj.SetActive(false);
        // GetPosition gives the number of samples captured so far, and it is read before
        // Microphone.End stops the device.
        int length = Microphone.GetPosition(null);
        Microphone.End(null);
        float[] samples = new float[length];
        record_clip.GetData(samples, 0);
        // Clearing the clip makes a second release, whether from the button or the countdown,
        // return at the top.
        record_clip = null;
        if (length <= 0)
            return;
        // Two bytes per sample: 16000 samples (2 s) give 32000 bytes, and a sample of 0.5 becomes
        // (short)16383.
        byte[] record_data = new byte[length * 2];
        for (int i = 0; i < length; i++)
        {
            BitConverter.GetBytes((short)(samples[i] * short.MaxValue)).CopyTo(record_data, i * 2);
        }
        GM_GetAudio sendAudio = new GM_GetAudio();
        // Channel numbers are sent one higher than ChannelManage.Id. ReceiveOneRecord subtracts
        // the one back, and GetNameDetail reads them as 1 to 6.
        sendAudio.channel = (int)ChannelManage.GetInterface().Id + 1;
        sendAudio.vip = PlayerVipMessage.getInterface().getVip().m_viplv;
        sendAudio.sendid = FTPlayerLocal.roleInfo.m_RoleID;
        sendAudio.sendname = FTPlayerLocal.roleInfo.m_Name;
        sendAudio.recvname = ChannelManage.GetInterface().private_name;
        // Whole seconds, at least 1: 16000 samples give 2, while 2400 samples (0.3 s) round to 0
        // and become 1.
        sendAudio.audioSecond = Mathf.Max(1, Mathf.RoundToInt((float)length / frequency));
        sendOneRecord(sendAudio, record_data, true);
    }
    //接收服务器返回录音数据
    private void ReceiveOneRecord(GM_GetAudio sendAudio)
    {
        ChannelManage cm = ChannelManage.GetInterface();
        // The server has the role's own clip: the connection need not wait for it any more.
        if (sendAudio.sendid == FTPlayerLocal.roleInfo.m_RoleID && cm.records_to_send > 0)
        {
            cm.records_to_send--;
        }
        // Slot 0 of chat_num supplies the next itemId, as in PickUpGoods.
        cm.chat_num[0]++;
        OneChatMessage msg = new OneChatMessage();
        // Server channel numbers are one above ChannelType values, matching the + 1 in
        // Record_OnRelease.
        msg.Id = (ChannelType)(sendAudio.channel - 1);
        msg.DisplayId = ChannelType.Comprehensive;
        msg.message = GetNameDetail(sendAudio);
        msg.is_new = true;
        msg.itemId = cm.chat_num[0];
        msg.is_vip = sendAudio.vip != 0;
        msg.vip_grade = (int)sendAudio.vip;
        msg.roleId = sendAudio.sendid;
        msg.send_Name = sendAudio.sendname;
        msg.private_name = sendAudio.recvname;
        msg.m_record = new OneRecord();
        msg.m_record.recordId = sendAudio.audioGmid;
        msg.m_record.second = sendAudio.audioSecond;
        msg.m_record.is_tell_sever = true;
        cm.nofityMessage(msg);
    }

    private void sendOneRecord(GM_GetAudio sendAudio, byte[] record_data,bool is_tell_server)
    {
        // With false the clip is neither queued nor counted.
        if (!is_tell_server)
            return;
        GM_SendAudio audio = new GM_SendAudio();
        audio.roleId = sendAudio.sendid;
        audio.areaId = FTPlayerLocal.areaId;
        audio.channel = sendAudio.channel;
        audio.receName = sendAudio.recvname;
        audio.vip = sendAudio.vip;
        audio.sendname = sendAudio.sendname;
        audio.audioLength = record_data.Length;
        audio.audioSecond = sendAudio.audioSecond;
        send_list.Add(new KeyValuePair<GM_SendAudio, byte[]>(audio, record_data));
        // Counts clips not yet confirmed; ReceiveOneRecord decrements it when the role's own clip
        // comes back.
        ChannelManage.GetInterface().records_to_send++;
        if (!ChannelManage.GetInterface().is_connect)
        {
            // Update flushes the queue once the connection sets is_connect.
            model.notifyfunction("requestConnectRecordChat", null);
        }
    }

    // Once connected, the clips waiting go to the voice server: what they are, then their samples.
    private void SendRecordList() 
    {
        foreach (KeyValuePair<GM_SendAudio, byte[]> clip in send_list)
        {
            // Each clip's description goes before its samples. The model's SendRecordData adds the
            // role and area header to the samples.
            model.notifyfunction("SendOneRecord", clip.Key);
            model.notifyfunction("SendRecordData", clip.Value);
        }
        // The whole queue goes out in one frame and is then emptied.
        send_list.Clear();
    }

    // The clip to play is read from the voice server, whose connection is made for it.
    private void PlayRecordList()
    {
        if (ChannelManage.GetInterface().nowPlay_Id == 0)
            return;
        // recordState, when set, is told that the current clip is now playing.
        if (ChannelManage.GetInterface().recordState != null)
        {
            ChannelManage.GetInterface().recordState(ChannelManage.GetInterface().nowPlay_Id, RecordClick_Listen.RecordState.RecordState_play);
        }
        if (!ChannelManage.GetInterface().is_connect)
        {
            model.notifyfunction("requestConnectRecordChat", null);
        }
    }

    //播放录音
    private void requestPlayRecord() 
    {
        // is_play_center marks a read already in flight; RecordClick_Listen.changePlayState clears
        // it on stop or error.
        if (ChannelManage.GetInterface().is_play_center)
            return;
        OneRecord item = ChannelManage.GetInterface().GetNowRecord();
        if (item == null)
            return;
        // Only clips without cached samples are read from the server, and playRecord stores the
        // returned bytes on the record.
        if (item.data == null ||item.data.Length <= 0)
        {
            ChannelManage.GetInterface().is_play_center = true;
            GM_ReadAudio readAudio = new GM_ReadAudio();
            readAudio.aredId = FTPlayerLocal.areaId;
            readAudio.audioGmid = item.recordId;
            model.notifyfunction("RequestReadRecord", readAudio);
        }
    }

    //执行播放录音
    private void playRecord(byte[] record_data) 
    {
        OneRecord item = ChannelManage.GetInterface().GetNowRecord();
        if (item == null)
            return;
        item.data = record_data;
        // Each byte pair becomes one float of about -1 to 1 after dividing by 32767. An odd final
        // byte is dropped, so 16001 bytes give 8000 samples, a 1-second clip at 8000 Hz.
        float[] samples = new float[record_data.Length / 2];
        for (int i = 0; i < samples.Length; i++)
        {
            samples[i] = BitConverter.ToInt16(record_data, i * 2) / (float)short.MaxValue;
        }
        AudioClip clip = AudioClip.Create("voice " + item.recordId, samples.Length, 1, frequency, false);
        clip.SetData(samples, 0);
        AudioSource source = GetComponent<AudioSource>();
        if (source == null)
        {
            source = gameObject.AddComponent<AudioSource>();
        }
        source.clip = clip;
        source.Play();
        // playStop runs after the clip's length in seconds, clears the current record and moves on
        // to the next one.
        Invoke("playStop", clip.length);
    }
    private void playStop()
    {
        ChannelManage.GetInterface().removeNowRecordId();
        PlayRecordList();
    }

    private void Record_CoundDown()
    {
        if (record_obj.activeSelf)
        {
            time += Time.deltaTime;
            // time starts again at each press.
            float coudown_time = count_down_time - time;
            string Content = Localization.Localize("chat 0");
            string red_Content = "[ff0000]" + Mathf.RoundToInt(coudown_time).ToString();
            // Puts the red seconds at character 9 of the localized chat 0 text, and Insert throws
            // if that text is shorter than 9 characters. With time at 3.4 the label shows 7.
            Content = Content.Insert(9, red_Content);
            count_down_label.text = Content;
            // At zero the recording is released as if the button were let go.
            if (coudown_time <= 0)
            {
                Record_OnRelease();
            }
        }
    }

    private string GetNameDetail(GM_GetAudio sendAudio)
    {
        string str = string.Empty;
        string string_channel = string.Empty;
        string string_name = string.Empty;
        bool is_vip = sendAudio.vip == 0 ? false : true;
        switch (sendAudio.channel)
        {
            case 1:
                string_channel = "[ffffff]" + Localization.Localize("channel comprehensive") + "[-]";
                break;
            case 2:
                string_channel = "[00f0ff]" + Localization.Localize("channel team") + "[-]";
                break;
            case 3:
                string_channel = "[FA42FF]" + Localization.Localize("channel private_chat") + "[-]";
                break;
            case 4:
                string_channel = "[00ff30]" + Localization.Localize("channel sociaty") + "[-]";
                break;
            case 5:
                string_channel = "[FF0000]" + Localization.Localize("channel system") + "[-]";
                break;
            case 6:
                string_channel = "[FADC00]" + Localization.Localize("channel speaker") + "[-]";
                break;
        }

        // Channel 3 is private chat and shows the other party. Someone else's clip shows the
        // sender with chat left; the role's own clip shows chat right with the recipient's name,
        // VIP-coloured from recvVip.
        if ((sendAudio.channel - 1) == 2)
        {

            if (sendAudio.sendid != FTPlayerLocal.roleInfo.m_RoleID)
            {
                string_name = sendAudio.sendname;
                if (is_vip)
                {
                    string_name = "vip[FADC00]" + string_name + "[-]"+Localization.Localize("chat left")+":[-]";
                }
                else
                {
                    string_name = "[FFFFFF]" + string_name + "[-]" + Localization.Localize("chat left") + ":[-]";
                }
            }
            else
            {
                is_vip = sendAudio.recvVip <= 0 ? false : true;
                string_name = sendAudio.recvname;
                if (is_vip)
                {
                    string_name = Localization.Localize("chat right") + "vip[FADC00]" + string_name + "[-]:[-]";
                }
                else
                {
                    string_name = Localization.Localize("chat right") + "[FA42FF]" + string_name + "[-]:[-]";
                }
            }
        }
        else
        {
            // Other channels show the sender, in gold with a vip prefix when vip is nonzero and in
            // white otherwise.
            string_name = sendAudio.sendname;            
            if (is_vip)
            {
                string_name = "vip[FADC00]" + string_name + ":[-]";
            }
            else
            {
                string_name = "[FFFFFF]" + string_name + ":[-]";
            }
        }
        str = string_channel + string_name;
        return str;
    }

    private string Int16ToString(short[] record_data)
    {
        string str = string.Empty;

        // Joins the values with commas: {1, -2, 3} gives 1,-2,3.
        for (int i = 0; i < record_data.Length; i++)
        {
            str += record_data[i].ToString();

            if (i != record_data.Length - 1)
                str += ",";
        }

        return str;
    }
    private short[] StringToInt16(string record_data)
    {
        // Splits at commas and parses each part with Convert.ToInt16, which throws on a part that
        // is not a 16-bit number.
        string[] str = record_data.Split(new char[] { ',' });

        if (str == null || str.Length <= 0)
            return null;
        short[] string_data = new short[str.Length];
        Helper.LogError("StringToInt16 length:" + str.Length);
        for (int i = 0; i < str.Length; i++)
        {
                string_data[i] = System.Convert.ToInt16(str[i]);
        }

        return string_data;
    }

    private short[] GetRecordDetail(string str)
    {
        // Takes the string's bytes under Encoding.Default and reads them as consecutive 16-bit
        // values from offset 0.
        byte[] recordByte = System.Text.Encoding.Default.GetBytes(str);
        List<short> listbyte = new List<short>();
        for (int i = 0; recordByte.Length - i > 2; i += 2)
        {
            listbyte.Add(BitConverter.ToInt16(recordByte, i));
        }

        short[] sendbyte = listbyte.ToArray();
        return sendbyte; 
    }
}
