/*
 * Client model for the rune system: it registers one handler for a fixed list of server commands,
 * sends rune requests to the logic client, and pushes the cached rune state to views. All
 * instances share one static CRuneData, so the first instance built asks the server for the full
 * rune set and later ones only re-publish what is cached. Each reply is decoded in OnRecvMessage
 * and merged into that shared data, and then SendData forwards it to views under the name
 * ReceiveData. Handlers are removed again through UnRegisterMsg.
 */
using UnityEngine;
using System;
using FallenTitan;
using ZalveFen;
using PBMessage;


public class RuneMode : BaseModel	
{
   /// <summary>
   /// Static, so the rune data and its is_first flag outlive each model instance and are seen by
   /// all of them.
   /// </summary>
   public static CRuneData m_RuneData = new CRuneData ();


	/// <summary>
	/// Commands this model listens for; the handler passed with them is OnRecvMessage, which
	/// switches on the same values cast to GameMessage.
	/// </summary>
	private static int[] COMMANDS = new int[]
	{
		10601,
		10604,
		10606,
		10613,
		10615,
		10619,
		10611,
		10610,
		10608,
		10609,
		10616,
		10617,
	};
   
   public RuneMode(Model_Type mode_id)
       :base(mode_id){      
       
       RegisterMsg();
       
       // Only the first instance requests the full set; a later one re-sends the cached data at
       // once, so its views fill without a round trip.
       if(m_RuneData.is_first==false){          
           m_RuneData.is_first =true;
           SendRequestTotalRune();
       }
       else{        
           SendData();
       }
   }
	
	~RuneMode()
	{
		// Unregisters from the finalizer, whose timing is up to the garbage collector.
		UnRegisterMsg();
	}

   void Start(){       
       // Registers the handler again, on top of the registration already done in the constructor.
       base.Start();
       RegisterMsg();       
   }

    public void OpenRuneWindow()
    {
        // Only shows an auto-closing dialog with a fixed text in the current scene; no rune window
        // is opened here.
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.DialogBoxAutoClose(scene, "the model has been closed");
    }
    
	void OnDestory()
	{
        UnRegisterMsg();
	}

	/// <summary>
	/// Like every send and register step in this class, it looks up the logic client and does
	/// nothing when that client is null.
	/// </summary>
	private void UnRegisterMsg()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(client != null)
		{
			client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}

	private void RegisterMsg()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(client != null)
		{
			client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}

#region     发送的消息
    public void SendRequestTotalRune()//请求符文总数据
    {
        GM_RoleIdRequest roleIdRequest = new GM_RoleIdRequest();
        roleIdRequest.roleId = FTPlayerLocal.roleInfo.m_RoleID;   
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // Request for the full rune set; its reply arrives as a GM_RunicPack and is merged by
            // GetData.
            client.SendProtoBuf<GM_RoleIdRequest>(10600, roleIdRequest);
        }
    }

    public void SendCombingMsg(GM_RunicStatue statue)//请求合神术
    {
        GM_RunicPack packet = new GM_RunicPack();
        packet.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        // One statue per packet; the reply comes back as a GM_Result.
        packet.statues.Add(statue);
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_RunicPack>(10603, packet);
        }      
    }
   

    public void SendStrengthGridMsg(int  typeID)//请求合成类型精华
    {
        GM_RunicPack packet = new GM_RunicPack();
        packet.roleId = FTPlayerLocal.roleInfo.m_RoleID;

        GM_RunicGrid grid = new GM_RunicGrid();
        grid.num = 1;//将几个普通符文合成
        grid.typeId = typeID;

        // Sends one grid of the given type, with num fixed at 1.
        packet.runics.Add(grid);

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_RunicPack>(10614, packet);
        }    
    }

    public void SendDrawBoxMsg(Data data)//请求抽取符文
    {
        GM_RunicDrawBoxOperate packet = new GM_RunicDrawBoxOperate();
        packet.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        // Box type, gold flag and race are copied from the caller's Data as they stand.
        packet.type = data.box_type;
        packet.isGoldOpen = data.is_gold;
        packet.race = data.race;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_RunicDrawBoxOperate>(10618, packet);
        }
    }
    
    public void SendEquipMsg(GM_RunicEquip equip) {
        GM_RunicPack packet = new GM_RunicPack();
        packet.roleId = FTPlayerLocal.roleInfo.m_RoleID;

        // Wraps a single equip entry in a pack for the equip command.
        packet.equip.Add(equip);


        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_RunicPack>(10605, packet);
        }
    }
