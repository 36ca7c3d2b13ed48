	/*
	 * Handles chat traffic from the logic client. It registers OnRecvMessage for the COMMANDS ids,
	 * deserializes incoming chat, error and audio packets, and passes each to views through
	 * updateView under a string event name. Incoming chat messages are also kept in a list holding
	 * at most the 50 most recent. GetCatchChatData returns that list itself, not a copy. Start
	 * must run the registration before any packet can arrive, and logout clears the channel and
	 * system message stores.
	 */
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using FallenTitan;
	using ZalveFen;
	using PBMessage;
	
	public class ChatModel : BaseModel
	{
		/// <summary>
		/// Command ids handed to RegisterMessageHandler; packets with these ids are routed to
		/// OnRecvMessage.
		/// </summary>
		private static int[] COMMANDS = new int[]{
				10100,
				10102,
				751
		};
			
		//记录最近聊天消息的数据
		private List<PBMessage.GM_GetChatInfo> catchChatDataArr = new List<PBMessage.GM_GetChatInfo> ();
		
		public ChatModel() : base(Model_Type.Model_Chat)
		{
		}
		
		//是否开启快速组队
		public static bool bShowTeamInfo = true;                                         
		
		private void Start()
		{
			base.Start();
				
			ModelID = Model_Type.Model_Chat;
			
			RegisterChatMessageHandler();
		}
		
		public override void OnPlayerLogout()
		{
			ChannelManage.GetInterface().ClearChatMessage();
			SystemMessage.ClearSystemMessage();				
		}
		
		public void RegisterChatMessageHandler()
		{
			FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
			// If the logic client does not exist yet, registration is skipped silently and no chat
			// packets will be handled.
			if (client != null)
			{
				client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
			}
		}

		//返回记录聊天消息
		public List<PBMessage.GM_GetChatInfo> GetCatchChatData()
		{			
			return catchChatDataArr;
		}
		
		// 消息发过来的回调方法。
		private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
		{
			GameMessage cmd = (GameMessage)packet.command;
			switch (cmd)
			{
			case GameMessage.GM_GET_CHAT_RETURN://返回聊天消息
				{
					//record
					GM_GetChatInfo gm_Chat = FTGameClient.DeserializeProtoBuf<GM_GetChatInfo>(packet);
					
					//catch msg data record
					catchChatDataArr.Add( gm_Chat );
					// Drops the oldest entries first: adding a 51st message removes index 0,
					// leaving 50.
					while (catchChatDataArr.Count > 50) {
						catchChatDataArr.RemoveAt(0);
					}
					
					// Channel 7 messages raise "NoticeUpdateGM_Message"; every other channel
					// raises "RetrunChatReCarde".
					if (gm_Chat.channel == 7)
					{
						updateView("NoticeUpdateGM_Message",gm_Chat);	
					}else{
						updateView("RetrunChatReCarde", gm_Chat);
					}
				}
				break;
				//聊天错误处理返回
				case GameMessage.GM_CHAT_ERROR:
				{
					GM_Result gm_Msg = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
					updateView("ReturnChatResult",gm_Msg.m_Result);
					break;
				}
				
				//返回语音内容
				case GameMessage.GM_SEND_AUDIO_RETURN:
				{
					GM_GetAudio gm_audio = FTGameClient.DeserializeProtoBuf<GM_GetAudio>(packet);
					// A null audio result ends the handler before any view is notified.
					if(null == gm_audio)
					{
						return;
					}
					
					updateView("ReceiveOneRecord",gm_audio);
					break;
				}
			}
		}
		
		//发送聊天内容到服务器
		private void SendChatMsg(GM_GetChatInfo ac)
		{
			FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
			if (client != null)
			{
				// Sends with command id 1400; nothing is sent when the logic client is absent.
				client.SendProtoBuf<GM_GetChatInfo>(1400,ac);
			}
		}
		
		//发起好友聊天
		private void openWindows()
		{
			//打开聊天窗口
			updateView("OpenPrivateChat", null);	
		}
		
		//打开私聊聊天界面	
		private void OpenChat(string name)
		{
			//roleid,rolename,vip_lv
			int index = name.IndexOf(",");
			// Covers a missing comma (-1) or a leading comma (0); in both cases nothing is opened.
			if(index <= 0)
			{
				return;
			}
			string[] data = name.Split(',');
			int roleId = int.Parse(data[0]);
			string roleName = data[1];
			int vip_lv = int.Parse(data[2]);
			//设置属性
			ChannelManage.GetInterface().private_chat = true;
			ChannelManage.GetInterface().Id = ChannelType.Privates;
			ChannelManage.GetInterface().private_vip_lv = vip_lv;
			ChannelManage.GetInterface().private_name = roleName;
			ChannelManage.GetInterface().private_Id = roleId;
			//打开聊天窗口
			openWindows();
		}
	}
