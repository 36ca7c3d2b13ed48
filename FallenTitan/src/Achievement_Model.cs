/*
 * Connects the achievement feature to the logic server and to the local AchievementManager. On
 * login it loads the static table and then asks for the full state. The city-UI-ready event sends
 * the same request. Replies come through one handler registered for COMMANDS; each is deserialized
 * and applied to AchievementManager, and some changes are then passed on through updateView.
 * Logout clears the cached data and removes the handler.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;
using PBMessage;


public class Achievement_Model : BaseModel
{
    FTGameClient   m_Client = null;
	
	public Achievement_Model():base( Model_Type.Model_Achievement )
	{
	
	}
	
	/// <summary>
	/// Every command here goes to OnRecvMessage, which casts it to GameMessage and switches on it.
	/// A command that matches no case is ignored.
	/// </summary>
	static int[] COMMANDS =
	{
		11301,
		11309,
		11303,
		11304,
	};
	
	/// <summary>
	/// Set while a completion popup is showing, so PopSuccessCompleteWindow shows only one at a
	/// time.
	/// </summary>
	bool m_success_complete_tip;
	void Start()
	{			
		base.Start();
		InitNetWorkCommand();
		ClientEvent.singleton().registerEvent(EventId.CityUIInited , CityUIInitedListen);
		UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_ACHIEVEMENT,OpenAchievementWindow);
		m_success_complete_tip = false;
	}
    void OnDestroy()
    {
        // Only the event is removed here. The network handler is removed in OnPlayerLogout.
        ClientEvent.singleton().unregisterEvent(EventId.CityUIInited , CityUIInitedListen);        
    }
    void CityUIInitedListen(EventId eve, EventBase eveData)
    {
        RequestAchievementALlInfor();
    }
    public void OpenAchievementWindow()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow(scene , "ui/scene_achievement/ui" , GTWindow.WindowLayer.SubWindow , typeof(FTWindowAchievement));

    }
	void InitNetWorkCommand()
	{
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(m_Client != null)
		{
			m_Client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}
	
	public override void OnPlayerLogin() 
	{
		// The table must be loaded first: server replies only update entries that already exist in
		// AchievementManager.
		AchievementManager.GetInstance().ReadDatabaseStoreSuccessData();
        RequestAchievementALlInfor();
	}
	
	public override void OnPlayerLogout()
	{
		AchievementManager.GetInstance().ClearAllData();

        if (m_Client != null)
        {
            m_Client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
	}
	
	void RequestAchievementALlInfor()
	{	
		// The client is looked up again on every request, so a Logic client that became available
		// after Start is still used. Without a client the request is not sent.
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        GM_RoleIdRequest request = new GM_RoleIdRequest();
		request.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        if (m_Client != null)
        {
            m_Client.SendProtoBuf(11300, request);
        }
	}
	
	void RequestAchievementTempoInfor(int target_id)
	{	
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // Builds a request carrying the role id and one achievement id, then sends it as command
        // 11302.
        GM_RewardRequest request = new GM_RewardRequest();
		request.roleId = FTPlayerLocal.roleInfo.m_RoleID;
		request.successId = target_id;
        if (m_Client != null)
        {
            m_Client.SendProtoBuf(11302, request);
        }
	}

    
    void OnRecvMessage (FTGameClient client , GTNetPacket packet)
	{
		
		GameMessage opcode = (GameMessage)packet.command;
		switch(opcode)
		{
			case GameMessage.GM_SUCCESS_RETURN:
			{
				ProcessAchievementAllRecv(packet);
			}
			break;

			case GameMessage.GM_DEGREE_RETURN:
			{
				ProcessAchievementDegreeRecv(packet);
			}
			break;

			case GameMessage.GM_REWARD_RETURN:
			{
				ProcessAchievementRewardRequireRecv(packet);
			}
			break;
			
			case GameMessage.GM_SUCCESS_COMPLETE:
			{
				ProcessAchievementCompleteRecv(packet);
			}
			break;
		}
	}


	void ProcessAchievementAllRecv(GTNetPacket packet)
	{
        GM_SuccessInfoPack data = FTGameClient.DeserializeProtoBuf<GM_SuccessInfoPack>(packet);
        if (data != null)
        {
            AchievementManager.GetInstance().UpdateAchievementALlInfo(data);
        }
	}
	
	void ProcessAchievementDegreeRecv(GTNetPacket packet)
	{
        GM_SuccessInfo data = FTGameClient.DeserializeProtoBuf<GM_SuccessInfo>(packet);

        if (data != null)
        {
            AchievementManager.GetInstance().UpdateSomeoneAchievementInfo(data);			
            // The manager is updated before the view key and id are sent, so anything reading
            // AchievementManager afterwards sees the new point value.
            updateView("UpdateAchievementCurrentPointInfo", data.successId);
        }
		
	}
	
	void ProcessAchievementRewardRequireRecv(GTNetPacket packet)
	{	
        GM_RewardReturn data = FTGameClient.DeserializeProtoBuf<GM_RewardReturn>(packet);		
		// For a nonzero result, flag_reward is left unchanged and no view update is sent.
		if(data.result == 0)
		{
			AchievementManager.GetInstance().UpdateAchievementInfoAfterReward(data.successId);
			updateView("UpdateAchievementInfoAfterReward", data.successId);
		}
	}
	
	void NotifyShowAllAchievement()
	{

	}	
	
	void ProcessAchievementCompleteRecv(GTNetPacket packet)
	{
		// get data & update
        GM_SuccessInfo info = FTGameClient.DeserializeProtoBuf<GM_SuccessInfo>(packet);
        if (info != null)
        {
            // A completion push is applied the same way as a degree update, so flag_complete is
            // raised only when its successTime is nonzero.
            AchievementManager.GetInstance().UpdateSomeoneAchievementInfo(info);
            updateView("UpdateAchievementCurrentPointInfo", info.successId);

			// find which achievement
			Achievement_Detail detail = AchievementManager.GetInstance().GetAchievementByID(info.successId);
			
			if(detail != null)
			{	
				UnLockSystem un_system = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_ACHIEVEMENT);
				bool is_open = un_system.is_open;
				
				if(is_open == true)
				{
					FTSceneMain main_scene = FTSceneManager.GetManager().getMainScene();
					int scene_id = main_scene.id;
				}
			}
        }

	}
	
	IEnumerator PopSuccessCompleteWindow(int success_id)
	{
		// wait then pop anohter time
		int wait_time = 0;
		// Polls once per second, up to 10 times, while another popup holds m_success_complete_tip.
		// If the flag is still held after about 10 seconds, this popup is dropped.
		while(wait_time < 10)
		{
			if(m_success_complete_tip == false)
			{
				m_success_complete_tip = true;
				
				// find detail
				LocalConifg.getInstance().open("game.db");
				localItem item = null;
				if(LocalConifg.getInstance().getLocalItem("type_success", (uint)success_id, out item) && item.read())
				{
					item.close();
				}
				
				// The prefab is parented under the main scene's bottom anchor and placed at (-10,
				// 200, 0).
				GameObject window_obj = (GameObject)GameObject.Instantiate(Resources.Load("ui/scene_achievement/achievement_complete") as GameObject);

				FTSceneMain scene_main = FTCharacterManager.GetManager().GetScene();
				window_obj.name = "Achievement_complete";
				window_obj.transform.parent = scene_main.transform.Find("ui/Camera/Panel/Anchor Bottom");
				window_obj.transform.localPosition = new Vector3(-10, 200, 0);
				window_obj.transform.localScale = new Vector3(1, 1, 1);		
				
				// The flag stays set for all 15 seconds. A popup requested at the same moment
				// polls only 10 times, so it gives up before this one ends.
				yield return new WaitForSeconds(15);
				GameObject.DestroyImmediate(window_obj);
				m_success_complete_tip = false;
				break;
			}
			
			yield return new WaitForSeconds(1);
			wait_time++;
		}
	}
}
