/*
 * Runs the main-city HUD. In Start it finds NGUI widgets by fixed child paths, fetches models from
 * ModelManager, registers this GameObject with several models under names that match methods here,
 * and hooks delegates on NewGuidanceManage and ClientEvent. Role-info updates redraw currency,
 * level, VIP digits, the stamina and exp bars and the fight value. Unlock data from
 * Guide_Model.m_unLock dims or lights function buttons, while count updates toggle the "icon"
 * marker children across three button lists. The hall panel (ui_obj) opens and closes with a scale
 * tween, and while it is open this component listens for FunUIOpenedInMailHall so it can close
 * again; every callback assumes Start has already filled the button arrays and labels.
 */
using UnityEngine;
using System.Collections;
using FallenTitan;
using PBMessage;
using ZalveFen;
using System.Collections.Generic;

public class CityMain_Listen : MonoBehaviour {
    /// <summary>
    /// Collected in Start before ui_obj is hidden, using the overload that skips inactive objects,
    /// so hall buttons land here only if the hall panel was active at that moment.
    /// </summary>
    private UIMainButtonClick[] img_btn_list;//所有功能按钮列表
	/// <summary>
	/// Gathered with includeInactive set to true because ui_obj has just been hidden; the result of
	/// updating this list decides the home button's marker.
	/// </summary>
	private UIMainButtonClick[] hall_btn_list;//大厅功能按钮列表
    private BaseModel EmailModel;
    private BaseModel vipModel;
    private GameObject ui_obj;
    /// <summary>
    /// Last fight value drawn. Because it starts at 0, the first nonzero value always relayouts the
    /// fight label, while a value of 0 leaves the prefab layout untouched.
    /// </summary>
    int now_value = 0;
    UILabel figth_label;
    GameObject figth_back;
    UISprite bk_Img;
    /// <summary>
    /// Last stamina value used to size the bar; starting at 0 means a role with 0 stamina never
    /// resizes the bar on the first update.
    /// </summary>
    int now_tiredValue = 0;
    Transform tired_trans;
    Transform ligth_trans;

    Transform Img_Exp;
    Transform Img_ExpLight;
    UILabel labelExp;

    private BaseModel infoModel;
    UISprite ImgVip_L, ImgVip_R;
    UILabel Label_triedValue;
    UILabel goldLabel;
    UILabel moneyLabel;//平台币
    UILabel levelLabel;
    UILabel bindingLabel;//绑定平台币


    FTImageButton BtnSysHome;
    UISprite imgSysHomeRed;
    FTImageButton BtnSysHomeClose;
    /// <summary>
    /// Its onFinished callback (EndMoveTOHallViewUI) swaps the page indicator sprites after the
    /// hall view snaps to a page.
    /// </summary>
    UICenterOnChild hallViewUI;
    UIPanel hallViewUIPanel;
    SpringPanel hallViewUISPPanel;
    UISprite ImgPage1;
    UISprite ImgPage2;

    Transform Notice_btn = null;//消息栏

    BaseModel guideModel;

    UIMainButtonClick ChargeBtn = null;//充值按钮
    FTImageButton ChargeBtnImg = null;
    UISprite ChargeImg = null;
    UIMainButtonClick EmaliBtn = null;//邮件按钮

    /// <summary>
    /// Set whenever a main-UI pointer is shown; FunUIOpened closes the guides only while this is
    /// true.
    /// </summary>
    bool bGuide = false;//是否新手引导

    /// <summary>
    /// Six slots filled from Grid/1_template to Grid/6_template, with slot = template number minus
    /// 1; missing templates stay null and every loop skips them.
    /// </summary>
    UIMainButtonClick[] funBtnsList = new UIMainButtonClick[6];

    /// <summary>
    /// Set early in Start, so a call to UpdataAllSysLockInfo before Start has run does nothing.
    /// </summary>
    bool bInit = false;

    Transform effStronger;
    Transform effBox;
    /// <summary>
    /// True once NPG_GOLBINSHOP is unlocked; effBox is shown only while this is true and no mask is
    /// up.
    /// </summary>
    bool bBoxFunStart = false;
    GameObject maskObj;
    /// <summary>
    /// Last value received from the UIMaskControl event.
    /// </summary>
    bool bShowMask = false;

    /// <summary>
    /// Starting x of the exp light. The light is always placed at this value plus the bar width, so
    /// repeated updates do not accumulate offsets.
    /// </summary>
    int initExpLightPosX;

    /// <summary>
    /// Keeps FunUIOpened from being registered twice while the hall is open.
    /// </summary>
    bool bListering = false;//是否是否正在监听所有按钮点击事件

    /// <summary>
    /// Full width, in localScale units, of both the stamina bar and the exp bar.
    /// </summary>
    int MaxScaleWidth = 170;

    void Awake()
    {
        
        // Registers for SceneLoadEnd; the handler below has an empty body.
        ClientEvent.singleton().registerEvent(EventId.SceneLoadEnd,new ClientEvent.EventDelegate(onSceneLoadEnd));
    }

    void onSceneLoadEnd(EventId eveId,EventBase data)
    {


    }
    // Use this for initialization

