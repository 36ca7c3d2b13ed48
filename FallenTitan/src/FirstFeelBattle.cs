/*
 * Runs a scripted first battle played entirely on the client: the local player is placed and given
 * stats looked up locally, and monsters are spawned from the scene's stronghold markers. A step
 * counter advances through processRight on player input, jump points and cleared waves, and the UI
 * manager is shown each new step; reaching step 5 or 7 spawns the next wave. The obstacles found
 * at load set the wave count, and onRoleDie removes one obstacle per cleared wave until none
 * remain, then opens the result window as a win. Monsters and teammates are tracked through a
 * role-create handler registered alongside the base class one, and numbered events are sent
 * through GameApplicationInformation at each stage.
 */
using UnityEngine;
using System.Collections;
using PBMessage;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;

class FirstFeelBattle : BattleBase 
{
    /// <summary>
    /// Result passed to the result window: set true on the win path and false when the local player
    /// dies.
    /// </summary>
    bool is_fight;
	/// <summary>
	/// Waves left to clear; set to the obstacle count at load end.
	/// </summary>
	int m_waveNum;
    /// <summary>
    /// Index of the current wave, used both for obstacles and for picking stronghold markers.
    /// </summary>
    int m_waveId;              //下一组怪波数
	FTObstacle[] obstacles;
	/// <summary>
	/// Tutorial step shown by the UI; starts at 0 and is only raised by processRight.
	/// </summary>
	int step;
	MainFirstFeelBattle m_UiManager;

	List<Player> m_Teamate = new List<Player>();
	List<Monster> m_Monster = new List<Monster>();
	/// <summary>
	/// The fb id is always 0. The extra RoleCreate handler fills the teammate and monster lists;
	/// base.destory does not remove it, so the override does.
	/// </summary>
	public FirstFeelBattle() : base(0, BATTLETYPE.BATTLE_FIRST_FEEL)
	{
		m_waveNum = 0;
		ClientEvent.singleton().registerEvent(EventId.RoleCreate, new ClientEvent.EventDelegate(onCharacterCreate));
	}

	public void registerUiManager(MainFirstFeelBattle man)
	{
		m_UiManager = man;
        GameApplicationInformation.getInstance().SendEvent(5001, 0, 0, false);
	}

