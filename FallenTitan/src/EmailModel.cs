/*
 * Connects the mail cache to the logic server connection and to the UI. Start fetches the
 * EmailManager instance, registers OnRecvMessageEmail for the ids in COMMANDS_EMAIL and binds the
 * mail button to OpenEmailWindow. Login requests the role's mail, and logout clears the cache and
 * unregisters the handler. Each outgoing request builds a protobuf message carrying the local role
 * id and sends it only when a logic client exists. Incoming packets are dispatched by GameMessage,
 * update EmailManager, and report to registered views through updateView keys.
 */
using UnityEngine;
using PBMessage;
using System.Collections.Generic;
using FallenTitan;
using System.Text;
using ZalveFen;

class EmailModel:BaseModel
{
	/// <summary>
	/// Assigned in Start before the packet handler is registered, so the handlers can read it.
	/// </summary>
	EmailManager em;
	/// <summary>
	/// Localized sender name for system mails, built once by IsSystemMail and reused.
	/// </summary>
	string systemEmailStr;
	public EmailModel(Model_Type modelid) : base(modelid)
	{
	}
		
	/// <summary>
	/// The same array is passed to RegisterMessageHandler and UnRegisterMessageHandler, so both
	/// calls cover the same ids.
	/// </summary>
	private static int[] COMMANDS_EMAIL=new int[]{
		10201,
		10207,
		10208,
		10203,
		10204,
		10210,
		10213
	};
	