    void Start () 
    {
        // Cached for OnDestroy and for the view registrations near the end of Start.
        infoModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo);
        EmailModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Email);
        vipModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_VIP);

        ClientEvent.singleton().registerEvent(EventId.DisplayHallGuide, new ClientEvent.EventDelegate(DisplayHallGuide));
        ClientEvent.singleton().registerEvent(EventId.HiddenHalleGuide, new ClientEvent.EventDelegate(HiddenHallGuide));
        ClientEvent.singleton().registerEvent(EventId.HiddenAllGuide, new ClientEvent.EventDelegate(HiddenAllGuide));
        ClientEvent.singleton().registerEvent(EventId.UIMaskControl, new ClientEvent.EventDelegate(DealControlMaskShow));
        ClientEvent.singleton().registerEvent(EventId.EnterSceneFinished, new ClientEvent.EventDelegate(DealSenceInit));


        bInit = true;

        guideModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Guide);
        if (guideModel != null)
        {
            // Each name matches a method on this component (UpdataAllSysLockInfo,
            // UpdataOneSysUnlock, startOneGuide), so guide-model updates reach those methods.
            guideModel.RegisterViewObject("UpdataAllSysLockInfo", this.gameObject);
            guideModel.RegisterViewObject("UpdataOneSysUnlock", this.gameObject);
            guideModel.RegisterViewObject("startOneGuide", this.gameObject);
        }
        // One Transform variable is reused for each lookup, and a field is only assigned when its
        // path exists, so a missing child leaves that field null.
        Transform mainButtonHome = transform.Find("RightBottom_AnChor/ui_btn");
        if (mainButtonHome!= null)
        {
            BtnSysHome = mainButtonHome.GetComponent<FTImageButton>();            
        }

        mainButtonHome = transform.Find("RightBottom_AnChor/ui_btn/icon");
        if (mainButtonHome != null)
        {
            imgSysHomeRed = mainButtonHome.GetComponent<UISprite>();
        }


        mainButtonHome = transform.Find("LeftTop_AnChor/PlayerHead/Figth_Val/fight_up_btn/EffCmp");       
        if (mainButtonHome != null)
        {
            effStronger = mainButtonHome;
        }

        mainButtonHome = transform.Find("RightTop_AnChor/Grid/3_template/EffCmp");
        if (mainButtonHome != null)
        {
            effBox = mainButtonHome;
        }

        mainButtonHome = transform.Find("RightBottom_AnChor/ui_btnClose");
        if (mainButtonHome != null)
        {
            BtnSysHomeClose = mainButtonHome.GetComponent<FTImageButton>();
        }

        // The same hall_view node is looked up three times to get its center-on-child, panel and
        // spring components.
        mainButtonHome = transform.Find("RightBottom_AnChor/UI/hall_view");
        if (mainButtonHome != null)
        {
            hallViewUI = mainButtonHome.GetComponent<UICenterOnChild>();
        }

        mainButtonHome = transform.Find("RightBottom_AnChor/UI/hall_view");
        if (mainButtonHome != null)
        {
            hallViewUIPanel = mainButtonHome.GetComponent<UIPanel>();
        }

        mainButtonHome = transform.Find("RightBottom_AnChor/UI/hall_view");
        if (mainButtonHome != null)
        {
            hallViewUISPPanel = mainButtonHome.GetComponent<SpringPanel>();
        }
        

        if (hallViewUI != null)
        {
            hallViewUI.onFinished = EndMoveTOHallViewUI;
        }

        mainButtonHome = transform.Find("RightBottom_AnChor/UI/page_tag/page_1");
        if (mainButtonHome != null)
        {
            ImgPage1 = mainButtonHome.GetComponent<UISprite>();
        }

        mainButtonHome = transform.Find("RightBottom_AnChor/UI/page_tag/page_2");
        if (mainButtonHome != null)
        {
            ImgPage2 = mainButtonHome.GetComponent<UISprite>();

        }

        mainButtonHome = transform.Find("RightTop_AnChor/Grid/1_template");
        if (mainButtonHome != null)
        {
            ChargeBtn = mainButtonHome.GetComponent<UIMainButtonClick>();
            ChargeBtnImg = mainButtonHome.GetComponent<FTImageButton>();          
        }

        mainButtonHome = transform.Find("RightTop_AnChor/Grid/1_template/Background");
        if (mainButtonHome != null)
        {
            ChargeImg = mainButtonHome.GetComponent<UISprite>();
        }

        // The charge button starts hidden; no code in this component activates it again.
        if (ChargeBtn != null)
        {
            ChargeBtn.gameObject.SetActive(false);
        }


    

        mainButtonHome = transform.Find("RightTop_AnChor/email_btn");
        if (mainButtonHome != null)
        {
            EmaliBtn = mainButtonHome.GetComponent<UIMainButtonClick>();
        }


        mainButtonHome = transform.Find("RightTop_AnChor/Notice_btn");
        if (mainButtonHome != null)
        {
            Notice_btn = mainButtonHome;
        }


        // Maps Grid/N_template into funBtnsList[N-1]; for example, 3_template goes to slot 2.
        for (int index = 1; index <= 6; index++)
        {
            mainButtonHome = transform.Find("RightTop_AnChor/Grid/" + index + "_template");
            if (mainButtonHome != null)
            {
                UIMainButtonClick AddBtn = mainButtonHome.GetComponent<UIMainButtonClick>();
                if (AddBtn != null)
                {
                    funBtnsList[index - 1] = AddBtn;
                }
            }
        }

       



        img_btn_list = this.transform.GetComponentsInChildren<UIMainButtonClick>();
		if (img_btn_list == null)
		{
			return;
		}

        // The hall panel must exist, since the result is used without a null check. It is hidden
        // before hall_btn_list is read, which is why that read passes true.
        ui_obj = transform.Find("RightBottom_AnChor/UI").gameObject;
        ui_obj.SetActive(false);
		hall_btn_list = ui_obj.GetComponentsInChildren<UIMainButtonClick> (true);
        // Everything after this point needs the role model; if it is missing, the delegate hookups
        // and label lookups below never happen.
        BaseModel m_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo);
		if(m_model == null)
		{
			return;
		}


        // addOne and removeOne both go to setButtonState, since either one carries the full unlock
        // record; setNum and oneBtn give the guidance manager access to counts and icon positions
        // here.
        NewGuidanceManage.GetInterface().addOne = setButtonState;
        NewGuidanceManage.GetInterface().removeOne = setButtonState;
        NewGuidanceManage.GetInterface().setNum = this.setFunctionNumber;
        NewGuidanceManage.GetInterface().oneBtn = GetButtonPosition;
        ActiveModel acitveModel =(ActiveModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Active);
        if (acitveModel != null)
        {
            // Requests the pending count for NPG_FRISTBAG, which is the type the charge button
            // takes once record 19 is open.
            acitveModel.RequestReceiveNum(SYSTEM_UNLOCK_LIST.NPG_FRISTBAG);
        }        
        // Replays counts cached by NewGuidanceManage, so markers raised before this HUD existed
        // still appear.
        Dictionary<SYSTEM_UNLOCK_LIST, int> _catchSysInfo = NewGuidanceManage.GetInterface().CurCatchSystemOPNumArr;
        foreach(KeyValuePair<SYSTEM_UNLOCK_LIST, int> _catchOneInfo in _catchSysInfo)
        {
            setFunctionNumber(_catchOneInfo.Key, _catchOneInfo.Value);
        }

        // These paths must exist in the prefab: Find returns null for a missing path and the
        // GetComponent call would throw, stopping Start here.
        Label_triedValue = transform.Find("LeftTop_AnChor/PlayerHead/ScaleInfo/Label_triedValue").GetComponent<UILabel>();
        goldLabel = transform.Find("LeftTop_AnChor/PlayerHead/ResUI/Gold/Label").GetComponent<UILabel>();
        moneyLabel = transform.Find("LeftTop_AnChor/PlayerHead/ResUI/diamond/Label").GetComponent<UILabel>();
        bindingLabel = transform.Find("LeftTop_AnChor/PlayerHead/ResUI/binding/Label").GetComponent<UILabel>();
        levelLabel = transform.Find("LeftTop_AnChor/PlayerHead/Level/Label").GetComponent<UILabel>();
        ImgVip_L = transform.Find("LeftTop_AnChor/PlayerHead/Vip/numL").GetComponent<UISprite>();
        ImgVip_R = transform.Find("LeftTop_AnChor/PlayerHead/Vip/numR").GetComponent<UISprite>();
        figth_label = this.transform.Find("LeftTop_AnChor/PlayerHead/Figth_Val/figth_val").GetComponent<UILabel>();
        figth_back = this.transform.Find("LeftTop_AnChor/PlayerHead/Figth_Val/fight_up_btn").gameObject;
        Transform mainButton = transform.Find("LeftTop_AnChor/PlayerHead/Figth_Val/bk_Img");
        if(mainButton != null)
        {
            bk_Img = mainButton.GetComponent<UISprite>();
        }
        
        tired_trans = this.transform.Find("LeftTop_AnChor/PlayerHead/ScaleInfo/line_2");
        ligth_trans = this.transform.Find("LeftTop_AnChor/PlayerHead/ScaleInfo/ligth_1");
        Img_Exp = this.transform.Find("LeftTop_AnChor/PlayerHead/ScaleInfo/Line_exp");
        Img_ExpLight = this.transform.Find("LeftTop_AnChor/PlayerHead/ScaleInfo/Light_exp");
        labelExp = transform.Find("LeftTop_AnChor/PlayerHead/ScaleInfo/Label_Exp").GetComponent<UILabel>();

        // Captured once, before any exp update moves the light.
        if (Img_ExpLight != null)
            initExpLightPosX = (int)(Img_ExpLight.localPosition.x);

        // Registers for role and VIP changes, then draws the current lock state and role info at
        // once so the HUD is right without waiting for a change.
        m_model.RegisterViewObject("RoleBaseInfoChange",this.gameObject);
        vipModel.RegisterViewObject("RetrunVip",this.gameObject);
        UpdataAllSysLockInfo();
        RoleBaseInfoChange(FTPlayerLocal.roleInfo);
        if(infoModel != null)
        {
            infoModel.RegisterViewObject("UpdateMainViewInform", this.gameObject);
            Information_Source_Manager.GetInstance().IsExistInfomation();
        }

        if(EmailModel != null)
        {
            EmailModel.RegisterViewObject("ReturnNewEmail", this.gameObject);
            EmailModel.notifyfunction("RequestShowNewEmail", this.gameObject);
        }

        LimitedActivityManager.GetManager().NotifyCouldJoinActivity();
        // Sent only after all lookups and hookups, so listeners see a fully wired HUD.
        ClientEvent.singleton().sendEvent(EventId.CityUIInited, null);


        // Sets the initial box-effect state before the first visibility check.
        bBoxFunStart = Guide_Model.SystemIsUnlock(SYSTEM_UNLOCK_LIST.NPG_GOLBINSHOP, false);
        CheckShowEffAboutMainUI();

        BaseModel _roleModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo);
        if(_roleModel != null)
        {
            _roleModel.RegisterViewObject("RoleLVUp", this.gameObject);
        }
    }

    /// <summary>
    /// GuideID is ignored; any guide start re-runs the mystery-shop pointer check.
    /// </summary>
    void startOneGuide(int GuideID)
    {
        UpdataGuideShowInMainUI();
    }

    void UpdataGuideShowInMainUI()
    {
        CheckGuideInSysRoom(NewGuidelines.NG_MYSTERYSHOP, SYSTEM_UNLOCK_LIST.NPG_MYSTERYSHOP);
    }

    /// <summary>
    /// Uses funBtnsList and shows the pointer only when the first button of sysID has a pending
    /// count above 0. For example, an opNum of 2 shows it; an opNum of 0 stops the search with
    /// nothing shown.
    /// </summary>
    void CheckGuideForOneSys(NewGuidelines guideID,SYSTEM_UNLOCK_LIST sysID)
    {
        bool bGuideRightNow = Guide_Model.guide_num[(int)guideID];
        if (!bGuideRightNow) return;

        for (int i = 0; i < funBtnsList.Length; i++)
        {
            UIMainButtonClick HomeButtonBase = funBtnsList[i];
            if (HomeButtonBase != null && HomeButtonBase.m_ButtonType == sysID)
            {
                if (HomeButtonBase.opNum > 0)
                {
                    bGuide = true;
                    GuideManage.GetInterface().ShowMainUIGuide(NewGuidelines.NG_MAX, HomeButtonBase.transform, new Vector3(-257, 0, -27));
                }
                break;
            }
        }
    }

    /// <summary>
    /// Acts only when Guide_Model.guide_num is set for guideID. The first button of sysID in
    /// img_btn_list gets the pointer at offset (-254, 0, -20), whatever its pending count.
    /// </summary>
    void CheckGuideInSysRoom(NewGuidelines guideID, SYSTEM_UNLOCK_LIST sysID)
    {
        bool bGuideRightNow = Guide_Model.guide_num[(int)guideID];
        if (!bGuideRightNow) return;

        int curBtnSysTypeIndex = 0;
        UIMainButtonClick HomeButtonBase = null;

        

        for (curBtnSysTypeIndex = 0; curBtnSysTypeIndex < img_btn_list.Length; curBtnSysTypeIndex++)
        {
            HomeButtonBase = img_btn_list[curBtnSysTypeIndex];
            if (HomeButtonBase != null && HomeButtonBase.m_ButtonType == sysID)
            {
                Vector3 _guidePositionDelta = new Vector3(-254, (int)(0), -20);
                bGuide = true;
                GuideManage.GetInterface().ShowMainUIGuide(NewGuidelines.NG_MAX, HomeButtonBase.transform, _guidePositionDelta);
                break;
            }
        }
    }

    /// <summary>
    /// Called by the role model after a level-up; plays the level-up effect over the HUD.
    /// </summary>
    void RoleLVUp()
    {
        StartCoroutine(loadEffect("levelup_wenzi/levelup_wenzi"));
    }

    /// <summary>
    /// Builds the full prefab path, so "levelup_wenzi/levelup_wenzi" becomes
    /// "effect/SceneEff/effect/3d/levelup_wenzi/levelup_wenzi.prefab". The load runs on
    /// FTSceneManager's coroutine with this object as parent, and the method stops quietly if
    /// nothing loads.
    /// </summary>
    IEnumerator loadEffect(string name)
    {
        GameObject parent_obj = transform.gameObject;
        string path = "effect/SceneEff/effect/3d/" + name + ".prefab";
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(path, holder, parent_obj));
        if (holder.obj == null)
            yield break;
        holder.obj.SetActive(true);
        holder.obj.transform.localPosition = new Vector3(0,180,0);
        holder.obj.name = name;
        // Adds destroyEffect only when the prefab lacks one, so the effect always carries exactly
        // that component.
        destroyEffect des = holder.obj.GetComponent<destroyEffect>();
        if (des == null)
        {
            des = holder.obj.AddComponent<destroyEffect>();
        }
        // Moves the whole loaded hierarchy onto the MYUI layer.
        NGUITools.SetLayer(holder.obj, LayerMask.NameToLayer("MYUI"));
    }

    /// <summary>
    /// The event must be a BoolEvent. The mask is found lazily under the parent's Fixed/Mask and
    /// then cached.
    /// </summary>
    void DealControlMaskShow(EventId id, EventBase eve)
    {
        bShowMask = ((BoolEvent)eve).b;
        if (maskObj == null)
        {
            Transform maskTrans = transform.parent.Find("Fixed/Mask");
            if (maskTrans != null)
            {
                maskObj = maskTrans.gameObject;
            }
        }

        // Showing fades the mask in over 0.5; hiding deactivates it at once. The effect check
        // afterwards hides both effects while the mask is up.
        if (bShowMask)
        {            
            GTWindowManager.GameobjOutIn(maskObj, true, 0.5f);
            
        }
        else
        {
            if (maskObj != null)
            {
                maskObj.SetActive(false);
            }
        }
        CheckShowEffAboutMainUI();
    }

    /// <summary>
    /// Does nothing unless both effects were found. For example, no mask and the box unlocked shows
    /// both effects; no mask and the box locked shows only effStronger.
    /// </summary>
    void CheckShowEffAboutMainUI()
    {
        if (effBox != null && effStronger != null)
        {
            effStronger.gameObject.SetActive(!bShowMask);
            effBox.gameObject.SetActive(!bShowMask && bBoxFunStart);
        }
    }

    /// <summary>
    /// Only buttons with a "suo" child are processed. A closed record turns the background black
    /// and the icon transparent; an open record turns them white and opaque; no record leaves the
    /// colours alone. Since the icon is also the count marker, a locked button's marker stays
    /// invisible even when its count is positive.
    /// </summary>
    void UpdataAllSysLockInfo()
    {
        if(bInit)
        {
			for (int i = 0; i < img_btn_list.Length; i++)
			{
				UIMainButtonClick btn = img_btn_list[i];
				if(btn != null)
				{
					Transform suo = btn.transform.Find ("suo");
                    Transform _back = btn.transform.Find("Background");
                    UISprite _backSprite = null;
                    if(_back != null)
                    {
                        _backSprite = _back.GetComponent<UISprite>();
                    }
                    Transform _icon = btn.transform.Find("icon");
                    UISprite _iconSprite = null;
                    if(_icon != null)
                    {
                        _iconSprite = _icon.GetComponent<UISprite>();
                    }
					if(suo == null)
					{
						continue;
					}

                    UnLockSystem oneLockSys = Guide_Model.m_unLock.GetNowTypeSystem((int)(btn.m_ButtonType));
                    if (oneLockSys != null)
                    {
                        suo.gameObject.SetActive(!oneLockSys.is_open);
                        suo.gameObject.SetActive(false);

                        if (!oneLockSys.is_open)
                        {
                            _backSprite.color = Color.black;
                            if(_iconSprite != null)
                            {
                                _iconSprite.alpha = 0;
                            }
                        }
                        else
                        {
                            _backSprite.color = Color.white;
                            if (_iconSprite != null)
                            {
                                _iconSprite.alpha = 1;
                            }
                        }
                        
                    }
                    else
                    {
                        suo.gameObject.SetActive(false);
                    }

				}
				
			}
            

            // Refreshes the charge button first, because it can change that button's type, and
            // only then restyles funBtnsList by type.
            DealSpecialWhenFunStateChange();
            CheckFunBtnState();
            }
    }

    /// <summary>
    /// Recomputes the box-unlock flag, then restyles the charge button from unlock record 19 and
    /// returns early if that record is missing.
    /// </summary>
    void DealSpecialWhenFunStateChange()
    {
        bBoxFunStart = Guide_Model.SystemIsUnlock(SYSTEM_UNLOCK_LIST.NPG_GOLBINSHOP, false);
        CheckShowEffAboutMainUI();

        
        if (ChargeBtn != null && ChargeBtnImg != null && Guide_Model.m_unLock != null)
        {
            UnLockSystem _payInfor = Guide_Model.m_unLock.GetNowTypeSystem(19);
            if(_payInfor == null)
                {
                    return;
            }
            // The new m_ButtonType matters beyond looks: count updates and GetButtonPosition match
            // buttons by type, so after this switch the charge button answers to NPG_FRISTBAG or
            // NPG_PAY.
            if (_payInfor.is_open)
            {
                ChargeBtn.m_ButtonType = SYSTEM_UNLOCK_LIST.NPG_FRISTBAG;
                ChargeBtnImg.normalSprite = "ZJM_6_4";
                ChargeBtnImg.pressedSprite = "ZJM_6_4";
                ChargeBtnImg.disabledSprite = "ZJM_6_4";
                ChargeImg.spriteName = "ZJM_6_4";
                ChargeImg.MakePixelPerfect();
            }
            else
            {
                // The locked branch also hides the button's icon child, so no count marker shows
                // for it in this state.
                ChargeBtn.m_ButtonType = SYSTEM_UNLOCK_LIST.NPG_PAY;
                ChargeBtnImg.normalSprite = "ZJM_6";
                ChargeBtnImg.pressedSprite = "ZJM_6";
                ChargeBtnImg.disabledSprite = "ZJM_6";
                Transform getMoneyicon = ChargeBtn.transform.Find("icon");
                getMoneyicon.gameObject.SetActive(false);
                ChargeImg.spriteName = "ZJM_6";
                ChargeImg.MakePixelPerfect();
            }
            
        }
    }

    /// <summary>
    /// Called through the guide model with a single unlocked system; forwards only its enumID.
    /// </summary>
    void UpdataOneSysUnlock(GM_UnlockSystem unlockSys)
    {
        UpdataOneSysState(unlockSys.enumID);
    }


    /// <summary>
    /// Fetches the record once, then restyles only buttons whose type equals funID, with the same
    /// black/white and alpha rules as the full refresh.
    /// </summary>
    void UpdataOneSysState(int funID)
    {
        UnLockSystem _oneSys = Guide_Model.m_unLock.GetNowTypeSystem(funID);
        for (int i = 0; i < img_btn_list.Length; i++)
        {
            UIMainButtonClick btn = img_btn_list[i];
            if (btn != null && (int)(btn.m_ButtonType) == funID)
            {
                Transform suo = btn.transform.Find("suo");
                Transform _back = btn.transform.Find("Background");
                UISprite _backSprite = null;
                if (_back != null)
                {
                    _backSprite = _back.GetComponent<UISprite>();
                }
                Transform _icon = btn.transform.Find("icon");
                UISprite _iconSprite = null;
                if (_icon != null)
                {
                    _iconSprite = _icon.GetComponent<UISprite>();
                }
                if (suo == null)
                {
                    continue;
                }

                    suo.gameObject.SetActive(!_oneSys.is_open);
                    suo.gameObject.SetActive(false);
                    if (!_oneSys.is_open)
                    {
                        _backSprite.color = Color.black;
                        if (_iconSprite != null)
                        {
                            _iconSprite.alpha = 0;
                        }
                    }
                    else
                    {
                        _backSprite.color = Color.white;
                        if (_iconSprite != null)
                        {
                            _iconSprite.alpha = 1;
                        }
                    }
            }
        }

        DealSpecialWhenFunStateChange();
        CheckFunBtnState();
    }

    

    

    /// <summary>
    /// Clears the shared NewGuidanceManage delegates so they stop reaching this component. A
    /// freshly built delegate compares equal to the registered one in C#, because both wrap the
    /// same method on this instance, so each unregister matches its register.
    /// </summary>
    void OnDestroy()
    {
        NewGuidanceManage.GetInterface().setNum = null;
        NewGuidanceManage.GetInterface().addOne = null;
        NewGuidanceManage.GetInterface().removeOne = null;

        ClientEvent.singleton().unregisterEvent(EventId.DisplayHallGuide, new ClientEvent.EventDelegate(DisplayHallGuide));
        ClientEvent.singleton().unregisterEvent(EventId.HiddenHalleGuide, new ClientEvent.EventDelegate(HiddenHallGuide));
        ClientEvent.singleton().unregisterEvent(EventId.HiddenAllGuide, new ClientEvent.EventDelegate(HiddenAllGuide));
        ClientEvent.singleton().unregisterEvent(EventId.UIMaskControl, new ClientEvent.EventDelegate(DealControlMaskShow));

        ClientEvent.singleton().unregisterEvent(EventId.EnterSceneFinished, new ClientEvent.EventDelegate(DealSenceInit));

        if (infoModel != null)
        {
            infoModel.UngisterViewObject("UpdateMainViewInform", this.gameObject);
        }
    }

    /// <summary>
    /// A VIP change alters the stamina cap and the VIP badge, so the whole role block is redrawn.
    /// </summary>
    void RetrunVip()
    {
        RoleBaseInfoChange(FTPlayerLocal.roleInfo);
    }

	/// <summary>
	/// Redraws from the given role info; labels, bars and the fight layout all depend on the
	/// lookups done in Start.
	/// </summary>
	void RoleBaseInfoChange(Role_BaseInfo roleInfo)
	{
		goldLabel.text = TenThousand(roleInfo.m_gold);
        moneyLabel.text = TenThousand(roleInfo.diamond);
        bindingLabel.text = TenThousand(roleInfo.diamond);
		levelLabel.text = roleInfo.m_Level.ToString();

        // The stamina bar is resized only when stamina changed since the last draw.
        int subValue = roleInfo.m_tiredValue - now_tiredValue;
        int vipLevel = (int)(PlayerVipMessage.getInterface().getVip().m_viplv);
        // The stamina cap is read from the local table for VIP property type 0 at the current VIP
        // level; with no table row it is 0.
        int vipMaxValue = GetNum(0, vipLevel);
        if(subValue != 0)
        {
            this.now_tiredValue = roleInfo.m_tiredValue;

            // Example: stamina 60 with cap 120 gives ratio 0.5 and step 15 + 85 = 100, so the
            // bar's x scale becomes 100 and the light sits 100 units to the right of the bar. A
            // cap of 0 with positive stamina gives an infinite ratio, which the clamp turns into a
            // full bar.
            float tiredRatio = (float)this.now_tiredValue / (float)vipMaxValue;
            if(tiredRatio > 1)
            {
                tiredRatio = 1;
            }
            int step = 15 + (int)((float)MaxScaleWidth * tiredRatio);
            if(step == 0)
            {
                step = 1;
            }


            tired_trans.localScale = new Vector3(step, 19, 1);

            Vector3 ligth_position = tired_trans.localPosition + Vector3.right * step;
            ligth_trans.localPosition = ligth_position;
        }
        if(Label_triedValue != null)
        {
            Label_triedValue.text = roleInfo.m_tiredValue + "/" + vipMaxValue;
        }

        if(ImgVip_L != null && ImgVip_R != null)
        {
            // VIP 12 gives tens 1 and units 2: the left digit uses "ZJM_5_11" and is shown, and
            // the right digit moves to x 35 using "ZJM_5_12". VIP 7 leaves the left digit
            // unchanged and places "ZJM_5_17" at x 22.
            int vipTens = vipLevel / 10;
            int vipUnits = vipLevel % 10;
            if(vipTens > 0)
            {
                ImgVip_L.spriteName = "ZJM_5_" + (10 + vipTens);
                ImgVip_L.gameObject.SetActive(true);
                ImgVip_R.transform.localPosition = new Vector3(35, 0, 0);
            }
            else
            {
                ImgVip_R.transform.localPosition = new Vector3(22, 0, 0);
            }
            ImgVip_R.spriteName = "ZJM_5_" + (10 + vipUnits);
        }
        

        Dictionary<uint,playerlocalexp> _allLVInfo = LocalExpInfo.getinstance().m_exp;
        // A level missing from the exp table falls back to a default playerlocalexp.
        playerlocalexp _beforeInfo = _allLVInfo.ContainsKey((uint)(roleInfo.m_Level - 1)) ? _allLVInfo[(uint)(roleInfo.m_Level - 1)] : new playerlocalexp();
        playerlocalexp _oneInfo = _allLVInfo.ContainsKey((uint)(roleInfo.m_Level)) ? _allLVInfo[(uint)(roleInfo.m_Level)] : new playerlocalexp();

        // Progress within the current level. Example: previous total 1000, current exp 1300 and
        // nex_value 600 give 0.5, so the bar is 85 wide, the light sits at initExpLightPosX + 85
        // and the label reads "EXP 50%". A negative result is shown as full (100%).
        float exp_needPercent = (float)(roleInfo.m_exp - _beforeInfo.total_exp) / (float)(_oneInfo.nex_value);
        if(exp_needPercent > 1)
        {
            exp_needPercent = 1;
        }

        if(exp_needPercent < 0)
        {
            exp_needPercent = 1;
        }

        // The width is kept at 1 or more so the bar's x scale never reaches 0.
        int expNeedStep = (int)(MaxScaleWidth * exp_needPercent);
        if(expNeedStep <= 0)
        {
            expNeedStep = 1;
        }
        if (Img_Exp != null)
        {
            Img_Exp.localScale = new Vector3(expNeedStep, Img_Exp.localScale.y, Img_Exp.localScale.z);
            Img_ExpLight.localPosition = new Vector3(initExpLightPosX + expNeedStep, Img_ExpLight.localPosition.y, Img_ExpLight.localPosition.z);
        }
        if(labelExp != null)
        {
            labelExp.text = "EXP " + (int)(exp_needPercent * 100f) + "%";
        }
        
        long v_fightvalue = roleInfo.m_fightvalue;

        // Fight layout work happens only when the value changed; this early return ends the
        // method.
        if (v_fightvalue - now_value == 0) 
		{
			return; 
		} 
		else
		{
			now_value = roleInfo.m_fightvalue;
			figth_label.text = now_value.ToString();
			// Measures the label's rendered width. Example: relativeSize.x 5 times scale.x 20 is
			// 100, so the button goes 115 to the right of the label, and the background x scale
			// becomes that x plus 70 at height 48.
			float input_num = this.figth_label.relativeSize.x * this.figth_label.transform.localScale.x;
			Vector3 label_back_pos = figth_label.transform.localPosition + Vector3.right * (input_num + 15);
			this.figth_back.transform.localPosition = label_back_pos;
			this.bk_Img.transform.localScale = new Vector3(label_back_pos.x + 70,48,0);
		} 
	}

    /// <summary>
    /// Unity's overloaded == makes a destroyed component compare equal to null. NewGuidanceManage
    /// may still call through a stale delegate, so this clears those delegates and stops.
    /// </summary>
    void setButtonState(UnLockSystem type)
	{
        if (this == null)
        {
            OnDestroy();
            return;
        }
		if(type == null) return;
		
        for (int i = 0; i < img_btn_list.Length; i++)
        {
			UIMainButtonClick btn = img_btn_list[i];
			// Restyles only buttons whose type equals the record's m_Id, then refreshes the charge
			// button and funBtnsList exactly as a full refresh would.
			if(btn != null && (int)(btn.m_ButtonType) == type.m_Id)
			{
				Transform suo = btn.transform.Find ("suo");
                Transform _back = btn.transform.Find("Background");
                UISprite _backSprite = null;
                if (_back != null)
                {
                    _backSprite = _back.GetComponent<UISprite>();
                }
                Transform _icon = btn.transform.Find("icon");
                UISprite _iconSprite = null;
                if (_icon != null)
                {
                    _iconSprite = _icon.GetComponent<UISprite>();
                }
                if (suo == null)
				{
					continue;
				}

                suo.gameObject.SetActive(!type.is_open);
                suo.gameObject.SetActive(false);
                if (!type.is_open)
                {
                    _backSprite.color = Color.black;
                    if (_iconSprite != null)
                    {
                        _iconSprite.alpha = 0;
                    }
                }
                else
                {
                    _backSprite.color = Color.white;
                    if (_iconSprite != null)
                    {
                        _iconSprite.alpha = 1;
                    }
                }
				
			}
			
		}

        DealSpecialWhenFunStateChange();
        CheckFunBtnState();
	}
	
	/// <summary>
	/// Like setButtonState, this is a delegate on NewGuidanceManage, so it checks for a destroyed
	/// component first. The count goes to all three lists; a button in both img_btn_list and
	/// funBtnsList is simply set twice to the same value.
	/// </summary>
	void setFunctionNumber(SYSTEM_UNLOCK_LIST type, int count)
	{
        if(this == null)
        {
            OnDestroy();
            return;
        }
		setFunctionNumberInList (img_btn_list, type, count); 

		//二级界面开关
		bool bHaveRed = setFunctionNumberInList (hall_btn_list, type, count);
		CheckShowMainHallBtnRed(bHaveRed);
        setFunctionNumberInList(funBtnsList, type, count);
        // A new count can make the mystery-shop pointer apply, so the guide check runs again.
        UpdataGuideShowInMainUI();
    }

	/// <summary>
	/// Returns true if any matching button ended with a positive count. For example, count 3 sets
	/// opNum to 3, shows the icon and returns true; count 0 hides it and returns false. Buttons
	/// without an icon child keep their old opNum.
	/// </summary>
	bool setFunctionNumberInList(UIMainButtonClick[] btnList,SYSTEM_UNLOCK_LIST type, int count)
	{
		bool bHaveShow = false;
		for (int i = 0; i < btnList.Length; i++) 
		{
			UIMainButtonClick btn = btnList [i];
			if (btn != null && btn.m_ButtonType == type) {
				Transform icon = btn.transform.Find ("icon");
				if (icon == null) {
					continue;
				}
				btn.opNum = count;
				bool bShow = count > 0 ? true : false;
				icon.gameObject.SetActive (bShow);
				if(bShow)
				{
					bHaveShow = bShow;
				}
			}
		}
        return bHaveShow;
	}

	void CheckShowMainHallBtnRed(bool bShow)
	{
        if (imgSysHomeRed != null)
        {
            imgSysHomeRed.gameObject.SetActive(bShow);
        }
	}

	/// <summary>
	/// Returns the icon's position local to its button, not to the screen; Vector3.zero means no
	/// matching button with an icon.
	/// </summary>
	Vector3 GetButtonPosition(SYSTEM_UNLOCK_LIST type)
	{
		for (int i = 0; i < img_btn_list.Length; i++) 
		{
			UIMainButtonClick btn = img_btn_list [i];
			if (btn != null && btn.m_ButtonType == type) 
			{
				Transform icon = btn.transform.Find ("icon");
				if (icon == null) 
				{
					continue;
				}
				return icon.localPosition;
			}
		}
        return Vector3.zero;
	}

	/// <summary>
	/// Toggles on ui_obj.activeSelf. Opening starts listening for function UIs, grows the panel
	/// from 0.01 to 1, swaps the home and close buttons and asks the advance model for its rise
	/// state; closing reverses each step.
	/// </summary>
	void ClickUIButton()
	{

        if (!ui_obj.activeSelf)
        {
            DealListernAboutFunClick(true);
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
            AddScale(ui_obj, new Vector3(0.01f, 0.01f, 0.01f), new Vector3(1f, 1f, 1f));
            BtnSysHomeClose.gameObject.SetActive(true);
            BtnSysHome.gameObject.SetActive(false);

            SendMessageToAdvanceModel();
		}
		else
		{
            DealListernAboutFunClick(false);
			StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
            AddScale(ui_obj, new Vector3(1f, 1f, 1f), new Vector3(0.01f, 0.01f, 0.01f));
            ShowEffBtnSysHome(false);
            BtnSysHomeClose.gameObject.SetActive(false);
            BtnSysHome.gameObject.SetActive(true);
        }        
    }

	void SendMessageToAdvanceModel()
    {
        AdvanceModel _advanceModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Advance) as AdvanceModel;
        if (_advanceModel != null)
        {
            _advanceModel.SendRiseStateMsg();
        }
    }

    void ShowEffBtnSysHome(bool bForward)
    {
        if (BtnSysHome != null)
        {
            
        }
    }

	/// <summary>
	/// Activates obj first so the tween can run, and replaces any existing TweenScale with a new
	/// 0.13-second EaseIn.
	/// </summary>
	void AddScale(GameObject obj,Vector3 from,Vector3 to)
	{
		obj.SetActive (true);
		TweenScale tween = obj.GetComponent<TweenScale> ();
		if (tween != null) 
		{
			Destroy (tween);
		}
		tween = obj.AddComponent<TweenScale> ();
		tween.duration = 0.13f;
		tween.style = UITweener.Style.Once;
		tween.from = from;
        tween.to = to;
        tween.method = UITweener.Method.EaseIn;
        tween.eventReceiver = obj;
		// The direction is chosen from from.x alone: callers must pass exactly 0.01f as the start
		// to open, and any other start deactivates obj when the tween finishes.
		if (from.x == 0.01f) 
        {
            tween.onFinished = OnFinishedDisplay;
		}
		else
        {
			tween.onFinished = OnFinishHidden;
		}
	}

	/// <summary>
	/// Keeps the receiver active once the opening tween ends.
	/// </summary>
	void OnFinishedDisplay(UITweener tween)
	{
		if (tween.eventReceiver != null) 
        {
			tween.eventReceiver.SetActive(true);
		}
	}

	/// <summary>
	/// Deactivates the receiver only when the closing tween ends, so the panel stays visible while
	/// it shrinks.
	/// </summary>
	void OnFinishHidden(UITweener tween)
	{
		if (tween.eventReceiver != null) 
        {
           tween.eventReceiver.SetActive(false);
		}
    }

    /// <summary>
    /// Opens game.db (logging on failure but still querying), then reads propertyvalue from the
    /// first matching row, defaulting to 0. Example: type 0 and level 3 give "select * from
    /// type_vipaccess where viplevel=3 and propertytype=0;". No row means 0 is returned.
    /// </summary>
    int GetNum(int type,int level)
	{
        LocalConifg config = LocalConifg.getInstance();
        bool openStatus = config.open("game.db");
        if (!openStatus)
        {
            Helper.LogError("open local db failed");
        }
        int propertyValue = 0;
        localItem item = null;
        string strSql = "select * from type_vipaccess where viplevel=" + level + " and propertytype=" + type + ";";
        openStatus = config.getLocalItem(strSql, out item);
        if (openStatus && item != null && item.read())
        {
            propertyValue = item.getByColumnName<int>("propertyvalue", 0);
        }
        else
        {
            return propertyValue;
        }

        item.close();
        return propertyValue;
	}

	/// <summary>
	/// The ToString result is overwritten; the text comes from Helper.MoneyFormatInput.
	/// </summary>
	string TenThousand(long amount)
	{
        string str = amount.ToString();
        str = Helper.MoneyFormatInput(amount);
		return str;
    }

    /// <summary>
    /// Runs on EnterSceneFinished, which is when the grow-up window may be offered.
    /// </summary>
    void DealSenceInit(EventId id, EventBase eve)
    {
        CheckBeShowGrowUpStrong();
    }

    /// <summary>
    /// Opens the grow-up window only when the last battle is flagged as not won and no battle
    /// instance exists. The flag is set to true first, so the window opens once until
    /// BattleBase.bBattleWin is cleared again.
    /// </summary>
    void CheckBeShowGrowUpStrong()
    {
        if (!BattleBase.bBattleWin)
        {
            if(BattleBase.singleton() == null)
            {
                BattleBase.bBattleWin = true;
                RequestForDetails();
            }            
        }
    }


    void RequestForDetails()
    {
        //当前场景
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();

        // Opens the grow-up prefab as a SubWindow of the current scene, handled by GrowUpUIWindow.
        GTWindowManager.OpenWindow(scene, "ui/scene_GrowUp/growUpUI", GTWindow.WindowLayer.SubWindow, typeof(GrowUpUIWindow));
    }

    /// <summary>
    /// Ignored during a battle, for other event ids, and for unlock records without is_guide.
    /// </summary>
    void DisplayHallGuide(EventId id, EventBase eve)
    {

        if (BattleBase.singleton() != null)
        {
            return;
        }
        if (id != EventId.DisplayHallGuide)
        {
            return;
        }
        UnlockSystemType sysType = (UnlockSystemType)eve;
        SYSTEM_UNLOCK_LIST type = (SYSTEM_UNLOCK_LIST)sysType.m_typeId;
        UnLockSystem org = Guide_Model.m_unLock.GetNowTypeSystem((int)type);
        if (org == null || org.is_guide == false)
        {
            return;
        }
        bool bIsMain = false;
        UIMainButtonClick btn = null;


        for (int i = 0; i < img_btn_list.Length; i++)
        {
            btn = img_btn_list[i];
            if (btn != null && btn.m_ButtonType == type)
            {
                bIsMain = true;
                break;
            }
        }
        // If the type has a button in img_btn_list: close any guide, open the hall if it is
        // closed, jump the panel to that button's page, then point at the button.
        if (bIsMain)
        {
            bGuide = false;
            GuideManage.GetInterface().CloseGuide(NewGuidelines.NG_MAX);
            GuideManage.GetInterface().CloseMainUIGuide(NewGuidelines.NG_MAX);
            if (!ui_obj.activeSelf)
            {
                DealListernAboutFunClick(true);
                AddScale(ui_obj, new Vector3(0.01f, 0.01f, 0.01f), new Vector3(1f, 1f, 1f));
                BtnSysHomeClose.gameObject.SetActive(true);
                BtnSysHome.gameObject.SetActive(false);
            }
            if (btn != null)
            {
                if (btn.transform.parent != null && btn.transform.parent.parent != null)
                {
                    // The page is named by the button's grandparent. Page 2 moves the panel to x
                    // -1117 and the clip centre to 740: a 740 shift left from -377 paired with a
                    // 740 shift right of the clip, so the clip window stays in place over the
                    // second page.
                    string pageName = btn.transform.parent.parent.name;
                    float valY = hallViewUIPanel.transform.localPosition.y;
                    float valZ = hallViewUIPanel.transform.localPosition.z;
                    Vector3 local = hallViewUIPanel.transform.localPosition;
                    Vector4 clip = hallViewUIPanel.clipRange;
                    if (pageName == "page_2")
                    {
                        local.Set(-1117, valY, valZ);
                        clip.Set(740, clip.y, clip.z, clip.w);                        

                    }
                    else
                    {
                        local.Set(-377, valY, valZ);
                        clip.Set(0, clip.y, clip.z, clip.w);
                    }
                    hallViewUIPanel.transform.localPosition = local;
                    hallViewUIPanel.clipRange = clip;
                    if (hallViewUISPPanel != null)
                    {
                        // SpringPanel is disabled so it cannot keep animating the panel after this
                        // direct jump.
                        hallViewUISPPanel.enabled = false;
                    }
                }
                bGuide = true;
                Vector3 guidePosition = new Vector3(-254, 0, 0);
                GuideManage.GetInterface().ShowMainUIGuide(NewGuidelines.NG_MAX, btn.transform, guidePosition);
            }





        }
        else
        {
            // Otherwise, if the unlock record's parent id matches a funBtnsList button, the guide
            // model is asked to run "OpenCampaign".
            UnLockSystem unlock = Guide_Model.GetCurSysUnlock(type);
            if (unlock != null)
            {
                for (int i = 0; i < funBtnsList.Length; i++)
                {
                    UIMainButtonClick HomeButtonBase = funBtnsList[i];
                    if (HomeButtonBase != null && (int)HomeButtonBase.m_ButtonType == unlock.m_parentId)
                    {
                        guideModel.notifyfunction("OpenCampaign", this.gameObject);
                        break;
                    }
                }
            }
        }
    }

    void HiddenHallGuide(EventId id, EventBase eve)
    {
    }

    void HiddenAllGuide(EventId id, EventBase eve)
    {
    }

    /// <summary>
    /// Applies the lock style to funBtnsList. Unlike the full refresh, a button with no unlock
    /// record is shown lit (white, opaque), and buttons without a Background sprite are skipped.
    /// </summary>
    void CheckFunBtnState()
    {
        int curBtnSysTypeIndex = 0;
        UIMainButtonClick HomeButtonBase = null;
        

        for (curBtnSysTypeIndex = 0; curBtnSysTypeIndex < funBtnsList.Length; curBtnSysTypeIndex++)
        {
            HomeButtonBase = funBtnsList[curBtnSysTypeIndex];
            if (HomeButtonBase != null)
            {
                Transform _back = HomeButtonBase.transform.Find("Background");
                Transform _icon = HomeButtonBase.transform.Find("icon");
                UISprite _iconSprite = null;
                if (_icon != null)
                {
                    _iconSprite = _icon.GetComponent<UISprite>();
                }
                UISprite _backSprite = null;
                if (_back != null)
                {
                    _backSprite = _back.GetComponent<UISprite>();
                }
                if (_backSprite != null)
                {
                    UnLockSystem oneLockSys = Guide_Model.m_unLock.GetNowTypeSystem((int)HomeButtonBase.m_ButtonType);
                    if (oneLockSys != null && oneLockSys.is_open == false)
                    {
                        _backSprite.color = Color.black;
                        if (_iconSprite != null)
                        {
                            _iconSprite.alpha = 0;
                        }
                    }
                    else
                    {
                        _backSprite.color = Color.white;
                        if (_iconSprite != null)
                        {
                            _iconSprite.alpha = 1;
                        }
                    }
                }                
            }
        }
    }

    /// <summary>
    /// Opens the information-source window.
    /// </summary>
    void ClickOpenInfomationUI()
    {
        Information_Source_Manager.GetInstance().OpenInfoSourceWindow();
    }

    /// <summary>
    /// Called through the role model registration made in Start; shows or hides the notice button.
    /// </summary>
    void UpdateMainViewInform(bool bShow)
    {
        if(Notice_btn != null)
        {
            Notice_btn.gameObject.SetActive(bShow);
        }
    }

    /// <summary>
    /// Any positive count of new mail shows the mail button's marker, and 0 hides it.
    /// </summary>
    void ReturnNewEmail(int newEmailNum)
    {

        ShowOrHideRedTip(EmaliBtn, newEmailNum > 0 ? true : false);

    }

    /// <summary>
    /// Needs an "icon" child carrying a UISprite; otherwise nothing changes.
    /// </summary>
    void ShowOrHideRedTip(UIMainButtonClick btn, bool bShow)
    {
        if (btn != null)
        {
            Transform iconTrans = btn.transform.Find("icon");
            if (iconTrans != null)
            {
                UISprite icon = iconTrans.GetComponent<UISprite>();
                if (icon != null)
                {
                    icon.gameObject.SetActive(bShow);
                }
            }
        }
    }

    /// <summary>
    /// Only the names page_1 and page_2 update the indicators; any other centred object leaves them
    /// as they are.
    /// </summary>
    void EndMoveTOHallViewUI()
    {
        

        if (hallViewUI != null && hallViewUI.centeredObject != null)
        {
            if (hallViewUI.centeredObject.name == "page_1")
            {
                ShowOrHidePageTarget(ImgPage1, true);
                ShowOrHidePageTarget(ImgPage2, false);
            }
            else if (hallViewUI.centeredObject.name == "page_2")
            {
                ShowOrHidePageTarget(ImgPage1, false);
                ShowOrHidePageTarget(ImgPage2, true);
            }
        }
    }

    void ShowOrHidePageTarget(UISprite pageIcon, bool bShowOn)
    {
        if (pageIcon != null)
        {
            // The current page gets "ZJM_19" and the other gets "ZJM_20", resized to the sprite's
            // pixel size.
            pageIcon.spriteName = (bShowOn == true) ? "ZJM_19" : "ZJM_20";            
            pageIcon.MakePixelPerfect();
        }
    }


    /// <summary>
    /// Clicking the mask toggles the hall exactly as the home button does.
    /// </summary>
    void ClickMask()
    {
        ClickUIButton();
    }

    /// <summary>
    /// Registered only while the hall is open, so the toggle below always closes the hall once a
    /// function UI opens from it; any pointer is cleared first.
    /// </summary>
    void FunUIOpened(EventId id, EventBase eve)
    {
        if (bGuide)
        {
            bGuide = false;
            GuideManage.GetInterface().CloseGuide(NewGuidelines.NG_MAX);
            GuideManage.GetInterface().CloseMainUIGuide(NewGuidelines.NG_MAX);
        }
        ClickMask();
    }

    /// <summary>
    /// Registers only when opening while not already listening. Every other call, including a
    /// repeated open, clears the flag and unregisters.
    /// </summary>
    void DealListernAboutFunClick(bool bOpen)
    {
        if (bOpen && bListering == false)
        {
            bListering = true;
            ClientEvent.singleton().registerEvent(EventId.FunUIOpenedInMailHall, new ClientEvent.EventDelegate(FunUIOpened));
        }
        else
        {
            bListering = false;
            ClientEvent.singleton().unregisterEvent(EventId.FunUIOpenedInMailHall, new ClientEvent.EventDelegate(FunUIOpened));
        }
    }
}
