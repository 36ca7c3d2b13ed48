/*
 * Keeps battle UI state on the client: remaining blood bottles, a battle countdown, and the red
 * and blue 3v3 scores. The single instance returned by singleton() registers its network handlers
 * once, in the constructor. Each handler deserializes a packet, updates a field and raises a
 * ClientEvent so UI listeners can read the getters again. Using a blood bottle is resolved locally
 * when isRoleSee() is true; otherwise a request goes to the server, and a wait flag blocks further
 * requests until a reply or a timeout clears it.
 */
using UnityEngine;
using System.Collections;
using FallenTitan;
using ZalveFen;

class BattleUiDataHolder
{
	/// <summary>
	/// Set while a bottle request is in flight, and cleared by either useBloddBottleReturn or
	/// onWaitTimeOut.
	/// </summary>
	private bool m_WaitPacket;
	private int m_BloodBottle;

	/// <summary>
	/// The countdown in seconds as last reported, paired with m_RecieveTime (the local Time.time
	/// when it arrived) so nowCountDown can subtract the time elapsed since then.
	/// </summary>
	private int m_ServerTime;
	private float m_RecieveTime;
	
	private int m_RedScore;
	private int m_BlueScore;
	
	private BattleUiDataHolder()
	{
		// Local defaults apply only in isRoleSee mode: three bottles and a 300-second countdown
		// starting now. Otherwise the fields stay 0 until packets arrive.
		if(FTSceneManager.GetManager().isRoleSee())
		{
			m_BloodBottle = 3;
			
			m_ServerTime = 300;
			m_RecieveTime = Time.time;
		}
		
		// The handlers are registered here, so they exist only after singleton() has been called
		// once.
		MessageRecieveHandle.singleton ().RegisterMessageHandler (GameMessage.GM_NOTIFY_BLOODCOUNT, new OnRecvMessageDelegate (reiceveBloddBottleCount));
		
		MessageRecieveHandle.singleton ().RegisterMessageHandler (GameMessage.GM_FBADDBLOOD_RETURN, new OnRecvMessageDelegate (useBloddBottleReturn));
			
		MessageRecieveHandle.singleton ().RegisterMessageHandler (GameMessage.GM_NOTIFY_BATTLEENDTIME, new OnRecvMessageDelegate (reiceveCountDown));
		
		MessageRecieveHandle.singleton ().RegisterMessageHandler(GameMessage.GM_NOTIFY_GROUPSCORE_CHANGE, new OnRecvMessageDelegate(reiceve3v3Score));
		
		MessageRecieveHandle.singleton ().RegisterMessageHandler(GameMessage.GM_NOTIFY_STARTCOUNT,new OnRecvMessageDelegate(startBattle));
		
		MessageRecieveHandle.singleton ().RegisterMessageHandler(GameMessage.GM_NEWPLAY_SCENEINFO,new OnRecvMessageDelegate(getNewPlayInfo));
	}
	
	static BattleUiDataHolder p_Singleton = null;
	public static BattleUiDataHolder singleton()
	{
		if(p_Singleton==null)
		{
			p_Singleton = new BattleUiDataHolder();
		}
		
		return p_Singleton;
	}
	
	IEnumerator showBloodBottleEff()
	{
		string resPath = @"effect/SceneEff/addHp/addHp.prefab";
		
		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
		
		// Waits for the prefab to load under the player's object before positioning it.
		yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(resPath, holder, FTPlayerLocal.Instance().obj));
		
