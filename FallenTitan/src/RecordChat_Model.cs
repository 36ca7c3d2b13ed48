/*
 * Manages the voice server connection for voice chat. The voice server address is asked of the
 * logic server once per login and parsed into host and port. requestConnectRecordChat then opens
 * the record client, whose connect and disconnect events set ChannelManage.is_connect, the flag
 * that the send and read requests here check first. Clip descriptions, sample bytes and read
 * requests go out on that client, and read replies go to the view registered as playRecord.
 * Logging out drops the connection and clears the address.
 */
using System;
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class RecordChat_Model : BaseModel
{
    /// <summary>
    /// Replies routed to OnRecvMessage once the record client connects; only the read reply is
    /// acted on.
    /// </summary>
    private static int[] COMMANDS = {
	(int)GameMessage.GM_SEND_AUDIO_RETURN,
    (int)GameMessage.GM_READ_AUDIO_RETURN
	};
    private string host = String.Empty;
    private int port;
    private RecordChatServer recordServer;
    public RecordChat_Model():base(Model_Type.Model_RecordChat)
    {
     
    }
    void Start()
    {
        base.Start();
        this.ModelID = Model_Type.Model_RecordChat;
    }
    public void RegisterChatMessageHandler()
    {
        FTGameClient recordClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.RecordChat);
        if (recordClient != null)
            recordClient.RegisterMessageHandler(COMMANDS, OnRecvMessage);
    }
    /// <summary>
    ///请求声音服务器ip
    /// </summary>
    private void RequestAudioIp()
    {
        // A non-empty host means the address was already fetched this login. OnPlayerLogout
        // empties it, so the next login asks again.
        if (host != String.Empty)
            return;
        FTGameClient loginClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (loginClient != null)
        {
            loginClient.RegisterMessageHandler((int)GameMessage.GM_AUDIO_SERVERIP_RETURN, returnAudioIpResult);
            loginClient.SendMessageEmpty((int)GameMessage.GM_AUDIO_SERVERIP_REQUEST);
        }
    }
    /// <summary>
    ///返回声音服务器ip
    /// </summary>
    private void returnAudioIpResult(FTGameClient client, GTNetPacket pack)
    {
        GM_Result result = FTGameClient.DeserializeProtoBuf<GM_Result>(pack);
        string str = result.userData;
        if (str == string.Empty || str.Length <= 1)
        {
            Helper.LogError("sever send data is error!!");
            return;
        }
        // The reply is host:port, split at the first colon: abc:7000 gives host abc and port 7000.
        // int.Parse throws if the part after the colon is not a number.
        int pos = str.IndexOf(":");
        if (pos < 0)
        {
            Helper.LogError("sever send data is error!!");
            return;
        }

        host = str.Substring(0, pos);
        string port_str = str.Substring(pos+1, str.Length - (pos+1));
        port = int.Parse(port_str);
        // host is stored before this check, so a reply such as :7000 leaves an empty host with
        // port 7000 already set.
        if (host == null || host.Length <= 0)
        {
            Helper.LogError("sever send data is error!!");
            return;
        }

    }
    /// <summary>
    /// 请求客服端连接声音服务器
    /// </summary>
    private void requestConnectRecordChat()
    {
        FTGameClient record_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.RecordChat);
        // A connection is built only when no record client exists yet; an existing client is left
        // to OnRecordDisconnect's reconnect.
        if (record_client == null)
        {
            recordServer = new RecordChatServer(host, port);
            recordServer.OnConnect += OnRecordConnect;
            recordServer.OnDisconnect += OnRecordDisconnect;
			bool is_connect =  FTClientManager.GetManager().Connect(FTClientManager.ClientId.RecordChat, host, port, recordServer);
			if(is_connect) {
				RegisterChatMessageHandler();
			}
			else {
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, "VoiceChat network is error!!!!");	
			}
        }
    }
    private void OnRecordConnect() 
    {
        // is_connect gates SendOneRecord, RequestReadRecord and VoiceChat_Listen.Update, so queued
        // clips and reads start moving only after this.
        ChannelManage.GetInterface().is_connect = true;
		Helper.LogError("voiceChat connect success!!!");
    }
    private void OnRecordDisconnect() 
    {
		ChannelManage.GetInterface().is_connect = false;
        FTGameClient record_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.RecordChat);
        // A client that still exists is reconnected in place; otherwise a new connection reuses
        // the stored host, port and listener.
        if (record_client != null)
        {
            record_client.reconnect();
            Helper.LogError("voiceChat connect reconnect!!!");
        }
        else
        {
            if (FTClientManager.GetManager().Connect(FTClientManager.ClientId.RecordChat, this.host, this.port, recordServer))
                RegisterChatMessageHandler();
        }
    }

    /// <summary>
    /// 断开连接
    /// </summary>
    private void DisConnectRecordChat()
    {
		ChannelManage.GetInterface().is_connect = false;
        FTClientManager.GetManager().Disconnect(FTClientManager.ClientId.RecordChat);
    }
    //发送一句语音
    private void SendOneRecord(GM_SendAudio sendAudio)
    {
        FTGameClient recordClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.RecordChat);
        if (recordClient != null && ChannelManage.GetInterface().is_connect)
        {
            recordClient.SendProtoBuf<GM_SendAudio>((int)GameMessage.GM_SEND_AUDIO_REQUEST, sendAudio);
        }
        else 
        {
            // When not connected, the audio description is neither sent nor kept here; only a
            // connection is requested.
            requestConnectRecordChat();
        }
    }
    private void RequestReadRecord(GM_ReadAudio readAudio) 
    {
        FTGameClient recordClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.RecordChat);
        if (recordClient != null && ChannelManage.GetInterface().is_connect)
        {
            recordClient.SendProtoBuf<GM_ReadAudio>((int)GameMessage.GM_READ_AUDIO_REQUEST, readAudio);
        }
        else
        {
            requestConnectRecordChat();
        }
    }
    //发送录音的byte
    private void SendRecordData(byte[] record_data) 
    {
        if (record_data == null || record_data.Length <= 0)
        {
            return;
        }

        // Prefixes an 8-byte header: the role ID bytes at offset 0, the area ID bytes at offset 4,
        // and the samples from offset 8. For example, 100 sample bytes make a 108-byte message.
        byte[] byteDate_merge = new byte[record_data.Length + 8];
        record_data.CopyTo(byteDate_merge, 8);
        byte[] role_data = BitConverter.GetBytes(FTPlayerLocal.roleInfo.m_RoleID);
        role_data.CopyTo(byteDate_merge, 0);
        byte[] area_data = BitConverter.GetBytes(FTPlayerLocal.areaId);
        area_data.CopyTo(byteDate_merge, 4);
        FTGameClient recordClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.RecordChat);
        if (recordClient != null)
        {
            // Sent whenever the client exists, without checking is_connect.
            recordClient.SendMessage((int)GameMessage.GM_SEND_AUDIO_CONTENT_REQUEST, byteDate_merge); 
        }
    }
    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage msgID = (GameMessage)packet.command;
        switch (msgID)
        {
            // GM_SEND_AUDIO_RETURN is registered too but has no case, so it is ignored.
            case GameMessage.GM_READ_AUDIO_RETURN:
                {
                    byte[] data = packet.getBody();
                    if (data == null)
                        return;

                    // Hands the sample bytes to the view registered under playRecord, which
                    // VoiceChat_Listen registers in its Start.
                    updateView("playRecord", data);
                }
                break;
        }
    }
    /// <summary>
    /// 退出登陆调用
    /// </summary>
    public override void OnPlayerLogout()
    {
        FTGameClient record_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.RecordChat);
        if(record_client != null)
        {
            record_client.Disconnect();
        }
        host = string.Empty;
        port = 0 ;
    }

    public override void OnPlayerLogin()
    {

    }

}