	void Start()
	{
		m_AllViewObjs = new Dictionary<string, List<GameObject>>();
		em = EmailManager.GetInstance();
		InitNetWorkCommand();
		UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_EMAIL, OpenEmailWindow);
	}
	
	/// <summary>
	/// Reached through OnPlayerLogout. The cache is cleared even when there is no logic client to
	/// unregister from.
	/// </summary>
	void OnDestory()
	{
		em.ClearCache();
		FTGameClient client=FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(null!=client)
		{
			client.UnRegisterMessageHandler(COMMANDS_EMAIL, OnRecvMessageEmail);
		}
	}
	
	public override void OnPlayerLogin ()
	{
		RequestData();
	}
	
	public override void OnPlayerLogout ()
	{
		OnDestory();
	}
	
	/// <summary>
	/// Bound to the mail button in Start; opens FTWindowEmail as a sub-window of the current scene.
	/// </summary>
	public void OpenEmailWindow()
	{
		GTScene scene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow(scene, "ui/scene_email/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowEmail));
	}
	
	void InitNetWorkCommand()
	{
		FTGameClient client=FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(null!=client)
		{
			client.RegisterMessageHandler(COMMANDS_EMAIL, OnRecvMessageEmail);
		}
	}
	
	//请求邮件信息
	void RequestData()
	{
		GM_RoleIdRequest request = new GM_RoleIdRequest();
		request.roleId = FTPlayerLocal.roleInfo.m_RoleID;
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(null != client)
		{
			client.SendProtoBuf(10200, request);
		}
	}
	
	/// <summary>
	/// obj must be a GM_PlayerMailPack; any other type throws on the cast.
	/// </summary>
	void SendEmailWithItem(object obj)
	{
		GM_PlayerMailPack mail = (GM_PlayerMailPack)obj;
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(null != client)
		{
			client.SendProtoBuf(10206, mail);
		}
	}
	
	void DeleteEmail(long emailid)
	{
		GM_MailOperate delEmail = new GM_MailOperate();
		delEmail.gmid = emailid;
		delEmail.roleId = FTPlayerLocal.roleInfo.m_RoleID;
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(null != client)
		{
			client.SendProtoBuf(10202, delEmail);
		}
	}
	
	//请求阅读邮件 
	void RequestReadEmail(long emailid)
	{
		GM_MailOperate readEmail = new GM_MailOperate();
		readEmail.gmid = emailid;		//	邮件GUID
		readEmail.roleId = FTPlayerLocal.roleInfo.m_RoleID;
		
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(null != client)
		{
			client.SendProtoBuf(10205, readEmail);
		}
	}
	
	/// <summary>
	///领取道具
	/// </summary>
	/// <param name="list">list 中第一元素是 emailgmid第二个元素是 itemgmid</param>
	void ReceiveOneItem (List<long> list)
	{
		// Expects exactly two ids, the mail gmid and then the item gmid; any other count sends
		// nothing.
		if(list.Count != 2)
			return;
		
		GM_MailOperate readEmail = new GM_MailOperate();
		readEmail.roleId = FTPlayerLocal.roleInfo.m_RoleID;
		readEmail.gmid = list[0];		//   邮件Gmid
		readEmail.itemGmid = list[1];	//   道具gmid
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(null != client)
		{
			client.SendProtoBuf(10209, readEmail);
		}
	}
	
	void ReceiveAllItem(long emailid)
	{
		GM_MailOperate readEmail = new GM_MailOperate();
		readEmail.roleId = FTPlayerLocal.roleInfo.m_RoleID;
		readEmail.gmid = emailid;
		// Sends -1 as the item gmid, where ReceiveOneItem sends one specific item.
		readEmail.itemGmid = -1;
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(null != client)
		{
			client.SendProtoBuf(10212, readEmail);
		}
	}
	
	void OnRecvMessageEmail(FTGameClient client, GTNetPacket packet)
	{
		// Unlisted commands are ignored. Each case passes the raw packet to a handler that
		// deserializes its own message type.
		switch((GameMessage)packet.command)
		{
		case GameMessage.GM_MAIL_REQUEST_RETURN:
			ProcessEmailInfo(packet);
			break;
		case GameMessage.GM_SEND_MAIL_RETURN:
			ProcessSendEmailResult(packet);
			break;
		case GameMessage.GM_GET_ONE_MAIL:
			ProcessReceiveEmail(packet);
			break;
		case GameMessage.GM_DELETE_MAIL:	
			ProcessDeleteEmail(packet);
			break;
		case GameMessage.GM_DELETE_MAIL_RETURN:
			ProcessDeleteEmailResult(packet);
			break;
		case GameMessage.GM_GET_ITEM_RETURN:
			ProcessReceiveEmailItemResult(packet);
			break;
		case GameMessage.GM_GET_ALL_ITEM_RETURN:
			ProcessReceiveAllItemResult(packet);
			break;
		}
	}
	
	//处理邮箱邮件请求结果
	void ProcessEmailInfo(GTNetPacket packet)
	{
		GM_PlayerMailPack mails = FTGameClient.DeserializeProtoBuf<GM_PlayerMailPack>(packet);
		if(null == mails)
			return;
		
		// A full list replaces the cache: earlier receive, send and attachment data are dropped
		// before the new mails are sorted by state.
		em.ClearCache();
		
		for(int i = 0; i < mails.mails.Count; i++)
		{
			GM_Mail mail = mails.mails[i];
			if(mail.state != 2)
			{
				// Runs before the add so that system mails are stored with the replaced sender
				// name; the return value is unused.
				IsSystemMail(mail);
				em.AddEmailToReceiveBox(mail);
			}
			else
			{
				em.AddEmailToSendBox(mail);
			}
		}
	}
	
	//处理发送邮件结果返回
	void ProcessSendEmailResult(GTNetPacket packet)
	{
		GM_Result result = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
		// The sound plays only on result 0, but the view is told of every result.
		if(result.m_Result == 0)
		{
			FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/10018.mp3", 1f));
		}
		updateView("SendEmailReturn", result);
	}
	
	void ProcessReceiveEmail(GTNetPacket packet)
	{
		GM_PlayerMailPack mailPack = FTGameClient.DeserializeProtoBuf<GM_PlayerMailPack>(packet);
		List<GM_Mail> mails = mailPack.mails;
		
		if(mails == null || mails.Count == 0)
			return;
		
		bool isNewRecord = false;
		
		for(int i = 0; i < mails.Count; ++i)
		{
			GM_Mail mail = mails[i];
			if(mail.state == 2)
			{
				em.AddEmailToSendBox(mail);
			}
			else
			{
				// Each received mail refreshes the receive view and the new-mail badge at once, so
				// a pack with three received mails triggers three refreshes.
				IsSystemMail(mail);
				em.AddEmailToReceiveBox(mail);
				updateView("UpdateReceiverBox", null);
				RequestShowNewEmail();
				
				isNewRecord = true;
			}
		}
		
		if(isNewRecord)
		{
			int allNum = em.GetReceiveBoxNum();
			
			// Warns once per pack when the list holds more than 89 mails: 90 shows the dialog, 89
			// does not.
			if(allNum > 89)
			{
				GTDialogManager.DialogBox(string.Empty,Localization.Localize("your email will full"),GTDialog.DialogStyle.Info,null);
			}
		}
	}
	
	public bool IsSystemMail(GM_Mail mail)
	{
		if(mail == null)
			return false;
		// Types 0 and 2 get their sender name replaced. The color tag goes in front of the
		// localized text so the name renders in that color.
		if (mail.type == 0 || mail.type == 2)
		{
			if(string.IsNullOrEmpty(systemEmailStr))
			{
				systemEmailStr = Localization.Localize("system email");
				systemEmailStr = systemEmailStr.Insert(0, "[fef618]");
			}
			mail.name = systemEmailStr;
			
			return true;
		}
		
		return false;
	}
	
	//处理删除邮件通知
	void ProcessDeleteEmail(GTNetPacket packet)
	{
		GM_MailOperate deleteEmail = FTGameClient.DeserializeProtoBuf<GM_MailOperate>(packet);
		// Notices for other roles are ignored. The gmid is tried against both lists, and each view
		// refreshes only if its list held the mail.
		if(deleteEmail.roleId == FTPlayerLocal.roleInfo.m_RoleID)
		{
			// Cast to ulong to match the cache keys.
			ulong emailGmid = (ulong)deleteEmail.gmid;
			
			if(em.DeleteOneEmailInReceiveBox(emailGmid))
			{
				RequestShowNewEmail();
				updateView("UpdateReceiverBox", null);
			}
			
			if(em.DeleteOneEmailInSendBox(emailGmid))
			{
				updateView("UpdateSendBox", null);
			}
		}
	}
	
	//请求删除邮件结果
	void ProcessDeleteEmailResult(GTNetPacket packet)
	{
		GM_Result result = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
		updateView("DelReceiveBoxEmailReturn", result.m_Result);
	}
	
	//请求领取道具返回结果
	void ProcessReceiveEmailItemResult(GTNetPacket packet)
	{
		GM_Result result = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
		
		string userData = result.userData;
		if(result.m_Result == 0 && !string.IsNullOrEmpty(userData))
		{
			// userData holds the mail gmid before ';' and the item gmid after it, minus the last
			// character. For example, "12;34;" gives split 2 and length 6, keeping 6-2-2 = 2
			// characters from index 3, which is "34".
			int split = userData.IndexOf(';');
			string emailGmidStr = userData.Substring(0, split);
			ulong emailGmid = ulong.Parse(emailGmidStr);
			if(userData.Length - split - 2 > 0)
			{
				userData = userData.Substring(split + 1, userData.Length - split -2 );
			}
			
			long itemGmid;
			if(long.TryParse(userData, out itemGmid))
			{
				// Removes the claimed attachment from the cache and uses its type id and count for
				// the prompt: prefix, quality color, name, close tag, '*' and count.
				EmailItemProp emailProp = em.DeleteItemInReceiveBox(emailGmid, itemGmid);
				
				StringBuilder info = new StringBuilder();
				info.Append(Localization.Localize("vip_machine 2"));
				Type_Object to = Local_Type_Object.getInstance().GetObj((uint)emailProp.TypeId);
				string name = string.Empty;
				string qualityColor = string.Empty;
				if(to != null)
				{
					name = to.m_name;
					qualityColor = to.s_color;
				}
				info.Append(qualityColor);
				info.Append(name);
				info.Append("[-]");
				info.Append("*");
				info.Append(emailProp.Num);
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,info.ToString());
			}
		}
		// Sent for every result, successful or not.
		updateView("ReciveAppdixReturn",result);
	}
	
	//领取邮件里的所有道具返回
	void ProcessReceiveAllItemResult(GTNetPacket packet)
	{
		GM_Result result = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
		string userData = result.userData;
		
		if(result.m_Result == 0 && !string.IsNullOrEmpty(userData))
		{
			// Only the mail gmid before ';' is used. All cached attachments of that mail go into
			// one prompt, each entry followed by a space.
			int split = userData.IndexOf(';');
			string emailGmidStr = userData.Substring(0, split);
			ulong emailGmid = ulong.Parse(emailGmidStr);
			
			List<EmailItemProp> items = em.FindItemInReceiveBox(emailGmid);
			if(null != items && items.Count > 0)
			{
				StringBuilder info = new StringBuilder();
				info.Append(Localization.Localize("vip_machine 2"));
				for(int i = 0; i < items.Count; i++)
				{
					EmailItemProp emailProp = items[i];
					
					Type_Object to = Local_Type_Object.getInstance().GetObj((uint)emailProp.TypeId);
					string name = string.Empty;
					string qualityColor = string.Empty;
					if(to != null)
					{
						name = to.m_name;
						qualityColor = to.s_color;
					}
					info.Append(qualityColor);
					info.Append(name);
					info.Append("[-]");
					info.Append("*");
					info.Append(emailProp.Num);
					info.Append(" ");
				}
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,info.ToString());
			}
			// Runs on every success, even when no cached items were found, so the mail's
			// attachment entry is gone afterwards.
			em.RemoveItem(emailGmid);
		}
		updateView("OneKeyReciveAppdixReturn", result);
	}
	
	/// <summary>
	/// Pushes the count of non-zero-state mails to the guidance badge, to the main scene's letter
	/// effect (on only above zero) and to the mail views.
	/// </summary>
	public void RequestShowNewEmail()
	{
		int emailNum = em.GetNewEmailNum();
		NewGuidanceManage.GetInterface().nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST.NPG_EMAIL, emailNum);
		FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
		if(null != mainScene)
		{
			mainScene.setLetterEff(emailNum > 0);
		}
		updateView("ReturnNewEmail", emailNum);
	}
}