		// Centers the effect vertically on the player; for example, a height of 1.8 gives y = 0.9.
		holder.obj.transform.localPosition = new Vector3(0,FTPlayerLocal.Instance().height/2.0f,0);
	}
	
	public void useBloodBottle()
	{
		if(FTSceneManager.GetManager().isRoleSee())
		{
			// Decrements first. With 1 left the count becomes 0 and the heal runs; with 0 left it
			// becomes -1, skips the heal and is reset to 0.
			m_BloodBottle --;
			if(m_BloodBottle >= 0)
			{
				// The heal is 60% of the HP attribute, truncated: 1234 HP gives 740.
				int heal = (int)(FTPlayerLocal.Instance().getAttri(FightAttribute.enHP)*0.6f);
				
				postAttack atk = new postAttack();
				
				atk.hitMotion = CharacterCommand.CC_None;
				
				atk.baseDamage = heal;
				
				// The amount is passed as the baseDamage of a postAttack that the player applies
				// to itself, with no hit motion.
				FTPlayerLocal.Instance().beAttack(FTPlayerLocal.Instance(),atk,FTPlayerLocal.Instance().obj);
				
				FTPlayerLocal.Instance().StartCoroutine(showBloodBottleEff());
			}
			else
			{
				m_BloodBottle = 0;
			}
			
			// Sent even when no bottle was used, so the UI refreshes to the clamped count.
			ClientEvent.singleton().sendEvent(EventId.BloodBottleChange,new CharacterIntEvent(FTPlayerLocal.Instance(),m_BloodBottle));
		}
		else
		{
			// On the server path only one request is outstanding at a time, and the count changes
			// only when useBloddBottleReturn arrives.
			if(m_WaitPacket)
				return;
			
			PBMessage.GM_FbBlood request = new PBMessage.GM_FbBlood();
			
			request.roleId = FTPlayerLocal.Instance().battleId;
			
			// fbId falls back to 0 when no BattleBase instance exists.
			if(BattleBase.singleton()!=null)
			{
				request.fbId = BattleBase.singleton().fbId;
			}
			else
			{
				request.fbId = 0;
			}
			
			FTClientManager.GetManager().SendProtoBuf(GameMessage.GM_FBADDBLOOD_REQUEST,request);
			
			// The effect plays at once, before the server answers.
			FTPlayerLocal.Instance().StartCoroutine(showBloodBottleEff());
			
			m_WaitPacket = true;
			
			// Registers onWaitTimeOut with the server timer (argument 5) so the wait flag is
			// cleared even if no reply comes.
			FTServerTimer.Instance().registerClockFun(5,onWaitTimeOut);
		}
	}
	
	void onWaitTimeOut()
	{
		m_WaitPacket = false;
		
		// Unregisters itself after clearing the flag.
		FTServerTimer.Instance().unregisterClockFun(onWaitTimeOut);
	}
	
	void reiceveBloddBottleCount(FTGameClient client,GTNetPacket packet)
	{
		PBMessage.GM_FbBloodResult back = FTGameClient.DeserializeProtoBuf<PBMessage.GM_FbBloodResult>(packet);
		// A server push overwrites the count with m_result.
		m_BloodBottle = back.m_result;
		
		ClientEvent.singleton().sendEvent(EventId.BloodBottleChange,new CharacterIntEvent(FTPlayerLocal.Instance(),m_BloodBottle));
	}
	
	void useBloddBottleReturn(FTGameClient client,GTNetPacket packet)
	{
		PBMessage.GM_FbBloodResult back = FTGameClient.DeserializeProtoBuf<PBMessage.GM_FbBloodResult>(packet);
		// The reply to a request uses residueCount, clears the wait flag and cancels the pending
		// timeout.
		m_BloodBottle = back.residueCount;
		
		m_WaitPacket = false;
		
		FTServerTimer.Instance().unregisterClockFun(onWaitTimeOut);
		
		ClientEvent.singleton().sendEvent(EventId.BloodBottleChange,new CharacterIntEvent(FTPlayerLocal.Instance(),m_BloodBottle));
	}
	
	public int bloodBottleCount
	{
		get
		{
			return m_BloodBottle;
		}
	}
	
	
	public int nowCountDown()
	{
		// Seconds left are the reported value minus the whole seconds elapsed since receipt,
		// floored at 0: 300 reported 12.7 s ago gives 300 - 12 = 288.
		float dis = Time.time-m_RecieveTime;
		
		int now = m_ServerTime - (int)dis;
		
		if(now<0)
		{
			now = 0;
		}
		
		return now;
	}
	
	void reiceveCountDown(FTGameClient client,GTNetPacket packet)
	{
		PBMessage.GM_NotifyBattleEndTime back = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NotifyBattleEndTime>(packet);
		
		m_ServerTime = back.timelast;
		
		m_RecieveTime = Time.time;
		
		ClientEvent.singleton().sendEvent(EventId.FBCountDownChange,new CharacterIntEvent(null,nowCountDown()));
	}
	
	/// <summary>
	/// Setting this restarts the countdown from the given value at the current time, the same as a
	/// GM_NOTIFY_BATTLEENDTIME packet does.
	/// </summary>
	public int severTime
	{
		set
		{
			m_ServerTime = value;
			m_RecieveTime = Time.time;
			
			ClientEvent.singleton().sendEvent(EventId.FBCountDownChange,new CharacterIntEvent(null,nowCountDown()));
		}
	}
	
	public int redScore3v3
	{
		get
		{
			return m_RedScore;
		}
	}
	
	public int blueScore3v3
	{
		get
		{
			return m_BlueScore;
		}
	}
	
	void reiceve3v3Score(FTGameClient client,GTNetPacket packet)
	{
		PBMessage.GM_GroupScoreChange change =  FTGameClient.DeserializeProtoBuf<PBMessage.GM_GroupScoreChange>(packet);
		
		// teamtype 0 updates red and 1 updates blue; other values are ignored. The event's int is
		// that team index, so listeners know which score to read.
		for(int i=0;i!=change.teamscore.Count;i++)
		{
			PBMessage.GM_SingleTeam team = change.teamscore[i];
			
			if(team.teamtype == 0)
			{
				m_RedScore = team.score;
				ClientEvent.singleton().sendEvent(EventId.ScoreChange3v3,new CharacterIntEvent(FTPlayerLocal.Instance(),0));
			}
				
			
			if(team.teamtype == 1)
			{
				m_BlueScore = team.score;
				ClientEvent.singleton().sendEvent(EventId.ScoreChange3v3,new CharacterIntEvent(FTPlayerLocal.Instance(),1));
			}
		}
	}
	
	void startBattle(FTGameClient client,GTNetPacket packet)
	{
		// Battle start resets both scores and notifies for blue (1), then red (0).
		m_RedScore = 0;
		m_BlueScore = 0;
		
		ClientEvent.singleton().sendEvent(EventId.ScoreChange3v3,new CharacterIntEvent(FTPlayerLocal.Instance(),1));
		ClientEvent.singleton().sendEvent(EventId.ScoreChange3v3,new CharacterIntEvent(FTPlayerLocal.Instance(),0));
	}
	
	void getNewPlayInfo(FTGameClient client,GTNetPacket packet)
	{
		PBMessage.GM_NewPlaySceneInfo info = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NewPlaySceneInfo>(packet);
		
		//生成管理器
		NewPlayManger.GetInstance().registListener();
		
		string newPlayType = info.playModeltype;
		// playModeltype holds space-separated integer mode ids, each handled on its own, so one
		// packet can enable several modes. int.Parse throws on any token that is not an integer,
		// including the empty tokens that repeated spaces produce.
		string[] newPlayTypeArray = newPlayType.Split(' ');
		for(int i=0;i!=newPlayTypeArray.Length;++i)
		{
			if(int.Parse(newPlayTypeArray[i]) == (int)NewPlayType.NP_Limit)
			{
				//处理大逃杀
				float limitrange = float.Parse(info.limitRange);
				float limitintervaltime = float.Parse(info.limitIntervalTime);
				float limitlasttime = float.Parse(info.limitLastTime);
				//send envet
				ClientEvent.singleton().sendEvent(
					EventId.NewPlayLimitView,new NewPlayLimitView((float)limitrange,(float)limitintervaltime,(float)limitlasttime));
			}
			else if(int.Parse(newPlayTypeArray[i]) == (int)NewPlayType.NP_Ghost)
			{
				//处理死灵
				float ghostintervaltime = float.Parse(info.ghostIntervalTime);
				float ghostlasttime = float.Parse(info.ghostLastTime);
				//send event
				ClientEvent.singleton().sendEvent(
					EventId.NewPlayGhost,new NewPlayGhost((float)ghostintervaltime,(float)ghostlasttime));
			}
			else if(int.Parse(newPlayTypeArray[i]) == (int)NewPlayType.NP_LimitSkill)
			{
				//处理限制技能释放
				string limitskl = info.limitSkill;
				//send event
				ClientEvent.singleton().sendEvent(
					EventId.NewPlayLimitSkill,new NewPlayLimitSkill(limitskl));
			}
		}
	}
}
