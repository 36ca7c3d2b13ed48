/*
 * Drives the trap activity dungeon on the client. It registers one handler for a fixed set of
 * logic-server commands, opens the choose and result windows, and stages guidance inside the
 * battle. Each battle result is stored in battle_return before the result window opens, because
 * the window callback BattleResult reads it from there. An end-position notice loads the
 * jump-point and arrow prefabs; CreateRoleNode then places circles at the server positions,
 * records the end point and adds trigger points. While the trap guide is active, a computed path
 * is marked with arrows, and movement events drive the nearest-machine prompt and the arrival
 * message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
using Pathfinding;
using ZalveFen;

public class choosefb_model: BaseModel
{
	/// <summary>
	/// Command ids the handler is registered and unregistered for; OnRecvMessage does nothing for
	/// any id it has no case for.
	/// </summary>
	private static int[] COMMANDS = new int[]{
		15301, 15302, 15303, 1327
	};
	/// <summary>
	/// Last battle result; it is written before each result window opens and read by BattleResult.
	/// </summary>
	private PBMessage.GM_TrapPVE_Result battle_return;
	/// <summary>
	/// Latest position list from the server, read when CreateRoleNode runs, which may be after a
	/// scene-entry event.
	/// </summary>
	private PBMessage.GM_battlePosition battlePositon;
    /// <summary>
    /// Loaded jump-point prefab, cloned once per position in CreateRoleNode and then destroyed.
    /// </summary>
    private GameObject circleEffect;
    private GameObject roleEffect;
    /// <summary>
    /// Arrow prefab, loaded only while the trap guide is active and cloned by InstanceArrow.
    /// </summary>
    private GameObject guideObj;
    private BATTLETYPE choosefb_flag;
    /// <summary>
    /// Nearest machine seen so far and its distance from the local player. ForeachCharacter and
    /// RoleCreate set it, and PlayerMove clears it once the player comes within 7 units.
    /// </summary>
    private TrapMachine m_Machine;
    private float playerMachineDis;
    /// <summary>
    /// World position of the type 1 entry; it stays Vector3.zero if the list has none.
    /// </summary>
    private Vector3 endPoint;

    public choosefb_model()
        : base(Model_Type.Model_choosefb)
    {

    }

    void Start()
    {
        base.Start();

        RegisterMsg();
    }

    public void openchoosefbwindows(BATTLETYPE flag)
    {
        // The flag is stored first so that OpenchoosefbCallback can pass it to the window once the
        // window exists.
        choosefb_flag = flag;
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_activefb/choose_fb", GTWindow.WindowLayer.SubWindow, typeof(FTWindowGuide),OpenchoosefbCallback);
    }

    private void OpenchoosefbCallback(GTWindow ui)
    {
        if (ui !=null)
        {
            if (ui.transform != null)
            {
                choosefb_ui script = ui.transform.GetComponent<choosefb_ui>();
                script.Init(choosefb_flag);
            }
        }
    }

    private void RegisterMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // One handler covers every id in COMMANDS; UnRegisterMsg removes the same pair.
            client.RegisterMessageHandler(COMMANDS, this.OnRecvMessage);
        }
    }
    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
	{
		GameMessage command = (GameMessage)packet.command;
		switch (command)
		{
			case GameMessage.GM_ACTIVITYFB_RETURN:
				{
                    PBMessage.GM_ActivityPVE_Return ack = FTGameClient.DeserializeProtoBuf<PBMessage.GM_ActivityPVE_Return>(packet);
                    resultshow(ack.result);
				}
				break;
            // Goblin results open the result window directly, whatever their result value.
            case GameMessage.GM_POST_GOBLIN_RESULT:
                {
                    PBMessage.GM_TrapPVE_Result ugcmvNotify = FTGameClient.DeserializeProtoBuf<PBMessage.GM_TrapPVE_Result>(packet);

                    onRecieveBattleResult(ugcmvNotify);
                }
                break;
            case GameMessage.GM_POST_TRAP_RESULT:
                {

					PBMessage.GM_TrapPVE_Result ugcmvNotify = FTGameClient.DeserializeProtoBuf<PBMessage.GM_TrapPVE_Result>(packet);
					// Result 0 opens the window at once. Any other value first completes the trap
					// guide if it is active, then plays the relive effect on the player, and the
					// window opens a second later.
					if(ugcmvNotify.result == 0)
					{
						onRecieveBattleResult(ugcmvNotify);
					}
					else
					{
						NewGuidelines guide = NewGuidelines.NG_ACTIVITYFB_TRAP_INSIDE;
						if(Guide_Model.GetHasGuide(guide))
						{
							NewGuidanceManage.GetInterface().nofityFinishGuide(guide);
						}

						// Stored here because LoadRoleEffect opens the window without passing the
						// result along.
						battle_return = ugcmvNotify;
						StartCoroutine(LoadRoleEffect());
					}
                    break;
                }
            case GameMessage.GM_NOTIFY_ENDPOS_CHANGE:
                {
                    battlePositon = FTGameClient.DeserializeProtoBuf<PBMessage.GM_battlePosition>(packet);
                    StartCoroutine(LoadCircle());
                }
                break;
            default:
				break;
		}
	}

	public void Sendchoosefb(PBMessage.GM_ActivityPVE_Request rgsc )
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		// Nothing is sent when the logic client is missing.
		if (client != null)
		{
			client.SendProtoBuf<PBMessage.GM_ActivityPVE_Request>(15300, rgsc);
		}
	}

	public void onRecieveBattleResult(PBMessage.GM_TrapPVE_Result result)
	{
		battle_return = result;
		GTScene scene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow(scene, "ui/scene_activefb/choosefb_account", GTWindow.WindowLayer.Window, typeof(FTWindowGuide),BattleResult);
	}

	private void BattleResult(GTWindow ui)
	{
		// A null window is ignored; otherwise the account script is filled from battle_return.
		if(ui == null)
		{
			return;
		}
		activefb_account script = ui.transform.GetComponent<activefb_account>();
		script.Init(battle_return);
	}

	void OnDestory()
	{
		UnRegisterMsg();
	}

	private void UnRegisterMsg()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			client.UnRegisterMessageHandler(COMMANDS, this.OnRecvMessage);
		}
	}

    private void resultshow(int code)
    {
        string resulttext = string.Empty;
        // Codes 0 to 6 each map to their own key, so 4 becomes "choosefb result 4". Any other
        // code, including a negative one, uses the key ending in 100.
        if (code >= 0 && code <= 6)
        {
            resulttext = Localization.Localize((code.ToString().Insert(0, "choosefb result ")));
        }
        else
        {
            resulttext = Localization.Localize("choosefb result 100");
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, resulttext);
    }

    /// <summary>
    /// Loads the circle prefab and, under the trap guide, the arrow prefab, then builds the markers
    /// either now or after the next scene entry.
    /// </summary>
    IEnumerator LoadCircle()
    {
        string path = "effect/SceneEff/panzi/JumpPoint/JumpPoint.prefab";
        GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.AssetBundleLoadAsync(holder, path, typeof(GameObject)));
        circleEffect = (GameObject)holder.obj;

        if(Guide_Model.GetHasGuide(NewGuidelines.NG_ACTIVITYFB_TRAP_INSIDE))
        {
            path = "effect/SceneEff/ArrowGuide/arrow.prefab";
            GTResourceManager.ObjectHolder arrowHolder = new GTResourceManager.ObjectHolder();
            yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.AssetBundleLoadAsync(arrowHolder, path, typeof(GameObject)));
            guideObj = (GameObject)arrowHolder.obj;
        }

        SceneType type = FTSceneManager.GetManager().getMainScene().type;
        // In a city or loading scene, building waits until EnterSceneFinished fires; otherwise
        // CreateRoleNode runs at once with no event data.
        if(type == SceneType.ST_City || type == SceneType.ST_Loading)
        {
            ClientEvent.singleton().registerEvent(EventId.EnterSceneFinished, CreateRoleNode);
        }
        else
        {
            CreateRoleNode(EventId.EnterSceneFinished, null);
        }
    }

    /// <summary>
    /// Places the relive effect one unit above the player's body on the GROUND layer, waits one
    /// second, then opens the result window. The effect stays until DestroyRoleEffect removes it.
    /// </summary>
    IEnumerator LoadRoleEffect()
    {
        string path = "anim/skillEffct/common_relive/common_relive.prefab";
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, path, true));
        roleEffect = holder.obj;
        Transform roleEffectTrans = roleEffect.transform;
        roleEffectTrans.parent = FTPlayerLocal.Instance().bodyObj.transform;
        roleEffectTrans.localPosition = Vector3.up;
        roleEffectTrans.localRotation = Quaternion.identity;
        roleEffectTrans.localScale = Vector3.one;
        NGUITools.SetLayer(roleEffect, LayerMask.NameToLayer("GROUND"));
        roleEffect.SetActive(true);
        yield return new WaitForSeconds(1f);
        GTScene scene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow(scene, "ui/scene_activefb/choosefb_account", GTWindow.WindowLayer.Window, typeof(FTWindowGuide), BattleResult);
    }

    // The result window, going, takes the role's effect with it.
    private void DestroyRoleEffect()
    {
        if(roleEffect != null)
        {
            GameObject.Destroy(roleEffect);
        }
    }

    private void CreateRoleNode(EventId eve, EventBase eveData)
    {
        // Unregistered first, so a deferred call does not run again on a later scene entry.
        ClientEvent.singleton().unregisterEvent(EventId.EnterSceneFinished, CreateRoleNode);
        if (battlePositon == null || battlePositon.info == null || battlePositon.info.Count == 0)
        {
            return;
        }
        // Outside a trap battle, the loaded prefabs are destroyed and no markers are made.
        if (BattleBase.singleton() == null || BattleBase.singleton().NowType != BATTLETYPE.BATTLE_TRAP)
        {
            Helper.LogError("scene : " + BattleBase.singleton());
            if (circleEffect != null)
            {
                GameObject.Destroy(circleEffect);
            }
            if (guideObj != null)
            {
                GameObject.Destroy(guideObj);
            }
            return;
        }

        FTSceneMain scene = FTCharacterManager.GetManager().GetScene();
        Transform sceneTran = scene.transform.Find("scene");
        for (int i = 0; i < battlePositon.info.Count; ++i)
        {
            PBMessage.GM_PositionInfo role = battlePositon.info[i];
            // Type 0 entries get no circle.
            if(role.type == 0)
            {
                continue;
            }
            // The server x,y becomes a world point at height 0, then ComputeCharacterPosY
            // recomputes its height.
            Vector3 pos = FTCharacterManager.GetManager().PosServerToWorld(new Vector2(role.x, role.y), 0);
            pos = FTCharacterManager.GetManager().ComputeCharacterPosY(pos);
            GameObject circleObj = (GameObject)GameObject.Instantiate(circleEffect);
            Transform circleTran = circleObj.transform;
            circleTran.parent = sceneTran;
            circleTran.position = pos;
            circleTran.localRotation = Quaternion.identity;
            circleTran.localScale = Vector3.one;
            NGUITools.SetLayer(circleObj, LayerMask.NameToLayer("GROUND"));
            //如果是终点
            if (role.type == 1)
            {
                endPoint = pos;
            }
            else //起点添加碰撞
            {
                // A trigger of radius 1.5 lets CrashPoint react when the local player walks in.
                SphereCollider sc = circleObj.AddComponent<SphereCollider>();
                sc.isTrigger = true;
                sc.radius = 1.5f;
                circleObj.AddComponent<CrashPoint>();
            }
        }
        // Once all clones exist, the loaded prefab itself is destroyed with asset destruction
        // allowed, so each LoadCircle loads it anew.
        GameObject.DestroyImmediate(circleEffect, true);

        NewGuidelines guide = NewGuidelines.NG_ACTIVITYFB_TRAP_INSIDE;
        // Both branches hide the extra skill buttons; only the guide branch also starts a path
        // search from the player to endPoint, and its result places the arrows.
        if (Guide_Model.GetHasGuide(guide))
        {
            HideOtherSkillBtn();
            Seeker seeker = FTPlayerLocal.Instance().GetComponent<Seeker>();
            seeker.StartPath(FTPlayerLocal.Instance().pos, endPoint, OnGuidePathComputComplete);
        }
        else
        {
            HideOtherSkillBtn();
        }
    }

    private void OnGuidePathComputComplete(Path p)
    {
        // Arrows go at path points spaced at least disInterval apart. With points one unit apart
        // from x=0 to x=7, arrows land at 0, 3 and 6, and the last one gets a zero direction
        // because the path ran out.
        List<Vector3> vecList = p.vectorPath;
        if (vecList == null || vecList.Count == 0)
        {
            return ;
        }
        FTSceneMain scene = FTCharacterManager.GetManager().GetScene();
        Transform sceneTran = scene.transform.Find("scene");

        float disInterval = 3;//出生点每隔一段距离添加一个箭头
        GameObject arrow = null;
        for (int i = 0; i < vecList.Count - 1; )
        {
            Vector3 curPt = vecList[i];
            Vector3 nextPt = Vector3.zero;
            float curDis = 0;
            // This loop advances i at least once per outer pass, so the outer loop always moves
            // forward.
            while (curDis < disInterval)
            {
                ++i;
                if (i < vecList.Count)
                {
                    Vector3 nextttt = vecList[i];
                    curDis = Vector3.Distance(curPt, nextttt);
                }
                else
                {
                    break;
                }
            }
            if (i < vecList.Count)
            {
                nextPt = vecList[i] - curPt;
            }
            // The negated step is passed, so the arrow's right axis points back along the path.
            arrow = InstanceArrow(curPt, -nextPt, sceneTran);
        }
        if (arrow != null)
        {
            if (arrow.transform.localEulerAngles.y == 0)
            {
                arrow.SetActive(false);
            }
        }
        // Finds the nearest machine among existing characters, then keeps that choice current as
        // roles spawn and tracks the local player's moves.
        FTCharacterManager.GetManager().foreachCharacter(ForeachCharacter, null);
        ClientEvent.singleton().registerEvent(EventId.RoleCreate, RoleCreate);
        ClientEvent.singleton().registerEvent(EventId.RoleMove, PlayerMove, FTPlayerLocal.Instance());
    }

    /// <summary>
    /// Keeps whichever machine is closest to the local player, skipping the local player and all
    /// non-machines.
    /// </summary>
    private void ForeachCharacter(Character ch, object data)
    {
        if (ch == FTPlayerLocal.Instance())
        {
            return;
        }
        if (ch.type == CharacterType.CT_Machine)
        {
            float dis = Vector3.Distance(ch.tran.position, FTPlayerLocal.Instance().tran.position);
            if (m_Machine == null)
            {
                m_Machine = (TrapMachine)ch;
                playerMachineDis = dis;
            }
            else if (playerMachineDis > dis)
            {
                m_Machine = (TrapMachine)ch;
                playerMachineDis = dis;
            }
        }
    }

    private void RoleCreate(EventId eve, EventBase eveData)
    {
        // Leaving the trap battle removes both listeners; otherwise a new role goes through the
        // same nearest-machine rule as ForeachCharacter.
        if (BattleBase.singleton() == null || BattleBase.singleton().NowType != BATTLETYPE.BATTLE_TRAP)
        {
            ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, RoleCreate);
            ClientEvent.singleton().unregisterEvent(EventId.RoleMove, PlayerMove);
            return;
        }

        if (eveData == null || eveData.ch == null)
        {
            return;
        }
        Character newCharacter = eveData.ch;
        if (newCharacter == FTPlayerLocal.Instance())
        {
            return;
        }

        if (newCharacter.type == CharacterType.CT_Machine)
        {
            float dis = Vector3.Distance(newCharacter.tran.position, FTPlayerLocal.Instance().tran.position);
            if (m_Machine == null)
            {
                m_Machine = (TrapMachine)newCharacter;
                playerMachineDis = dis;
            }
            else if (playerMachineDis > dis)
            {
                m_Machine = (TrapMachine)newCharacter;
                playerMachineDis = dis;
            }
        }
    }

    private void PlayerMove(EventId eve, EventBase eveData)
    {
        if (BattleBase.singleton() == null || BattleBase.singleton().NowType != BATTLETYPE.BATTLE_TRAP)
        {
            ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, RoleCreate);
            ClientEvent.singleton().unregisterEvent(EventId.RoleMove, PlayerMove);
            return;
        }
        float dis;
        if (m_Machine != null)
        {
            dis = Vector3.Distance(m_Machine.tran.position, FTPlayerLocal.Instance().tran.position);
            // Within 7 units the machine is dropped and the roll-skill guide is shown, so this
            // prompt does not repeat for it on the next move.
            if (dis <= 7)
            {
                m_Machine = null;
                DoMachineGuide(1);
            }
        }
        dis = Vector3.Distance(endPoint, FTPlayerLocal.Instance().tran.position);
        // Within 8 units of endPoint the arrival message shows and move tracking stops; the
        // RoleCreate listener stays registered.
        if (dis <= 8)
        {
            PromptMessage.GetInterface().NotifyTopMessage(Localization.Localize("machine fb inform2"), true);
            ClientEvent.singleton().unregisterEvent(EventId.RoleMove, PlayerMove);
        }
    }


    /// <summary>
    /// Clones the arrow prefab at a world position; setting right after resetting the rotation
    /// turns the arrow's x axis along dir.
    /// </summary>
    private GameObject InstanceArrow(Vector3 pos, Vector3 dir, Transform parent)
    {
        GameObject arrowObj = (GameObject)GameObject.Instantiate(guideObj);
        Transform arrowTran = arrowObj.transform;
        arrowTran.parent = parent;
        arrowTran.position = pos;
        arrowTran.rotation = Quaternion.identity;
        arrowTran.right = dir;
        arrowTran.localScale = Vector3.one;
        return arrowObj;
    }

    /// <summary>
    /// Needs more than three skill entries. It hides the first skill with its back_1 background and
    /// the second skill's parent, moves the third to (-106, 93, 0), and hides the first ordinary
    /// button. It returns the scene, or null when there is none.
    /// </summary>
    private FTSceneMain HideOtherSkillBtn()
    {
        FTSceneMain scene = FTCharacterManager.GetManager().GetScene();
        if (scene == null)
        {
            return null;
        }
        Transform uiTran = scene.transform.Find("ui/Camera/Panel");
        if (uiTran != null)
        {
            Skill_Listen skill = uiTran.GetComponentInChildren<Skill_Listen>();
            if (skill.skill_list != null && skill.skill_list.Count > 3)
            {
                skill.skill_list[0].SetActive(false);
                Transform skillBgTran = skill.skill_list[0].transform.parent.Find("back_1");
                if (skillBgTran != null)
                {
                    skillBgTran.gameObject.SetActive(false);
                }

                skill.skill_list[1].transform.parent.gameObject.SetActive(false);
                skill.skill_list[2].transform.localPosition = new Vector3(-106, 93, 0);
            }
            if (skill.ordinary_list != null && skill.ordinary_list.Count > 0)
            {
                GameObject go = skill.ordinary_list[0];
                if (go != null)
                {
                    go.SetActive(false);
                }
            }
        }
        return scene;
    }

    private void DoMachineGuide(int step)
    {
        // Step 1 re-shows the moved third skill with a roll click handler and a guide marker; step
        // 2 does the same for the third ordinary button; step 3 shows the closing prompt. Any
        // other value does nothing.
        switch (step)
        {
            case 1:
                FTSceneMain scene = FTCharacterManager.GetManager().GetScene();
                if (scene == null)
                {
                    return;
                }
                Transform uiTran = scene.transform.Find("ui/Camera/Panel");
                if (uiTran != null)
                {
                    Skill_Listen skill = uiTran.GetComponentInChildren<Skill_Listen>();
                    if (skill.skill_list != null && skill.skill_list.Count > 3)
                    {
                        GameObject rollObj = skill.skill_list[2];
                        rollObj.SetActive(true);
                        Transform tempTran = rollObj.transform.Find("texture_btn");
                        if (tempTran != null)
                        {
                            UIEventListener.Get(tempTran.gameObject).onClick = ClickRollSkill;
                        }
                        GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_ACTIVITYFB_TRAP_INSIDE, rollObj.transform.parent, new Vector3(-390, 52, -10));
                    }
                }
                break;
            case 2:
                FTSceneMain scene2 = FTCharacterManager.GetManager().GetScene();
                if (scene2 == null)
                {
                    return;
                }
                Transform uiTran2 = scene2.transform.Find("ui/Camera/Panel");
                if (uiTran2 != null)
                {
                    Skill_Listen skill = uiTran2.GetComponentInChildren<Skill_Listen>();
                    if (skill.ordinary_list != null && skill.ordinary_list.Count > 2)
                    {
                        GameObject fireObj = skill.ordinary_list[2];
                        fireObj.SetActive(true);
                        Transform tempTran = fireObj.transform.Find("texture_btn");
                        if (tempTran != null)
                        {
                            UIEventListener.Get(tempTran.gameObject).onClick = ClickRunSkill;
                        }
                        GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_ACTIVITYFB_TRAP_INSIDE, fireObj.transform.parent, new Vector3(-280, 52, -10));
                    }
                }
                break;
            case 3:
                PromptMessage.GetInterface().NotifyTopMessage(Localization.Localize("machine fb inform1"), true);
                break;
        }
    }

    private void ClickRollSkill(GameObject go)
    {
        // Closes the guide, shows the step 3 prompt and clears its own handler, so a second click
        // does nothing here.
        GuideManage.GetInterface().CloseGuide(NewGuidelines.NG_ACTIVITYFB_TRAP_INSIDE);
        DoMachineGuide(3);
        UIEventListener.Get(go).onClick = null;
    }

    private void ClickRunSkill(GameObject go)
    {
        // Does the same as ClickRollSkill, for the button wired in step 2.
        GuideManage.GetInterface().CloseGuide(NewGuidelines.NG_ACTIVITYFB_TRAP_INSIDE);
        DoMachineGuide(3);
        UIEventListener.Get(go).onClick = null;
    }
}
