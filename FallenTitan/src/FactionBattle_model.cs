/*
 * Connects the faction battle to the network and the UI. Start registers OnRecvMessage for the
 * listed reply and notify commands. OnRecvMessage routes each packet to a Process method, which
 * deserializes the protobuf body, writes it into FactionBattleManager and calls updateView with a
 * key that registered views react to. The Request methods send requests on the logic client and do
 * nothing when that client is missing. Login hooks the scene-entered event so the battle UI
 * reopens in the city while the player is joined, Update counts LeaveTime down, and a fight result
 * waits in m_result until the result view asks for it.
 */
using UnityEngine;
using ZalveFen;
using PBMessage;
using FallenTitan;

public class FactionBattle_model : BaseModel
{
	/// <summary>
	/// The last fight result, kept so GetRewardResult can hand it to the result view after that
	/// view has started. Each new result replaces it and it is never cleared.
	/// </summary>
	PBMessage.GM_CampWarBattleFight_Return_GM m_result;

	public FactionBattle_model() : base( Model_Type.Model_FactionBattle)
	{
	}

	/// <summary>
	/// Every command handled in OnRecvMessage must appear here, because only these are registered
	/// with the logic client; the same array is used to unregister them.
	/// </summary>
	private static int[] COMMANDS = { (int)GameMessage.GM_FACTIONBATTLE_ENTRY_RETURN,
		(int)GameMessage.GM_FACTIONBATTLE_EXIT_RETURN,
		(int)GameMessage.GM_FACTIONBATTLE_GUWU_RETURN,
		(int)GameMessage.GM_FACTIONBATTLE_SOCRE_NOTIY,
		(int)GameMessage.GM_FACTIONBATTLE_ZHANBAO_NOTIY,
		(int)GameMessage.GM_FACTIONBATTLE_CURRENTKILLRANK_NOTIY,
		(int)GameMessage.GM_FACTIONBATTLE_UPDATEBASEINFO,
		(int)GameMessage.GM_FACTIONBATTLE_INTOFIGHT_RETURN,
		(int)GameMessage.GM_FACTIONBATTLE_CANCELFIGHT_RETURN,
		(int)GameMessage.GM_FACTIONBATTLE_AUTOMAKE_RETURN,
		(int)GameMessage.GM_FACTIONBATTLE_CACELAUTOMAKE_RETURN,
		(int)GameMessage.GM_FACTIONBATTLE_INTO_NOTIY,
		(int)GameMessage.GM_FACTIONBATTLE_FIGHTRESULT_RETURN,
		(int)GameMessage.GM_FACTIONBATTLE_SHOTALLFACTIONBATTLE_NOTIY
	};
	
	/// <summary>
	/// Handlers are registered only if the logic client exists at this moment, and
	/// InitNetWorkCommand is called only here.
	/// </summary>
	void Start()
	{
		base.Start();
		
		InitNetWorkCommand();
	}

	/// <summary>
	/// Counts down by frame time only while the value is positive, so it can end slightly below
	/// zero and stay there: 0.01 minus a 0.016 frame gives -0.006.
	/// </summary>
	void Update()
	{
		if (FactionBattleManager.GetInstance().LeaveTime > 0)
		{
			FactionBattleManager.GetInstance().LeaveTime -= Time.deltaTime * 1f;
		}
	}

	void OpenFactionBattleUI()
	{
		FactionBattleManager.GetInstance().OpenFactionBattleUI();
	}

	/// <summary>
	/// Skipped when the main scene is the city or a loading scene. The window's result view later
	/// pulls m_result through GetRewardResult, so m_result must be set before this call.
	/// </summary>
	void OpenFightResultUI()
	{
		SceneType gotoScene = FTSceneManager.GetManager().getMainScene().type;

		if(gotoScene == SceneType.ST_City  || gotoScene == SceneType.ST_Loading)
		{
			return;
		}
		GTScene scene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow(scene, "ui/scene_FactionBattle/zyz_result",
		                      GTWindow.WindowLayer.SubWindow, typeof(FTFactionBattleWindow));
	}

