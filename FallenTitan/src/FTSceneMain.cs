/*
 * Runs the main game scene. Starting the scene runs one coroutine chain in this order: load the
 * main UI window, build the scene hierarchy from a level text file (camera, lights, mining and
 * rune managers), open a prompt dialog, load the local player and battle hooks, then start the NPC
 * stronghold waves and models, mark the scene loaded and broadcast SceneLoadEnd. Numbered progress
 * events go to GameApplicationInformation between the stages. Once loaded, late update turns mouse
 * clicks into raycasts from the scene camera for attacks, NPC clicks, pickups and mining, and a
 * double click on the local player switches the camera distance between 11 and 5. The camera angle
 * and distance are shared state, mirrored both to FTCameraControlManage and to the "camera parent"
 * object. Small-map helpers read map sizes from an XML text asset and place the map from the local
 * player's position.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using ZalveFen;
using FallenTitan;

public class FTSceneMain : GTScene {
    public string scene_name = string.Empty;
    /// <summary>
    /// Launch parameters for the scene, read back by casting mIntent; sceneId names the level file
    /// and id is the key for scene-type lookups.
    /// </summary>
    public class Intent {
       public string sceneId;
	   public int id;
    }

    
    /// <summary>
    /// Callback run when a left-button ray hits the tower during a BATTLE_LOVEKEEPER battle;
    /// registerLarful keeps only the latest delegate.
    /// </summary>
    public delegate void OpenBuyForLarful();
    OpenBuyForLarful m_BuyforLarfulDel = null;

    /// <summary>
    /// Scene id taken from the intent; 0 when no intent was given.
    /// </summary>
    public int id {
        get {
            if (mIntent == null) {
                return 0;
            }
            return (mIntent as Intent).id;
        }
	}

    public void registerLarful(OpenBuyForLarful del)
    {
        m_BuyforLarfulDel = del;
    }




	private GTWindow mUI;
    private GameObject mScene;
	
	private GTWindow mNotice;
	
	private FTGameScene mGameScene;

	private Camera mCameraScene = null;
    public Camera getSceneCamera(){
		return mCameraScene;
	}
	/// <summary>
	/// Has no effect until LoadScene has created the scene camera.
	/// </summary>
	public void setCamera(bool is_show){
		if (mCameraScene != null) {
			mCameraScene.enabled = is_show;
		}
	}

	/// <summary>
	/// Looks up the UI camera under the child path "ui/Camera" and returns its legacy camera
	/// component.
	/// </summary>
	public Camera getUICamera(){
		GameObject uiObj = gameObject.transform.Find("ui/Camera").gameObject;
		     
		if(null == uiObj)
		{
            return null;
        }
		return uiObj.camera;
	}

	
	/// <summary>
	/// Pitch in degrees applied to the camera parent around X; OnAwake resets it to 35.
	/// </summary>
	private int mCameraAngle = 35;
	/// <summary>
	/// Static fields are initialised before any instance exists, so this starts at 11.
	/// </summary>
	private float mCameraDistance = MaxCameraDistance; 
	private static float MaxCameraDistance = 11f;
	private static float MinCameraDistance = 5f;
	//   视角旋转-------------------- 玩家视野跟随
	GameObject mcameraParent = null;
	
	//  静态碰撞体
	public static readonly int s_SceneCameraMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.GROUND) 
		| GTSceneManager.GetLayerMask (GTSceneManager.LAYER.VISIBLE_TRIGGER)
		| GTSceneManager.GetLayerMask(GTSceneManager.LAYER.PLAYER) 
		| GTSceneManager.GetLayerMask(GTSceneManager.LAYER.LOCAL_PLAYER)
		| GTSceneManager.GetLayerMask(GTSceneManager.LAYER.NPC)
		| GTSceneManager.GetLayerMask(GTSceneManager.LAYER.MONSTER)
		| GTSceneManager.GetLayerMask (GTSceneManager.LAYER.Machine)
		| GTSceneManager.GetLayerMask(GTSceneManager.LAYER.WALL)
		| GTSceneManager.GetLayerMask(GTSceneManager.LAYER.OBSTACLES)
		| GTSceneManager.GetLayerMask(GTSceneManager.LAYER.SUMMONING)
		| GTSceneManager.GetLayerMask(GTSceneManager.LAYER.SCENE_EFF)
		| GTSceneManager.GetLayerMask(GTSceneManager.LAYER.PET)
		| GTSceneManager.GetLayerMask(GTSceneManager.LAYER.Mine)
		| GTSceneManager.GetLayerMask(GTSceneManager.LAYER.FLYER)
		| GTSceneManager.GetLayerMask(GTSceneManager.LAYER.DROP_ITEM);

	
	/// <summary>
	/// Multi-touch tracker built in OnAwake; UpdateCamera pumps it every frame, and its two-finger
	/// callback switches the zoom.
	/// </summary>
	private multTouch m_Touch;
	/// <summary>
	/// Inactive marker object created under the scene root in LoadScene.
	/// </summary>
	private GameObject mMoveTarget = null;


    /// <summary>
    /// Double-click state: set by a first press on the local player and cleared once a second press
    /// arrives or the wait runs out.
    /// </summary>
    private bool bCheckingDouble = false;
    /// <summary>
    /// Counts late-update frames since the first press; see the trace in HandleTouch.
    /// </summary>
    int waitTime = 0;
	AstarPath m_Astar = null;

    public SceneType type
    {
        get
        {
            return m_Type;
        }
    }

    
	/// <summary>
	/// ST_Loading from the start of Load until the scene's type is read from the world table near
	/// its end.
	/// </summary>
	SceneType m_Type = SceneType.ST_Loading;
    public bool isBattle()
    {
        // Relies on SceneType ordering: only the values strictly between ST_BattleStart and
        // ST_BattleEnd count as battle scenes, so reordering the enum changes this result.
        return type > SceneType.ST_BattleStart && type < SceneType.ST_BattleEnd;
    }
    /// <summary>
    /// While loading, type is still ST_Loading, so the answer comes from the type recorded for the
    /// target id instead.
    /// </summary>
    public bool isBattleOrGotoBattle(){
        if (type != SceneType.ST_Loading){
            return isBattle();
        }

        SceneType current = FTWorldInformation.Instance().getSceneTypeById(id);
        return (current > SceneType.ST_BattleStart && current < SceneType.ST_BattleEnd);
    }

    /// <summary>
    /// Same fallback as isBattleOrGotoBattle: during loading it reports the type the loading scene
    /// will have.
    /// </summary>
    public SceneType typeWithoutLoading
    {
		get {
			if (type != SceneType.ST_Loading) {
				return type;
			}
			
			return FTWorldInformation.Instance().getSceneTypeById(id);
		}
   	}
    /// <summary>
    /// Static battle check for any scene id, using the same ST_BattleStart..ST_BattleEnd range.
    /// </summary>
    public  static bool isBattleId(int id)
	{
		SceneType current = FTWorldInformation.Instance().getSceneTypeById(id);
		return (current > SceneType.ST_BattleStart && current < SceneType.ST_BattleEnd);
	}

	/// <summary>
	/// True while the camera sits at MaxCameraDistance; onTwoTouchEvent flips it.
	/// </summary>
	private bool bNeerNow = true;

    public GTWindow MainWindow
    {
        get
        {
            return mUI;
        }
    }

    /// <summary>
    /// Forwards a message name to every object the plug manager links to the given plug type. It
    /// returns quietly if the UI, the "Plugs" node, its manager, the list or the name is missing or
    /// empty.
    /// </summary>
    public void SendPlugsOnclick(BattleUiPlugType plugType,string functionname)
    {
        if(mUI==null)
        {
            return;
        }
        Transform Plugs=mUI.transform.Find("Camera/Panel/Plugs");
        if(Plugs==null)
        {
            return;
        }

        BattleUiPlugManager plugManager = Plugs.GetComponent<BattleUiPlugManager>();
        if(plugManager==null)
        {
            return;
        }
        List<GameObject> objs = plugManager.GetLinObjects(plugType);
        if(objs==null)
        {
             return;
        }

        if(functionname==null || functionname==string.Empty)
        {
            return;
        }

        foreach(GameObject tempobj in objs)
        {
            tempobj.SendMessage(functionname);
        }


    }

    /// <summary>
    /// Objects that show the new-mail effect; registerLetterEff adds each object once and
    /// setLetterEff toggles all of them together.
    /// </summary>
    List<GameObject> m_LetterEff = new List<GameObject>();
    public void registerLetterEff(GameObject obj)
    {
        // A duplicate registration is ignored. A new object is shown at once when the mail manager
        // reports one or more new emails.
        if (!m_LetterEff.Contains(obj))
        {
            m_LetterEff.Add(obj);
            if (EmailManager.GetInstance().GetNewEmailNum() > 0)
            {
                obj.SetActive(true);
            }
            else
            {
                obj.SetActive(false);
            }
        }
    }
    public void setLetterEff(bool b)
    {
        for(int i = 0;i != m_LetterEff.Count;i++)
        {
            m_LetterEff[i].SetActive(b);
        }
    }
	/// <summary>
	/// The setter rebuilds the camera parent pose from scratch: position (0, distance, 0), identity
	/// rotation, then pitch by the angle. The control manager is told only when the camera parent
	/// already exists.
	/// </summary>
	public int CameraAngle {
		get {return mCameraAngle;}
		set {
	       mCameraAngle = value;
			
			if (mcameraParent != null) {
			    mcameraParent.transform.position = new Vector3(0f,mCameraDistance,0f);
								
				mcameraParent.transform.rotation = Quaternion.identity;
				mcameraParent.transform.Rotate(CameraAngle,0f,0f);
                FTCameraControlManage.GetInstance().SetSceneCameraAngle(CameraAngle);
		   
	        }
		}
	}
	
	public float CameraDistance
	{
        get{ return mCameraDistance; }
        // Unlike CameraAngle, this always informs FTCameraControlManage, even before LoadScene has
        // built the camera parent.
        set
        {
            mCameraDistance = value;
			
			FTCameraControlManage.GetInstance().SetSceneCameraDistance(mCameraDistance);
			
			if (mcameraParent != null)
			{
                mcameraParent.transform.rotation = Quaternion.identity;
				mcameraParent.transform.position = new Vector3(0f, mCameraDistance, 0f);
				mcameraParent.transform.Rotate(CameraAngle, 0f, 0f);
			}
       }
   }
	
	/// <summary>
	/// Angle and distance are reset before base.OnAwake. The angle is pushed to the camera manager
	/// before it and the distance after it.
	/// </summary>
	protected override void OnAwake()
	{
		mCameraAngle = 35;
		FTCameraControlManage.GetInstance().SetSceneCameraAngle(CameraAngle);
		mCameraDistance = MaxCameraDistance;


		base.OnAwake();

        FTCameraControlManage.GetInstance().SetSceneCameraDistance(mCameraDistance);

		m_Touch = new multTouch();
		m_Touch.TwoTouchMove = new OnTouchEvent(onTwoTouchEvent);
	}
	
	protected override void OnStart()
	{
		base.OnStart();
		
		base.StartCoroutine(this.Load());
	}
	void LoadnpcchartTable()
	{
	}
	
	public static void log(string l)
	{
		Helper.LogWarning (l);
		
	}
	/// <summary>
	/// Stages run strictly one after another. LoadUI must finish before MainWindow is read, and
	/// LoadScene must finish before mcameraParent and mGameScene are used. Local-player control is
	/// switched off here and switched back on only at the end.
	/// </summary>
	private IEnumerator Load()
	{
        if (BattleBase.singleton() != null)
        {
            // The progress event code is offset by the integer value of the current battle type.
            GameApplicationInformation.getInstance().SendEvent(0x1004 + (int)BattleBase.singleton().NowType,FTPlayerLocal.areaId, FTPlayerLocal.accountId,false);
        }
        else
        {
            GameApplicationInformation.getInstance().SendEvent(0xfa0,FTPlayerLocal.areaId, FTPlayerLocal.accountId,false);
        }


		FTPlayerLocal.Instance ().enabled = false;


		AudioManager.singleton().stopBg();
		
		m_Type = SceneType.ST_Loading;

        if (BattleBase.singleton() != null)
        {
            BattleBase.singleton().onSceneStartLoad(this.id);
        }
        GameApplicationInformation.getInstance().SendEvent(0xfa1, FTPlayerLocal.areaId, FTPlayerLocal.accountId, false);

		yield return base.StartCoroutine(LoadUI());
        GameApplicationInformation.getInstance().SendEvent(0xfa2, FTPlayerLocal.areaId, FTPlayerLocal.accountId, false);

		yield return base.StartCoroutine(LoadScene());
        GameApplicationInformation.getInstance().SendEvent(0xfa4, FTPlayerLocal.areaId, FTPlayerLocal.accountId, false);

		yield return base.StartCoroutine(OpenPrompt());
        GameApplicationInformation.getInstance().SendEvent(0xfa6, FTPlayerLocal.areaId, FTPlayerLocal.accountId, false);

        // Chat content is refreshed only if the main window carries a NewMain_Listen.
        NewMain_Listen main_listen = ((MainWindow.transform) as Transform).GetComponent<NewMain_Listen>();
        if(main_listen!=null)
        {
            main_listen.ChatCententUpdate();
        }
		
		UpdateCamera();
		
		// Hands the camera parent to the camera manager, which from now on drives the camera's
		// pose.
		FTCameraControlManage.GetInstance ().SetSceneCamera(mcameraParent.transform);


        // 加载local role
		FTCharacterManager.GetManager ().OnSceneMainLoadComplete (this);
        GameApplicationInformation.getInstance().SendEvent(0xfa7, FTPlayerLocal.areaId, FTPlayerLocal.accountId, false);
        // Waits for the local player to be created before the battle hooks and the NPC setup below
        // run.
        yield return base.StartCoroutine(FTCharacterManager.GetManager().LoadPlayerLocal(this));
        GameApplicationInformation.getInstance().SendEvent(0xfa8, FTPlayerLocal.areaId, FTPlayerLocal.accountId, false);

        
        if (BattleBase.singleton() != null)
        {
            yield return base.StartCoroutine(BattleBase.singleton().onLoadScene());
        }


        // 如果是主场景 不创建怪
        if (FTSceneManager.GetManager().isRoleSee())
        {
        // A stronghold whose boxWaveBig is 0 starts its monsters at once. Any other stronghold is
        // added to the smallWave list of every local WaveInfo whose waveId equals its boxWaveBig.
        Transform npcGroup = mGameScene.currentRoom.transform.Find("FTGroup FTNPCStronghold");
		if(npcGroup != null)
		{
			foreach(Transform child in npcGroup)
			{
                FTNPCStronghold npc = (child as Transform).GetComponent<FTNPCStronghold>();
                if (npc.attribute.boxWaveBig == 0)
                {
                    npc.startWaveMonster();
                }
                else
                {
                    foreach (WaveInfo info in LocalWaveManager.singleton().loacalWaveInfo)
                    {
                        if(info.waveId != npc.attribute.boxWaveBig)
                        {
                            continue;
                        }
                        info.smallWave.Add(npc);
                    }
                }
			}
        }
        }
        // The real scene type is set only after the player and battle loading. An id with no entry
        // yields the enum's zero value, which is logged as an error.
        m_Type = FTWorldInformation.Instance().getSceneTypeById(this.id);

        if (m_Type == default(SceneType))
        {
            Helper.LogError("FTSceneMain::Load,scene id is not exist type,scene id = " + this.id);
        }

        loadMonsterBody();

        if (main_listen != null)
        {
            main_listen.ChangeUiState();
        }
        
        // Music is started but not awaited, so IsLoaded and SceneLoadEnd come before it finishes.
        base.StartCoroutine(LoadCurrentMusic());
		// From here on, OnLateUpdate starts handling touches.
		IsLoaded = true;

        GameApplicationInformation.getInstance().processLostOrder();

        if (BattleBase.singleton() != null)
        {
            BattleBase.singleton().onSceneLoadEnd();
        }

        ClientEvent.singleton().sendEvent(EventId.SceneLoadEnd, new SceneEvent(this));

        FTPlayerLocal.Instance().enabled = true;

        GameApplicationInformation.getInstance().SendEvent(0xfa9, FTPlayerLocal.areaId, FTPlayerLocal.accountId, false);
    }

    /// <summary>
    /// Builds character models for the current room's strongholds in two passes, and main-wave
    /// strongholds are skipped in both. The first pass takes boxWaveBig 0 or 1, then loadEnd is set
    /// (false only in ST_City), and the second pass takes every other value; a stronghold with
    /// boxWaveBig 3, for example, is built in the second pass.
    /// </summary>
    void loadMonsterBody()
    {
        Transform npcGroup = mGameScene.currentRoom.transform.Find("FTGroup FTNPCStronghold");
        if (npcGroup != null)
        {

            foreach (Transform child in npcGroup)
            {
                FTNPCStronghold npc = (child as Transform).GetComponent<FTNPCStronghold>();
                if (npc.attribute.boxIsMainWave)
                {
                    continue;
                }
                if (npc.attribute.boxWaveBig != 1 && npc.attribute.boxWaveBig != 0)
                {
                    continue;
                }

                npc.creatCharacterModel();
            }

            if (m_Type != SceneType.ST_City)
            {
                FTCharacterManager.GetManager().loadEnd = true;
            }
            else
            {
                FTCharacterManager.GetManager().loadEnd = false;
            }

            foreach (Transform child in npcGroup)
            {
                FTNPCStronghold npc = (child as Transform).GetComponent<FTNPCStronghold>();
                if (npc.attribute.boxIsMainWave)
                {
                    continue;
                }
                if (npc.attribute.boxWaveBig == 1 || npc.attribute.boxWaveBig == 0)
                {
                    continue;
                }
                npc.creatCharacterModel();
            }

        }
    }
	/// <summary>
	/// Loads the prompt dialog from resources without clearing its camera, so it draws over the
	/// scene and UI, then yields one frame.
	/// </summary>
	private IEnumerator OpenPrompt() {
		string path = "ui/dialog/prompt";
		FTWindowsPrompt win = GTWindowManager.LoadWindowFromResources (this, path, GTWindow.WindowLayer.Dialog, typeof(FTWindowsPrompt), false) as FTWindowsPrompt;
		win.SetCameraClearFlags (CameraClearFlags.Nothing);
		win.name = "prompt";
		yield return 0;
	}

    /// <summary>
    /// Players are unloaded after the base teardown, then the fight UI and the NewPlayManger
    /// instance are torn down if they exist.
    /// </summary>
    protected override void OnOnDestroy()
    {
        base.OnOnDestroy();
        FTCharacterManager.GetManager().UnloadPlayers();

        if (FightSceneUI.singleton() != null)
        {
            FightSceneUI.singleton().destory();
        }

        if (NewPlayManger.GetInstance() != null)
        {
            NewPlayManger.GetInstance().Destory();
        }
    }
	
	/// <summary>
	/// Runs every frame, including during loading; touch tracking is pumped through UpdateCamera.
	/// </summary>
	protected override void OnUpdate()
	{
		base.OnUpdate();
		
		FTCharacterManager.GetManager().Update();		
		UpdateCamera();

		FightSceneUI.singleton().update();

        if (NewPlayManger.GetInstance() != null)
        {
            NewPlayManger.GetInstance().Update();
        }
	}

	protected override void OnLateUpdate()
	{
		base.OnLateUpdate();
		
		// A touch is taken once the scene has loaded: until then it has no scene camera to cast from.
		if (IsLoaded)
			HandleTouch();
	}

	/// <summary>
	/// A press marks the touch as having started on UI; both press and release are forwarded to the
	/// joystick along with the main window.
	/// </summary>
	public void GTUIImageButtonOnPress(GameObject obj, bool pressed)
	{
		if(pressed)
		{
			this.mTouchInUI = true;
		}
		FTJoyStick.GetJoyStick().OnPress(obj, pressed, this.mUI);
	}

	public void GTUIImageButtonOnClick(GameObject obj)
	{
	}

	public void GTUIImageButtonOnDrag(GameObject obj, Vector2 delta)
	{
		FTJoyStick.GetJoyStick().OnDrag(obj, delta, this.mUI);
	}

	public void GTUIImageButtonUpdate(GameObject obj)
	{
		FTJoyStick.GetJoyStick().Update(obj);
	}
	
	/// <summary>
	/// Reports whether a screen point lies on UI. It checks every enabled UICamera under each
	/// UIRoot child of this object. A camera is tried only if the point falls inside its 0..1
	/// viewport and raycasts only when clipRaycasts is set. The mask is culling mask AND event
	/// receiver mask, and the length is rangeDistance or far minus near (1000 and 0.3 give 999.7).
	/// The first hit returns true.
	/// </summary>
	private bool IsTouchUI(Vector3 inPos)
	{
        foreach(Transform child in this.transform)
        {
            UIRoot uiRoot = child.GetComponent<UIRoot>();
            if(null == uiRoot)
            {
                continue;
            }

            foreach(Transform uiCameraTransform in uiRoot.transform)
            {
                UICamera uiCamera = uiCameraTransform.GetComponent<UICamera>();
                if (null == uiCamera || !uiCamera.enabled)
                {
                    continue;
                }

                Camera currentCamera = uiCamera.cachedCamera;
                if(null == currentCamera)
                {
                    continue;
                }

                Vector3 posInViewport = currentCamera.ScreenToViewportPoint(inPos);
                if (posInViewport.x < 0f || posInViewport.x > 1f || posInViewport.y < 0f || posInViewport.y > 1f)
                {
                    continue;
                }

                Ray ray = currentCamera.ScreenPointToRay(inPos);
                int mask = currentCamera.cullingMask & (int)uiCamera.eventReceiverMask;
                float dist = (uiCamera.rangeDistance > 0f) ? uiCamera.rangeDistance : (currentCamera.farClipPlane - currentCamera.nearClipPlane);
            
                if (uiCamera.clipRaycasts)
                {
                    RaycastHit[] hit = Physics.RaycastAll(ray, dist, mask);
                    if (hit.Length > 0)
                        return true;
                }
            }
        }

		return false;
	}
	
	/// <summary>
	/// Right press issues a normal attack. Holding the left button raycasts every frame it is held,
	/// not only on the press, so NPC clicks, pickups, mine touches and tower purchases can repeat
	/// while it stays down.
	/// </summary>
	void HandleTouch(){ 
		
		//  按下右键      通过鼠标判断
		//  普通攻击ClickAttack
		//鼠标充锚点点出发一条射线，然后进行碰撞检测，判断是否选中NPC， 是打开相关的UI面板。
		
		if (Input.GetMouseButtonDown(1)) 
		{
			FTPlayerLocal.Instance().exeCommand(CharacterCommand.CC_Attack);
            //普通攻击
		}
		if (bCheckingDouble)
		{
			waitTime++;
		}
        if (Input.GetMouseButton(0))
        {
            if (IsTouchUI(Input.mousePosition))
            {
                // An over-UI hit leaves the whole method, so the double-click logic below is
                // skipped for this frame; the wait counter has already advanced.
                return;
            }
            Ray ray = mCameraScene.ScreenPointToRay(Input.mousePosition);

            RaycastHit rayHit;
            
            // Only the nearest hit among the ground, NPC, drop-item and Mine layers counts, so the
            // ground in front of an NPC blocks it.
            if (Physics.Raycast(ray, out rayHit, float.PositiveInfinity, GTSceneManager.GetLayerMask(GTSceneManager.LAYER.GROUND)
                                         | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.NPC)
								| GTSceneManager.GetLayerMask(GTSceneManager.LAYER.DROP_ITEM)
								| GTSceneManager.GetLayerMask(GTSceneManager.LAYER.Mine)))
			{

				
				GameObject clickGameObject = rayHit.transform.gameObject;
				
				// An NPC hit fires both an NPCClick_Listen and a UIEventListener click, if the
				// object has them.
				if(clickGameObject.layer == GTSceneManager.GetLayer(GTSceneManager.LAYER.NPC))
				{
					NPCClick_Listen listen = (rayHit.transform as Transform).gameObject.GetComponent<NPCClick_Listen>();
					if(listen != null)
					{
						listen.OnClick();
					}
					UIEventListener uiListen = (rayHit.transform as Transform).gameObject.GetComponent<UIEventListener>();
					if(uiListen != null)
					{
						if(uiListen.onClick != null)
						{
							uiListen.onClick(uiListen.gameObject);
						}
					}
				}
				
				
				
				
				if(clickGameObject.layer == GTSceneManager.GetLayer(GTSceneManager.LAYER.DROP_ITEM))//点中掉落的道具
				{
					FTDropItem script = NGUITools.FindInParents<FTDropItem>((rayHit.transform as Transform).gameObject);
					if(script != null)
					{
						script.pickUp();
					}
				}

                // Layer 26 is compared as a raw number here, and the Mine component is read three
                // parents above the object that was hit.
                if (clickGameObject.layer == 26)//点中采矿的矿
                {
                    Mine mine = (clickGameObject.transform.parent.parent.parent as Transform).GetComponent<Mine>();
                    mine.onTouch();
                }
			}
			//  点塔买弹药库怪
			if(TouchLarfulTower())
			{
				// The same screen ray is tested only against the tower's own collider, so the
				// purchase callback fires wherever the tower is hit.
				if(Larfull_battle.m_tower.getcharactercontorller.Raycast(ray, out rayHit, float.PositiveInfinity))
				{
					if(m_BuyforLarfulDel!=null)
					{
						m_BuyforLarfulDel();
					}

				}

			}
		}
		
		
		// Only on the press frame. An NPC hit does nothing, another player shows the
		// ClickOtherRole buttons, the local player arms the double click, and anything else hides
		// the buttons.
		bool double_check = false;
		if (Input.GetMouseButtonDown(0))
        {
            Ray ray = mCameraScene.ScreenPointToRay(Input.mousePosition);
            RaycastHit rayHit;
            
            if (Physics.Raycast(ray, out rayHit, float.PositiveInfinity, GTSceneManager.GetLayerMask(GTSceneManager.LAYER.NPC)))
			{
							
			}
			else
			{
				if(Physics.Raycast(ray, out rayHit, float.PositiveInfinity, GTSceneManager.GetLayerMask(GTSceneManager.LAYER.PLAYER)))
				{
					
					ClickOtherRole.GetInstance().SetButtonVisible(rayHit.transform, true);
				}
				else if (Physics.Raycast(ray, out rayHit, float.PositiveInfinity, GTSceneManager.GetLayerMask(GTSceneManager.LAYER.LOCAL_PLAYER)))
				{
					double_check = true;
				}
				else 
				{
					ClickOtherRole.GetInstance().SetButtonVisible(rayHit.transform, false);
				}
			}
		}
		
		// Trace: the first press sets waitTime to 1, and each later frame adds 1 at the top. A
		// second press k frames later adds 1 more, giving 2 + k, so it toggles the zoom only when
		// k is 18 or less. Either way a second press clears the state.
		if (double_check)
		{
			if (!bCheckingDouble)
			{
				bCheckingDouble = true;
				waitTime = 1;
			}
			else
			{
				waitTime++;
				if (waitTime <= 20)
				{
					onTwoTouchEvent(null);
				}
				
				bCheckingDouble = false;
				waitTime = 0;			
			}
		}
		else
		{
			// With no second press, the state is cleared once waitTime passes 20, that is 20
			// frames after the first press.
			if (waitTime > 20)
			{
				bCheckingDouble = false;
				waitTime = 0;
			}
		}
	}
	
	/// <summary>
	/// Wires the image-button callbacks to the joystick handlers, loads the main window as the base
	/// layer and registers it with the joystick. The window is enabled only when the scene
	/// manager's isRoleSee is true, and the fight UI is created on the UI camera if one is found.
	/// </summary>
	private IEnumerator LoadUI()
	{
		GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();
		imageButtonDelegate.onPress = new GTUIImageButton.Delegate.OnPress(GTUIImageButtonOnPress);
		imageButtonDelegate.onClick = new GTUIImageButton.Delegate.OnClick(GTUIImageButtonOnClick);
		imageButtonDelegate.onDrag = new GTUIImageButton.Delegate.OnDrag(GTUIImageButtonOnDrag);
		imageButtonDelegate.update = new GTUIImageButton.Delegate.Update(GTUIImageButtonUpdate);
		
		GTWindowManager.WindowHolder winHolder = new GTWindowManager.WindowHolder();
		yield return base.StartCoroutine(GTWindowManager.LoadMainWindows(winHolder, this, "ui/scene_main/ui", GTWindow.WindowLayer.Base, typeof(GTWindow), true));
		this.mUI = winHolder.win;
		
		this.mUI.SetImageButtonDelegate(imageButtonDelegate);
		this.mUI.SetCameraClearFlags(CameraClearFlags.Nothing);
		
		FTJoyStick.GetJoyStick().registerUi(this.mUI);
       
        if (FTSceneManager.GetManager().isRoleSee())
        {
            this.mUI.Enable(true);
        }
		Camera uicamera = getUICamera();


		if (uicamera != null)
		{
            FightSceneUI.create(uicamera.gameObject);
		}

		yield return 0;   
	}

	

	/// <summary>
	/// Stores the pathfinding graph; hasAstarInfo reports whether one was registered.
	/// </summary>
	public void registerAstar( AstarPath pa)
	{
		m_Astar = pa;
	}

	public bool hasAstarInfo()
	{
		return (m_Astar != null);
	}
	
	/// <summary>
	/// Builds this -&gt; "scene" -&gt; a child that FTGameScene.LoadFromXml fills from
	/// "&lt;sceneId&gt;.txt". mGameScene is then taken from the "FTGameScene" child of the scene
	/// root. The scene id comes from the intent, or from the scene manager's sceneName when there
	/// is no intent.
	/// </summary>
	private IEnumerator LoadScene()
	{
		mScene = new GameObject("scene");
		mScene.transform.parent = this.transform;
		
		GameObject scene = new GameObject();
		scene.transform.parent = this.mScene.transform;
		
		string sceneId;
		if(this.mIntent == null)
		{
            sceneId= FTSceneManager.GetManager().sceneName;
			
            if(string.IsNullOrEmpty(sceneId))
                Helper.LogError("scene id is null");
		}
		else
		{
			sceneId = (this.mIntent as Intent).sceneId;
		}
		
		
		float begintime=Time.realtimeSinceStartup;
		yield return base.StartCoroutine(FTGameScene.LoadFromXml(scene, sceneId + ".txt"));
		Helper.Log("load xmlfinsh:"+(Time.realtimeSinceStartup-begintime).ToString());
		
		Helper.Log("FTGameScene xml  finsh");
		
		this.mGameScene = this.mScene.transform.Find("FTGameScene").GetComponent<FTGameScene>();
		
		mMoveTarget = new GameObject("move target");
		mMoveTarget.transform.parent = this.mScene.transform;
		
		mMoveTarget.SetActive(false);
		// The 50 is overwritten at once; the pitch used is CameraAngle.
		float RotateX =50;
		RotateX = CameraAngle;

		float fieldOfView = 40f;
			
		// The camera sits at the parent's origin, so the parent's height (distance) and pitch
		// fully set the view. Later angle and distance changes rewrite this parent.
		GameObject cameraParent = new GameObject("camera parent");
		mcameraParent = cameraParent;
		cameraParent.transform.position = new Vector3(0f,mCameraDistance ,0f);
		
		cameraParent.transform.rotation = Quaternion.identity;
		cameraParent.transform.Rotate(RotateX,0f,0f);
		cameraParent.transform.parent = this.mScene.transform;
		
		GameObject camera = new GameObject("camera");
		camera.transform.parent = cameraParent.transform;
		camera.transform.localPosition = Vector3.zero;
		camera.transform.localRotation = Quaternion.identity;
		// These two scene ids get an extra local pitch of 345 degrees on the camera itself.
		if(sceneId == "RY1-7" || sceneId == "RY1-12")
		{
			camera.transform.localEulerAngles = new Vector3(345, 0, 0);
		}
		Camera cam = camera.AddComponent<Camera>();
		cam.fieldOfView = fieldOfView;
		
		cam.depth = 1;
        // The MainCamera tag makes this the camera returned by Camera.main.
        cam.tag = "MainCamera";
		cam.cullingMask = s_SceneCameraMask;
		mCameraScene = cam;
		
		mCameraScene.gameObject.AddComponent<CameraMove>();
		
		// 全局光照LightSettings

		if (FTLight.Instance() != null)
		{
            // Without lightmaps, the table's ambient colour is replaced by a fixed grey of 200/255
            // per channel.
            RenderSettings.ambientLight = FTComponent.stringToColor(FTLight.Instance().attribute.AmbientLightColor);
			if(!EffectFilter.loadlightmap)
            {
                RenderSettings.ambientLight = new Color(200.0f/255.0f, 200.0f/255.0f, 200.0f/255.0f, 1.0f);
            }
			
			// Fog settings are applied only when fog is enabled in the filter. Linear mode uses
			// the start and end distances, so the density has no visible effect.
			if(EffectFilter.useFog)
			{
				RenderSettings.fog = FTLight.Instance().attribute.IsFog;
				RenderSettings.fogColor = FTComponent.stringToColor(FTLight.Instance().attribute.FogColor);
				RenderSettings.fogDensity = FTLight.Instance().attribute.FogDensity;
				RenderSettings.fogMode = FogMode.Linear;
                RenderSettings.fogStartDistance = FTLight.Instance().attribute.FogStart;
                RenderSettings.fogEndDistance = FTLight.Instance().attribute.FogEnd;

            }
		}
		
		//主角光

		GameObject selflight = null;
		Helper.Log("begin create self lith");
		selflight = new GameObject("player self light");
		// A point light parented to the scene camera so it moves with the view. It is vertex-lit
		// and lights the same layers the camera renders.
		selflight.transform.parent = mCameraScene.transform;
		Helper.Log("selflight pos:"+ FTLight.Instance().attribute.PlayerSelfLightPos);
		selflight.transform.localPosition = FTComponent.StringToVector3(FTLight.Instance().attribute.PlayerSelfLightPos);
		Light temSefllight = selflight.AddComponent<Light>();
		temSefllight.renderMode = LightRenderMode.ForceVertex;
		temSefllight.type = LightType.Point;
		Helper.Log("selflight color:"+ FTLight.Instance().attribute.PlayerSelfLightColor);
		temSefllight.color = FTComponent.stringToColor(FTLight.Instance().attribute.PlayerSelfLightColor);
		temSefllight.range = FTLight.Instance().attribute.PlayerSelfLightRange;
		temSefllight.intensity = FTLight.Instance().attribute.PlayerSelfLightIntensity;
		temSefllight.cullingMask =s_SceneCameraMask;

		// Mining and rune managers are created fresh under the scene root, so they are destroyed
		// with it.
		GameObject mineManager = new GameObject("mines");
		MiningManager miningManager = mineManager.AddComponent<MiningManager>();
		miningManager.transform.parent = this.mScene.transform;

		GameObject runesManager = new GameObject("runes");
		RunesManager runes = runesManager.AddComponent<RunesManager>();
		runes.transform.parent = this.mScene.transform;
	}

	/// <summary>
	/// Used both as the two-finger callback and, with null, by the double click. It flips between
	/// 11 and 5. mCameraDistance jumps to the target at once, while a 0.8 s ease-in tween moves the
	/// control manager's distance over. For example, leaving the near state sets the distance to 5
	/// and tweens from 11 to 5.
	/// </summary>
	private void onTwoTouchEvent(System.Collections.Generic.List<TouchFinger> touch)
	{
		bNeerNow = !bNeerNow;
		mCameraDistance = (bNeerNow) ? MaxCameraDistance : MinCameraDistance;
		GameObject g = new GameObject();
		g.name ="tweenCamera";
		TweenNum n_script = g.AddComponent<TweenNum>();
		n_script.from = (bNeerNow) ? MinCameraDistance : MaxCameraDistance;
		n_script.to = (bNeerNow) ? MaxCameraDistance : MinCameraDistance;
		n_script.method = UITweener.Method.EaseIn;
		n_script.duration = 0.8f;
		n_script.onFinished = CallEndTween;
		n_script.onUpdtaNum = CallOnUpdataNum;

	}

	/// <summary>
	/// The tween lives on its own throwaway object, which is destroyed once the tween ends.
	/// </summary>
	private void CallEndTween(UITweener tween)
	{
		if (tween != null)
		{
			GameObject.Destroy(tween.gameObject);
		}
	}
	
	/// <summary>
	/// Each tween step pushes its current value to the camera manager rather than to
	/// mCameraDistance.
	/// </summary>
	private void CallOnUpdataNum(TweenNum tween)
	{ 
		if (tween != null)
		{ 
			FTCameraControlManage.GetInstance().SetSceneCameraDistance(tween.dealNum); 
		}
	}
	
	private void UpdateCamera()
	{
		m_Touch.update();
	}

    //小地图
    public UnityEngine.Bounds smallMap_bounds;
    /// <summary>
    /// Small-map references cached lazily by UpdateMap on its first call; smallMap_panel being null
    /// is what triggers the caching.
    /// </summary>
    UIPanel smallMap_panel = null;
    GameObject smallMap_sprite = null;
    Transform smallMap_box = null;
    Transform smallMap_pos = null;
    GameObject smallMap_obj = null;
    GameObject allpoint_obj = null;
    SmallMap_Listen smallMap_listen = null;
    public float smallMap_angle;
    /// <summary>
    /// Sprite width and height read by loadSmallXml; they stay 0 if no entry matches.
    /// </summary>
    private int smallMap_x = 0;
    private int smallMap_y = 0;

    /// <summary>
    /// The room's asset name becomes the room id and scene_name. The map's size comes from
    /// smallMap.txt, and its texture from a bundle that is loaded only if its file exists under the
    /// data path. The atlas sprite list is then replaced by one sprite named after the room, sized
    /// smallMap_x by smallMap_y.
    /// </summary>
    private IEnumerator LoadMap()
    {
        UIPanel panel = this.mUI.transform.Find("Camera/Panel/Anchor TopRight/map/Panel map").GetComponent<UIPanel>();
        UISprite sprite = panel.transform.Find("smallmap/map").GetComponent<UISprite>();

        FTGroundArea groundArea = mGameScene.currentRoom.transform.Find("FTGroup FTGroundArea/FTGroundArea").GetComponent<FTGroundArea>();
        if (groundArea == null)
        {
            Helper.LogError("FTSceneMain.cs groundArea is null...");
            yield break;
        }
        string roomId = groundArea.attribute.assetName;
        scene_name = roomId;
        yield return base.StartCoroutine(loadSmallXml("smallMap.txt", roomId));

		string path = GTResourceManager.GetDataPath()+"model/smallMap/"+roomId+"_map.png.unity3d";
		if(!System.IO.File.Exists(path))
		{
			yield break;	
		}
		
		GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
	    yield return base.StartCoroutine(GTResourceManager.AssetBundleLoadAsync(holder, "model/smallMap/" + roomId + "_map.png", typeof(Texture2D)));
		Texture2D texture2d = null;
		if (holder.obj != null)
			texture2d = holder.obj as Texture2D;
		sprite.material.mainTexture = texture2d;
      
        UIAtlas.Sprite ui_sprite = new UIAtlas.Sprite();
        int x = 0;
        int y = 0;
        int w = smallMap_x;
        int h = smallMap_y;
        ui_sprite.inner = new Rect(x, y, w, h);
        ui_sprite.outer = new Rect(x, y, w, h);
        ui_sprite.rotated = false;
        ui_sprite.name = roomId;
        sprite.atlas.spriteList.Clear();
        sprite.atlas.spriteList.Add(ui_sprite);

        sprite.spriteName = roomId;
    }
    /// <summary>
    /// Moves and rotates the small map from the local player's position; it does nothing until the
    /// player object exists. World units are scaled by 4.
    /// </summary>
    public void UpdateMap()
    {
        FTPlayerLocal local = FTPlayerLocal.Instance();
        if (local.obj == null)
        {
            return;
        }
        //大地图同小地图的缩放比
        float mapScale = 4.0f;
        if (smallMap_panel == null)
        {
            smallMap_panel = this.mUI.transform.Find("Camera/Panel/Anchor TopRight/map/Panel map").GetComponent<UIPanel>();
            smallMap_bounds = mGameScene.currentRoom.GetBounds();
            smallMap_sprite = smallMap_panel.transform.Find("smallmap/map").gameObject;
            smallMap_box = this.mUI.transform.Find("Camera/Panel/Anchor TopRight/map/box");
            smallMap_pos = this.mUI.transform.Find("Camera/Panel/Anchor TopRight/map/pos");
            smallMap_obj = this.mUI.transform.Find("Camera/Panel/Anchor TopRight/map/Panel map/smallmap").gameObject;
            allpoint_obj = this.mUI.transform.Find("Camera/Panel/Anchor TopRight/map/Panel map/smallmap/AllPoint").gameObject;
            //调整AllPoint到合适位置
            float x = -smallMap_bounds.center.x * mapScale;
            float y = -smallMap_bounds.center.z * mapScale;
            Vector3 temppos = new Vector3(x, y, -10);
            allpoint_obj.transform.localPosition = temppos;        
        }

        // Trace: extents (50, _, 30) and server position (10, 20) give (40, _, 10) * 4, so the
        // map's local position is (160, 40). The server y is used as world z.
        Vector2 temp_pos = FTCharacterManager.GetManager().PosWorldToServer(local.pos);
        Vector3 world_pos = (smallMap_bounds.extents - new Vector3(temp_pos.x, 0, temp_pos.y)) * mapScale;
        

        smallMap_sprite.transform.localScale = new Vector3(smallMap_bounds.size.x * mapScale,
            smallMap_bounds.size.z * mapScale,
            1);
        smallMap_obj.transform.localPosition = new Vector3(world_pos.x,
           world_pos.z,
           0);
		
        smallMap_obj.transform.localRotation = Quaternion.identity;

		// The map turns with the camera parent's yaw around its parent's position, so it stays
		// aligned with the view.
		smallMap_angle = mCameraScene.transform.parent.transform.localEulerAngles.y;
		
        smallMap_obj.transform.RotateAround(smallMap_obj.transform.parent.position,Vector3.forward,smallMap_angle);
        
        smallMap_pos.localPosition = smallMap_box.transform.localPosition;
        smallMap_pos.localPosition += new Vector3(0, 0, -20);
        // The position arrow's angle is the camera yaw minus the player yaw, with a fixed
        // 60-degree offset.
        smallMap_pos.localEulerAngles = new Vector3(0, 0, mCameraScene.transform.parent.transform.localEulerAngles.y - local.obj.transform.localEulerAngles.y - 60);
    }

    /// <summary>
    /// Runs on the scene manager's coroutine host. External XML resolution is turned off, and the
    /// first child whose name attribute equals cityName supplies the size. Its "y" attribute goes
    /// to smallMap_x and its "x" attribute to smallMap_y.
    /// </summary>
    private IEnumerator loadSmallXml(string name, string cityName)
	{
		GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();

       	yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.AssetBundleLoadAsync(holder, "text/" + name, typeof(TextAsset)));
		if(holder.obj == null)
		{
         	Helper.LogError("failed load text/" + name); 
			yield break;
		}
		TextAsset asset = holder.obj as TextAsset;
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(asset.text);
        foreach (XmlNode node in doc.DocumentElement.ChildNodes)
        {
            XmlElement elem = (XmlElement)node;
            if (cityName.Equals(elem.GetAttribute("name")))
            {
                smallMap_x = int.Parse(elem.GetAttribute("y"));
                smallMap_y = int.Parse(elem.GetAttribute("x"));
                break;
            }
        }
        
    }

    /// <summary>
    /// Reads the texture directly from the map node; the path is looked up again on every call.
    /// </summary>
    public Texture GetMapTexture()
    {
        UITexture smallMap_sprite = this.mUI.transform.Find("Camera/Panel/Anchor TopRight/map/Panel map/smallmap/map").GetComponent<UITexture>();
        return smallMap_sprite.mainTexture;
    }


	/// <summary>
	/// Stops quietly if there is no game scene or current room. It waits for the room's background
	/// track, if one is named, on the scene manager's host. It then destroys every object under
	/// "FTSceneManager/AudioBgHolder", sparing only those named "AudioBgHolder", since
	/// GetComponentsInChildren also returns the holder itself.
	/// </summary>
	private IEnumerator LoadCurrentMusic()
	{
		if (mGameScene == null)
		{
			yield break;
		}
		FTGameRoom room = mGameScene.currentRoom;
	    if (room == null)
		{
		    yield break;
		}
		
		GameObject roomObj = room.gameObject;
		if (roomObj == null)
		{
		    yield break;
		}
		string audioName = room.attribute.audioName;
			if (!string.IsNullOrEmpty(audioName))
            {
                yield return FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playBg(audioName));
            }
        GameObject bgHolder = GameObject.Find("FTSceneManager/AudioBgHolder");
        if (bgHolder != null)
        {
            Transform[] tran = bgHolder.GetComponentsInChildren<Transform>();
            foreach (Transform tempTran in tran)
            {
                if (!tempTran.name.Equals("AudioBgHolder"))
                {
                    GameObject.Destroy(tempTran.gameObject);
                }
            }
        }
	}


    /// <summary>
    /// True only during a BATTLE_LOVEKEEPER battle whose tower exists; it gates the tower purchase
    /// in HandleTouch.
    /// </summary>
    private bool TouchLarfulTower()
    {
        if(BattleBase.singleton()==null)
        {
            return false;
        }
        if(BattleBase.singleton().NowType!=BATTLETYPE.BATTLE_LOVEKEEPER)
        {
            return false;
        }
        if(Larfull_battle.m_tower==null)
        {
            return false;
        }
        return true ;
    }




}