	protected override void destory()
	{
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, new ClientEvent.EventDelegate(onCharacterCreate));
        base.destory();
	}

    public override BattleUiPlugType[] allUiPlugs()
    {
        return new BattleUiPlugType[]{
            BattleUiPlugType.BUP_SelfHp,
            BattleUiPlugType.BUP_MonsterHp,
            BattleUiPlugType.BUP_FirstFeelBattle,
             };
    }

	/// <summary>
	/// Looks up and logs the scene id for intent id 19999, then creates the battle, which also
	/// deletes any battle already running.
	/// </summary>
	public static void gotoFirstFeelBattle()
	{
		FTSceneMain.Intent initIntent = new FTSceneMain.Intent();
		initIntent.id = 19999;
		initIntent.sceneId = FTWorldInformation.Instance().getSceneIdById(initIntent.id);
		Helper.Log("get sceneid=" + initIntent.sceneId);
		create(0, BATTLETYPE.BATTLE_FIRST_FEEL);
	}

	public override void onLoadUI(UnityEngine.GameObject obj)
	{
	}

	public override void onSceneStartLoad(int fbSceneId)
	{
		base.onSceneStartLoad(fbSceneId);
        GameApplicationInformation.getInstance().SendEvent(5000, 0, 0, false);
	}

	/// <summary>
	/// Needs an FTStartPoint under the scene manager; without one the position call throws. The
	/// local player gets the fixed id 1314, which onRoleDie later matches, HP filled from its HP
	/// attribute, and a wave count of one per FTObstacle in the main scene.
	/// </summary>
	public override void onSceneLoadEnd()
	{
        GameApplicationInformation.getInstance().SendEvent(5002, 0, 0, false);
        base.onSceneLoadEnd();
		FTStartPoint point = FTSceneManager.GetManager().GetComponentInChildren<FTStartPoint>();
		FTPlayerLocal.Instance().setPos(point.transform.position);
		GM_BattleRoleInfo getBtlRoleInfo = null;
		Character.getLocalPlayerDetails((int)FTPlayerLocal.Instance().profession, 1,out getBtlRoleInfo);
		
		FTPlayerLocal.Instance().setBaseAttri(getBtlRoleInfo);
		FTPlayerLocal.roleInfo.m_RoleID = 1314;
		FTPlayerLocal.Instance().battleId = 1314;
		FTPlayerLocal.Instance().moveSpeed = 1f;
		FTSceneManager.GetManager().roleName = string.Empty;
		ClientEvent.singleton().sendEvent(EventId.FirstBattleCrateRole, new FirstBattleCreateRole(getBtlRoleInfo));

		GM_RoleNameChange temp = new GM_RoleNameChange();
		temp.name = "迪特玛";

		obstacles = FTSceneManager.GetManager().getMainScene().GetComponentsInChildren<FTObstacle>();
		m_waveNum = obstacles.Length;
		FTPlayerLocal.Instance().m_Hp = FTPlayerLocal.Instance().getAttri(FightAttribute.enHP);
		FTPlayerLocal.roleInfo.m_hp = FTPlayerLocal.Instance().getAttri(FightAttribute.enHP);
        ClientEvent.singleton().sendEvent(EventId.HpChange, new CharacterIntEvent(FTPlayerLocal.Instance(), 0));
        GameApplicationInformation.getInstance().SendEvent(5003, 0, 0, false);
    }

	public override void onTriggerJumpPoint(int pointId, Character ch)
	{
		// The reached point is disabled so it cannot advance the step a second time.
		FTJumpPoint.setJumpPointEnable(pointId, false);
		processRight();
	}

	/// <summary>
	/// Acts only at step 0, moving to step 1; ClickAttack and ClickSkill_1 likewise act only at
	/// steps 2 and 7.
	/// </summary>
	public void movePlayer()
	{
		if (step == 0)
		{
			processRight();
		}
	}

	public void ClickAttack()
	{
        if (step == 2)
        {
            GameApplicationInformation.getInstance().SendEvent(5004, 0, 0, false);
            processRight();
        }
	}

	public void ClickSkill_1()
	{
        if (step == 7)
        {
            GameApplicationInformation.getInstance().SendEvent(5005, 0, 0, false);
            processRight();
        }
	}

	private void processRight()
	{
		step++;
		if (step == 5 )
		{
			FTSceneManager.GetManager().StartCoroutine(createAllRole());
		}
		else if (step == 7)
		{
			FTSceneManager.GetManager().StartCoroutine(createAllRole());
		}
		if (m_UiManager != null)
		{
			m_UiManager.showStep(step);	
		}
	}

	/// <summary>
	/// Spawns every monster of the big wave numbered m_waveId + 1, so wave index 0 reads markers
	/// with boxWaveBig 1. Each id string becomes a type id through Convert.ToInt32, which throws on
	/// non-numeric text, and ids restart from 0 on each call. Each addCharacter coroutine finishes
	/// before the next spawn; afterwards every tracked monster gets its attributes, a camp one
	/// above the local player's stand point, and AI aimed at the local player.
	/// </summary>
	IEnumerator createAllRole()
	{

		int m_Id = 0;
		FTNPCStronghold[] monsterInfo = FTSceneManager.GetManager().getMainScene().GetComponentsInChildren<FTNPCStronghold>();

		foreach (FTNPCStronghold holder in monsterInfo)
		{
			if (holder.attribute.boxWaveBig != m_waveId + 1)
			{
				continue;
			}

			foreach (string monsterId in holder.attribute.boxMonsterIds)
			{
				GM_RoleEntryInfo monsterPack = new GM_RoleEntryInfo();
				monsterPack.id = m_Id;
				monsterPack.name = "路人甲";
				Vector2 sp = FTCharacterManager.GetManager().PosWorldToServer(FTComponent.StringToVector3(holder.attribute.position));
				monsterPack.posX = sp.x;
				monsterPack.posy = sp.y;
				monsterPack.standPoint = FTPlayerLocal.Instance().standPoint + 1;
				monsterPack.type = 1;
				monsterPack.typeId = System.Convert.ToInt32(monsterId);
				GM_BattleRoleInfo getBtlRoleInfo = null;
				Character.getLocalMonsterDetails(monsterPack.typeId,out getBtlRoleInfo);
				getBtlRoleInfo.camps = 1;
				monsterPack.fullInfo.Add(getBtlRoleInfo);
				monsterPack.name = getBtlRoleInfo.name;
				yield return FTSceneManager.GetManager().StartCoroutine( FTCharacterManager.GetManager().addCharacter(monsterPack) );
				m_Id += 1;
			}
        }
			
		// m_Monster is filled by onCharacterCreate as each spawned monster raises RoleCreate.
		if (m_Monster.Count == 0)
		{
			yield break;
		}

		foreach (Monster m in m_Monster)
		{
			GM_BattleRoleInfo getBtlRoleInfo = null;
			Character.getLocalMonsterDetails(m.typeId,out getBtlRoleInfo);
			getBtlRoleInfo.camps = FTPlayerLocal.Instance().standPoint + 1;
			m.setBaseAttri(getBtlRoleInfo);
			m.controling = true;
            m.addAI(FTPlayerLocal.Instance());
			m.actionSender.setEnable(true);
			m.actionReciever.setEnable(true);
		}
	}
    
	public override void onRoleDie(Character ch)
	{
		base.onRoleDie(ch);

		// A cleared wave removes its obstacle, then advances the wave index and the step. When
		// this empties the last wave, m_waveNum becomes 0 and the victory branch below handles
		// the same death.
		if (m_waveNum > 0 && ch.type == CharacterType.CT_Monster)
		{
			// Deaths of monsters this battle does not track are ignored.
			if (!m_Monster.Contains(ch as Monster))
			{
				return;
			}
			// With two obstacles: clearing wave 0 destroys obstacles[0], makes m_waveId 1 and
			// m_waveNum 1 and advances the step; clearing wave 1 leaves m_waveNum at 0.
			if (m_Monster.Count == 1)
			{
				GameObject.DestroyObject(obstacles[m_waveId].gameObject);

				obstacles[m_waveId] = null;
				m_waveId++;
				m_waveNum--;
				if (m_waveNum > 0)
				{
					processRight();
					m_Monster.Remove(ch as Monster);
					return;
				}
			}
		}
		if (ch.type == CharacterType.CT_Monster)
		{
			if (!m_Monster.Contains(ch as Monster))
			{
				return;
			}
			m_Monster.Remove(ch as Monster);
			if (m_Monster.Count == 0 && m_waveNum == 0)
			{
                is_fight = true;
                // ClickSkill_1 only advances when the step is 7, so on a win the step rises by one
                // or two.
                ClickSkill_1();
				processRight();
                FightSceneUI.singleton().slowPlay(3);
                GTScene sm = FTCharacterManager.GetManager().GetScene();
                foreach (Player item in m_Teamate)
                {
                    item.controling = false;
                }
                GTWindowManager.OpenWindow(sm, "ui/scene_fb_battle/battle_result_ui", GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowSmithy),BattleResult );
				return;
			}


			// Teammates aimed at the dead monster pick a random survivor. The returns above leave
			// at least one monster in m_Monster, and Random.Range with ints excludes the count, so
			// the index is valid.
			foreach (Player p in m_Teamate)
			{
				if (p.ai.target != ch)
				{
					continue;
				}
				int id = Random.Range(0, m_Monster.Count);
				p.ai.target = m_Monster[id];
			}
		}
		else if (ch.id == 1314)
		{
            // A character with id 1314, the value given the local player at load end, ends the
            // battle as a loss.
            FightSceneUI.singleton().slowPlay(3);
            this.is_fight = false;
            GTScene sm = FTCharacterManager.GetManager().GetScene();
            GTWindowManager.OpenWindow(sm, "ui/scene_fb_battle/battle_result_ui", GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowSmithy),BattleResult );
		}
	}

    public override void onLocalPlayerDie()
    {
        base.onLocalPlayerDie();
        FightSceneUI.singleton().slowPlay(3);
        this.is_fight = false;
        GTScene sm = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(sm, "ui/scene_fb_battle/battle_result_ui", GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowSmithy), BattleResult); 
    }

	void BattleResult(GTWindow wind)
	{
        // Event 5006 is sent even if the window failed to open.
        GameApplicationInformation.getInstance().SendEvent(5006, 0, 0, false);
		if (wind == null)
		{
			return;
		}
		Battle_result tmp = wind.GetComponent<Battle_result>();
		if (tmp != null)
		{
			tmp.Show(is_fight);
		}
	}

	/// <summary>
	/// The local player is skipped; other players become teammates, and monsters are tracked and
	/// turned to face the local player.
	/// </summary>
	void onCharacterCreate(EventId eveId, EventBase data)
	{

		Character ch = data.ch;
		if (ch == FTPlayerLocal.Instance())
		{
			return;
		}
        if (ch.type == CharacterType.CT_Player)
		{
			m_Teamate.Add(ch as Player);
		}
		else if (ch.type == CharacterType.CT_Monster)
		{
			m_Monster.Add(ch as Monster);
			ch.dir = FTPlayerLocal.Instance().pos - ch.pos;
		}
	}
}