#endregion   

#region  回复的消息
    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        if (this == null)
        {
            return;
        }

        Helper.Log("OnRecvMessage " + packet.command + " "  + packet.Size() );

        GameMessage id = (GameMessage)packet.command;
        // The command is recorded before the switch, so views that receive ReceiveData can tell
        // which reply triggered it; a command with no case below still updates this field but
        // nothing else.
        m_RuneData.m_receive_id = (int)id;
        switch (id)
        {          
            #region  请求符文全集成功
            case GameMessage.GM_RUNIC_RETURN:             
                GM_RunicPack m_runic_pack = FTGameClient.DeserializeProtoBuf<GM_RunicPack>(packet);
                m_RuneData.GetData(m_runic_pack);
                SendData();                
                break;
        #endregion

            #region  符文抽取回复
            case GameMessage.GM_RUNIC_OPEN_DRAWBOX_RETURN:
                GM_Result result_0 = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                // Only results whose absolute value is under 100 set name; larger ones are treated
                // below as a rune type id.
                if (Math.Abs(result_0.m_Result) < 100)
                {
                    name = "rune chouqu txt " + result_0.m_Result;
                }
                // The sign is dropped: a result of -1203 or 1203 both give typeId 1203. A grid
                // with num 1 is appended even when the branch above ran, and no SendData follows
                // here.
                int  get_typeID = Math.Abs(result_0.m_Result);
                
                GM_RunicGrid grid_0 = new GM_RunicGrid();
                grid_0.typeId = get_typeID;
                grid_0.num = 1;               
                
                m_RuneData.m_RunicGrid.Add(grid_0);                
                Helper.Log(get_typeID);
                break;
        #endregion  

            #region   符文精华合成 
            case GameMessage.GM_RUNIC_CHIP_LVUP_RETURN:
                GM_Result result_1 = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                // The result only goes into name; SendData re-sends the cached data, which this
                // reply does not change.
                name = "rune grid LeveUp " + result_1.m_Result;
                SendData();
                break;
        #endregion

            #region 合神术
            case GameMessage.GM_RUNIC_STATUE_LVUP_RTURN:
                GM_Result result_2 = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                name = "rune combine " + result_2.m_Result;
                SendData();
                break;
        #endregion

            #region 符文装备
            case GameMessage.GM_RUNIC_EQUIP_RETURN:
                GM_Result result_3 = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                name = "rune equip " + result_3.m_Result;
                SendData();
                break;
        #endregion

            #region   有新符文
            case GameMessage.GM_UPDATE_RUNIC_GRID:
                GM_RunicPack m_PackGrid = FTGameClient.DeserializeProtoBuf<GM_RunicPack>(packet);
                // SetData is overloaded: the same call takes the runics, statues or equip list in
                // the cases below.
                m_RuneData.SetData(m_PackGrid.runics);
                SendData();                
                break;
        #endregion      
            
            #region  符文信息改变
            case GameMessage.GM_RUNIC_INFO_CHANGE:
                GM_RunicPack m_PackRuneChange = FTGameClient.DeserializeProtoBuf<GM_RunicPack>(packet);
                m_RuneData.SetData(m_PackRuneChange.runics);
                SendData();
                break;
        #endregion    
        
            #region 更新合神术数据
            case GameMessage.GM_UPDATE_RUNIC_STATUE:
                GM_RunicPack m_PackStatue = FTGameClient.DeserializeProtoBuf<GM_RunicPack>(packet);        
                m_RuneData.SetData(m_PackStatue.statues);
                SendData();
                break;
        #endregion	
            
            #region 更新符文装备数据
			case GameMessage.GM_UPDATE_RUNIC_EQUIP:
				GM_RunicPack m_PackEquip = FTGameClient.DeserializeProtoBuf<GM_RunicPack>(packet);        
				m_RuneData.SetData(m_PackEquip.equip);
				SendData();
				break;
        #endregion
          
            #region 更新符文冷却时间数据
            case GameMessage.GM_UPDATE_RUNIC_COOLING:
                GM_RunicPack m_PackCooling = FTGameClient.DeserializeProtoBuf<GM_RunicPack>(packet);                    
                // Cooling data replaces the cached value outright rather than being merged.
                m_RuneData.m_RunciCooling = m_PackCooling.cooling;
                SendData();
                break;
        #endregion
        }
    }

    private void SendData()
    {
      // Views registered under ReceiveData get the whole shared data object, not only the part
      // that changed.
      updateView("ReceiveData",m_RuneData);  
    }
#endregion
}