	void InitNetWorkCommand()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		if (client != null) {
			client.RegisterMessageHandler (FactionBattle_model.COMMANDS,
			                               new OnRecvMessageDelegate (OnRecvMessage));
		}
	}

	/// <summary>
	/// Paired with the unregistration in OnPlayerLogout, so the listener is added once per login
	/// session.
	/// </summary>
	public override void OnPlayerLogin()
	{
		ClientEvent.singleton().registerEvent(EventId.EnterSceneFinished, CityUIInitedListenAtFaciton);
	}

	/// <summary>
	/// Sends the exit request to the server before the local battle data is cleared.
	/// </summary>
	public override void OnPlayerLogout()
	{
		RequestExitFactionBattle();
		FactionBattleManager.GetInstance().ClearAllFactionBattleData();
		ClientEvent.singleton().unregisterEvent(EventId.EnterSceneFinished, CityUIInitedListenAtFaciton);
	}

	void OnDestory()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient (FTClientManager.ClientId.Logic);
		
		if (client != null) {
			client.UnRegisterMessageHandler (FactionBattle_model.COMMANDS,
			                                 new OnRecvMessageDelegate (OnRecvMessage));
		}
	}

	/// <summary>
	/// Runs after each scene load. The battle UI reopens only when a main scene exists, that scene
	/// is the city, and the player has joined the battle.
	/// </summary>
	void CityUIInitedListenAtFaciton(EventId eve, EventBase eveData)
	{
		if (FTSceneManager.GetManager().getMainScene () != null
			&& FTSceneManager.GetManager().getMainScene().type == SceneType.ST_City
			&& FactionBattleManager.GetInstance().JoinState)
		{
			OpenFactionBattleUI();
		}
	}
	
	void RequestEnterFactionBattle()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		if (client != null) {
			client.SendMessageEmpty((int)GameMessage.GM_FACTIONBATTLE_ENTRY_REQUEST);
		}
	}

	void RequestExitFactionBattle()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		if (client != null) {
			client.SendMessageEmpty((int)GameMessage.GM_FACTIONBATTLE_EXIT_REQUEST);
		}
	}

	/// <summary>
	/// Sends the inspire kind exactly as given; ProcessGuWuReturn handles the reply.
	/// </summary>
	void RequestGuWuFight(int type)
	{
		PBMessage.GM_CampWarInspireRequest_GM need = new PBMessage.GM_CampWarInspireRequest_GM();
		need.m_Kind = type;
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		if (client != null) {
			client.SendProtoBuf<PBMessage.GM_CampWarInspireRequest_GM>((int)GameMessage.GM_FACTIONBATTLE_GUWU_REQUEST, need);
		}
	}

	void RequestStartFight()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		if (client != null) {
			client.SendMessageEmpty((int)GameMessage.GM_FACTIONBATTLE_INTOFIGHT_REQUEST);
		}
	}

	void RequestCancelFight()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		if (client != null) {
			client.SendMessageEmpty((int)GameMessage.GM_FACTIONBATTLE_CANCELFIGHT_REQUEST);
		}
	}

	void RequestOpenAutoFight()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		if (client != null) {
			client.SendMessageEmpty((int)GameMessage.GM_FACTIONBATTLE_AUTOMAKE_REQUEST);
		}
	}

	void RequestCancelAutoFight()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		
		if (client != null) {
			client.SendMessageEmpty((int)GameMessage.GM_FACTIONBATTLE_CACELAUTOMAKE_REQUEST);
		}
	}

	/// <summary>
	/// Commands without a case reach the default branch and are ignored.
	/// </summary>
	void OnRecvMessage(FTGameClient client, GTNetPacket packet)
	{
		GameMessage command = (GameMessage)packet.command;
		
		switch (command) 
		{
		case GameMessage.GM_FACTIONBATTLE_ENTRY_RETURN:
			ProcessIntoCampWarReturn(packet);
			break;
		case GameMessage.GM_FACTIONBATTLE_EXIT_RETURN:
			ProcessExitCampWarReturn(packet);
			break;
		case GameMessage.GM_FACTIONBATTLE_GUWU_RETURN:
			ProcessGuWuReturn(packet);
			break;
		case GameMessage.GM_FACTIONBATTLE_SOCRE_NOTIY:
			ProcessScoreReturn(packet);
			break;
		case GameMessage.GM_FACTIONBATTLE_ZHANBAO_NOTIY:
			ProcessZhanBaoReturn(packet);
			break;
		case GameMessage.GM_FACTIONBATTLE_CURRENTKILLRANK_NOTIY:
			ProcessCurrentKillRankReturn(packet);
			break;
		case GameMessage.GM_FACTIONBATTLE_UPDATEBASEINFO:
			ProcessFationBaseInfoReturn(packet);
			break;
		case GameMessage.GM_FACTIONBATTLE_INTOFIGHT_RETURN:
			ProcessStartMatch(packet);
			break;
		case GameMessage.GM_FACTIONBATTLE_CANCELFIGHT_RETURN:
			ProcessCancelMatch(packet);
			break;
		case GameMessage.GM_FACTIONBATTLE_AUTOMAKE_RETURN:
			ProcessStartAutoMatch(packet);
			break;
		case GameMessage.GM_FACTIONBATTLE_CACELAUTOMAKE_RETURN:
			ProcessCancelAutoMatch(packet);
			break;
		case GameMessage.GM_FACTIONBATTLE_INTO_NOTIY:
			ProcessAddNewPlayerNotify(packet);
			break;
		case GameMessage.GM_FACTIONBATTLE_FIGHTRESULT_RETURN:
			ProcessFightResult(packet);
			break;
		case GameMessage.GM_FACTIONBATTLE_SHOTALLFACTIONBATTLE_NOTIY:
			ProcessShotFactionBattle(packet);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Only the OK action sends the player back to the city; any other action leaves them where
	/// they are.
	/// </summary>
	void GTDialogCallback(GTDialog dialog, GTDialog.Action action)
	{
		if(action == GTDialog.Action.OK)
		{
			FallenTitan.FTCharacterManager.GetManager().ReturnCity(false);
		}
	}


	/// <summary>
	/// Only result 2 is acted on. The battle data is cleared first; in the city, views just get a
	/// notification, while in any other scene a dialog appears whose OK button returns the player
	/// to the city.
	/// </summary>
	void ProcessShotFactionBattle(GTNetPacket packet)
	{
		PBMessage.GM_CampWarBattleSS_GM result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_CampWarBattleSS_GM>(packet);
		
		if(result==null)
		{
			return;
		}

		if (result.m_Result == 2)
		{
			FactionBattleManager.GetInstance().ClearAllFactionBattleData();

			if (FTSceneManager.GetManager().getMainScene().type == SceneType.ST_City)
			{
				updateView("NotifyFactionBattleOver", null);
			}
			else
			{
				GTDialogManager.DialogBox(Localization.Localize("faction_battle_over"), GTDialogCallback);
			}
		}
	}

	/// <summary>
	/// Only the first base-data entry is used. The roster is stored before the kill ranking so kill
	/// entries can take their names from it, and LeaveTime is reset to the server's rest time for
	/// Update to count down.
	/// </summary>
	void ProcessIntoCampWarReturn(GTNetPacket packet)
	{
		PBMessage.GM_IntoCampWarReturn_GM result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_IntoCampWarReturn_GM>(packet);

		if(result==null)
		{
			return;
		}

		if (result.m_CampWarBaseData!=null && result.m_CampWarBaseData.Count != 0)
		{
			PBMessage.GM_CampWarBaseData_GM temp = result.m_CampWarBaseData[0];
			if (temp != null)
			{
				FactionBattleManager.GetInstance().StoreRoleBaseInfo(temp);
			}
		}

		FactionBattleManager.GetInstance().StoreFactionTeamInfo(result.m_PlayerIntoCampWar);
		FactionBattleManager.GetInstance().StoreRoleKillRank(result.m_RoleKill);
		FactionBattleManager.GetInstance().LeaveTime = result.m_RestTime;

		updateView("UpdateFactionBattleAllData", null);
	}

	void ProcessExitCampWarReturn(GTNetPacket packet)
	{
	}

	/// <summary>
	/// Result 0 stores the new inspire count, refreshes the view and shows the prompt keyed by the
	/// result code. Result 1 opens a fixed special dialog. Result 2 opens the shortfall tip with 20
	/// minus the diamond count (truncated to an int), floored at 0, so 12 diamonds shows 8 and 25
	/// shows 0. Any other code shows the prompt for that code, for example "faction_guwu_error 5".
	/// </summary>
	void ProcessGuWuReturn(GTNetPacket packet)
	{
		PBMessage.GM_CampWarInspireReturn_GM result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_CampWarInspireReturn_GM>(packet);

		if(result==null)
		{
			return;
		}

		if(result.m_Result == 0)
		{
			FactionBattleManager.GetInstance().SetInsprite(result.m_Inspire);
			updateView("UpdateGuInfo", result.m_Inspire);

			string text = Localization.Localize("faction_guwu_error "+result.m_Result);
			PromptMessage.GetInterface().notifyOneEvent(text);
		}
		else if (result.m_Result == 1)
		{
			GTDialogManager.OpenDialogSpecial( 1307130002, null);
		
		}
		else if (result.m_Result == 2)
		{
			int tipmoney = 20 - (int)FTPlayerLocal.roleInfo.diamond;
		
			if (tipmoney < 0)
			{
				tipmoney = 0;
			}

			GTDialogManager.DialogBoxNoMoneyTip(GTSceneManager.GetManager().GetCurrentScene(), tipmoney, null, false);

		}
		else
		{
			string text = Localization.Localize("faction_guwu_error "+result.m_Result);
			PromptMessage.GetInterface().notifyOneEvent(text);
		}
	}

	void ProcessScoreReturn(GTNetPacket packet)
	{
		PBMessage.GM_CampWarInteGrate_GM result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_CampWarInteGrate_GM>(packet);

		if(result==null)
		{
			return;
		}

		FactionBattleManager.GetInstance().StoreTeamScore(result);
		updateView("ShowTeamScore", null);
	}

	/// <summary>
	/// Broadcast reports are added to the stored history rather than replacing it.
	/// </summary>
	void ProcessZhanBaoReturn(GTNetPacket packet)
	{
		PBMessage.GM_BroadCastBattleReport_GM result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_BroadCastBattleReport_GM>(packet);

		if(result==null)
		{
			return;
		}

		FactionBattleManager.GetInstance().StoreAllFightReport(result.m_CampWarBattleReport);
		updateView("ShowFightInfo", null);
	}

	/// <summary>
	/// A single entry updates or inserts one role in the ranking, and the whole ranking is
	/// re-sorted before the view refreshes.
	/// </summary>
	void ProcessCurrentKillRankReturn(GTNetPacket packet)
	{
		PBMessage.GM_RoleKill_GM result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_RoleKill_GM>(packet);

		if(result==null)
		{
			return;
		}

		FactionBattleManager.GetInstance().UpdateRoleKillInfo(result);
		updateView("ShowRankTopThree", null);
	}

	/// <summary>
	/// Uses the all-data refresh key, so views redraw everything after a stat change.
	/// </summary>
	void ProcessFationBaseInfoReturn(GTNetPacket packet)
	{
		PBMessage.GM_CampWarBaseData_GM result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_CampWarBaseData_GM>(packet);

		if(result==null)
		{
			return;
		}

		FactionBattleManager.GetInstance().StoreRoleBaseInfo(result);
		updateView("UpdateFactionBattleAllData", null);
	}

	void ProcessStartMatch(GTNetPacket packet)
	{
		PBMessage.GM_CampWarBattleResult_GM result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_CampWarBattleResult_GM>(packet);

		if(result==null)
		{
			return;
		}
	}

	void ProcessCancelMatch(GTNetPacket packet)
	{
		PBMessage.GM_CampWarBattleResult_GM result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_CampWarBattleResult_GM>(packet);

		if(result==null)
		{
			return;
		}
	}

	/// <summary>
	/// Only result 1 turns auto fight on; any other code leaves the flag unchanged.
	/// </summary>
	void ProcessStartAutoMatch(GTNetPacket packet)
	{
		PBMessage.GM_CampWarBattleResult_GM result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_CampWarBattleResult_GM>(packet);

		if(result==null)
		{
			return;
		}
		if (result.m_Result == 1)
		{
			FactionBattleManager.GetInstance().AutoFightState = true;
		}

	}

	/// <summary>
	/// Only result 2 turns auto fight off; any other code leaves the flag unchanged.
	/// </summary>
	void ProcessCancelAutoMatch(GTNetPacket packet)
	{
		PBMessage.GM_CampWarBattleResult_GM result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_CampWarBattleResult_GM>(packet);

		if(result==null)
		{
			return;
		}

		if (result.m_Result == 2)
		{
			FactionBattleManager.GetInstance().AutoFightState = false;
		}
	}

	void ProcessIntoFightReturn(GTNetPacket packet)
	{
	}

	/// <summary>
	/// Inserts or replaces one player in the roster. Kill entries that are already stored keep
	/// whatever name they had.
	/// </summary>
	void ProcessAddNewPlayerNotify(GTNetPacket packet)
	{
		PBMessage.GM_PlayerIntoCampWar_GM result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_PlayerIntoCampWar_GM>(packet);

		if(result==null)
		{
			return;
		}

		FactionBattleManager.GetInstance().AddPlayerToFactionTeam(result);
		updateView("ShowTeamPlayers", null);
	}

	/// <summary>
	/// Result 11 counts as a win, the same code the result view uses to pick the success panel.
	/// Every other code counts as a loss.
	/// </summary>
	void ProcessFightResult(GTNetPacket packet)
	{
		PBMessage.GM_CampWarBattleFight_Return_GM result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_CampWarBattleFight_Return_GM>(packet);

		if(result==null)
		{
			return;
		}

		m_result = result;

		if (m_result.m_Result == 11)
		{
			FactionBattleManager.GetInstance().IsWinLastFight = true;
		}
		else
		{
			FactionBattleManager.GetInstance().IsWinLastFight = false;
		}

		OpenFightResultUI();
	}

	/// <summary>
	/// Called by name from the result view's Start through notifyfunction. It pushes the stored
	/// result to views registered for "ShowResult"; before any fight that result is null.
	/// </summary>
	void GetRewardResult()
	{
		updateView("ShowResult", m_result);
	}
}
