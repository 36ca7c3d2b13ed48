/*
 * Drives an item detail popup. On wake it finds its sub-panels, plays an open sound and keeps the
 * details panel inside the screen. On start it registers with the bag model for view events and
 * opens the local game database. ShowProperty picks one source: a type id with a count, a bag
 * object found by gmid, or a ready Type_Object. Each source runs a coroutine that loads the icon
 * from the pak, then a ReadDB overload that fills the labels, reads the item's use guide and lays
 * out the function buttons. Button handlers send named notifications to the bag or smithy model
 * and close the dialog, and curItem and curItemObj let BagItemChange refresh or close when the
 * shown stack changes.
 */
using UnityEngine;
using System.Collections;
using PBMessage;
using FallenTitan;
using ZalveFen;

public class ShowMaterialPropery : UtilityDialog
{
	/// <summary>
	/// Root of the details panel, found in Awake and positioned there; AdjustBtn finds it again if
	/// it is null.
	/// </summary>
	private Transform panelDetail;
	private BaseModel localmodel;
	/// <summary>
	/// Stack count copied from the bag object when the player's own item is shown; it is also the
	/// count used for another player's item and the amount passed to the split dialog.
	/// </summary>
	private uint count=0;
    /// <summary>
    /// One request object reused for every use; its fields are overwritten before each
    /// "RequestUseItem" notification, so Click_OK_UseItem sends whatever was last filled in.
    /// </summary>
    private GM_UseRequest useRequest;
    private Transform progressbar;
    /// <summary>
    /// Filled by SetUseGuideId: guideId -1 means the guide query returned no item, 0 means the item
    /// is used directly, and a positive id makes the use button open a guide instead.
    /// </summary>
    private GuidePath useGuide;
    
    private Transform DesUI, sourceUI;
    
    /// <summary>
    /// Set only on the bag-object path, so BagItemChange can match changes by gmid.
    /// </summary>
    private BagObject curItemObj;
    /// <summary>
    /// Set whenever panel content is filled from a Type_Object; the compose button and
    /// BagItemChange read it.
    /// </summary>
    private Type_Object curItem;
    
    /// <summary>
    /// Half the frame width in screen pixels, used by AdativeToScreen to keep the panel on screen.
    /// </summary>
    private int HALF_SIZE = 238;
    
    public ShowMaterialPropery (){}
    
    /// <summary>
    /// Callback shaped for a tweener; it hides the tweened object when called.
    /// </summary>
    private static void OnPanelOutFinished(UITweener t)
	{
		t.gameObject.SetActive(false);
	}
	
	void Awake() 
	{
        // The description and source sections are cached here because SetPanelContent toggles
        // sourceUI after filling the drag list.
        DesUI = transform.Find("Camera/Anchor/Panel out_details/details/Panel show/DesUI");
        sourceUI = transform.Find("Camera/Anchor/Panel out_details/details/Panel show/sourceUI");
        
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        panelDetail = transform.Find("Camera/Anchor/Panel out_details/details");
        // The stored dialog position is applied before AdativeToScreen, so the clamp works on the
        // final placement.
        panelDetail.localPosition = ShowMaterialProperyDialog.pos;
        #region 适配屏幕
        AdativeToScreen();
        #endregion
    }
	
	// Use this for initialization
	void Start()
	{
		
		progressbar = this.transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/Progress Bar");
		if(progressbar != null)
		{
		}
        // Depends on panelDetail, which Awake has already found.
        InitStableLabel();
        useRequest = new GM_UseRequest();
		localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
		// Without the bag model the dialog registers no events and does not open the database.
		if (localmodel == null) { return; }
        // Two of these names, ShowDynamicObject and BagItemChange, match private one-parameter
        // methods of this class.
        localmodel.RegisterViewObject("decompose_result", this.gameObject);
        localmodel.RegisterViewObject("updateusetimes", this.gameObject);
        localmodel.RegisterViewObject("updatewishboxgoods", this.gameObject);
        localmodel.RegisterViewObject("ShowDynamicObject", this.gameObject);
        localmodel.RegisterViewObject("BagItemChange", this.gameObject);
        // Opens game.db for the later queries in SetPanelContent, JewelType and SetUseGuideId; a
        // failure is only logged.
        LoadDataFromDB();
		
	}

    public void InitParameter(long gmid, UiEvent_Bag.Package package)
    {
        base.InitParameter(gmid);
    }

    /// <summary>
    /// 只有至宝详情界面有这几个label.
    /// </summary>
	private void InitStableLabel()
	{
        // Each lookup is skipped when its child is absent, so layouts without these labels still
        // work.
        Transform taskList = panelDetail.transform.Find("Panel show/list");
		if(taskList != null){
            Transform userList = taskList.transform.Find("Resource/Label");
            if(userList != null)
            {
                UILabel lb = userList.GetComponent<UILabel>();
                lb.text = Localization.Localize("materialdetail stable 3");
            }
            Transform fix = taskList.transform.Find("Label fixed_sale");
            if (fix != null)
            {
                UILabel lb = fix.GetComponent<UILabel>();
                lb.text = Localization.Localize("materialdetail stable 4");
            }
        }
	}

    /// <summary>
    /// Sets the x of a visible button from the number of active buttons and its 1-based index; y
    /// and z come from firstBtnPos. With one button, index 1 goes to -252 and other indexes stay at
    /// 0. With two, indexes 1 and 2 go to -370 and -130. With three or more, indexes 1, 2 and 3 go
    /// to -400, -252 and -104.
    /// </summary>
    public void MoveFunctionBtn(DetailPropBtn dpb)
    {
        if (dpb == null || !dpb.showState)
        {
            return;
        }
        float x = 0f;
        if (ActiveBtnNum == 1)
        {
            if (dpb.index == 1)
            {
                x = -252;
            }
        }
        else if (ActiveBtnNum == 2)
        {
            x = -370 + (dpb.index - 1) * 240;
        }
        else
        {
            x = -400 + (dpb.index - 1) * 148;
        }
        dpb.transform.localPosition = new Vector3(x, firstBtnPos.y, firstBtnPos.z);
    }

    /// <summary>
    /// Only its y and z are used when placing buttons.
    /// </summary>
    Vector3 firstBtnPos = new Vector3(-357f, -286f, -2f);
    /// <summary>
    /// Places every function button and wires the use button. With guideId 0 or -1, a
    /// UIButtonMessage calls use() and any UIEventListener click is cleared, so only the message
    /// fires. With a positive id, the message is disabled and a UI_GuideBtn starts the guide,
    /// closing the dialog through Close. The ReadDB overloads call SetUseGuideId first, so useGuide
    /// describes the current item.
    /// </summary>
    private void AdjustBtn()
    {
        if(ActiveBtnNum <= 0 && panelDetail == null)
        {
            panelDetail = transform.Find("Camera/Anchor/Panel out_details/details");
        } 
        if (FindAllFunctionBtn())
        {
            for (int i = 0; i < detailPropBtnArray.Length; i++)
            {
                DetailPropBtn dpb = detailPropBtnArray[i];
                MoveFunctionBtn(dpb);
                if (dpb.functionBtn == FunctionButton.useBtn && dpb.gameObject.activeSelf)
                {
                    UIButtonMessage btnMessage = dpb.transform.GetComponent<UIButtonMessage>();
                    if (btnMessage == null)
                    {
                        // The target is set only on a newly added component; an existing
                        // UIButtonMessage keeps its own target.
                        btnMessage = dpb.gameObject.AddComponent<UIButtonMessage>();
                        btnMessage.target = this.gameObject;
                    }
                    if (useGuide.guideId <= 0)
                    {
                        btnMessage.functionName = "use";
                        UIEventListener el = dpb.transform.GetComponent<UIEventListener>();
                        if(el != null)
                        {
                            el.onClick = null;
                        }
                    }
                    else
                    {
                        btnMessage.functionName = null;
                        UI_GuideBtn gb = dpb.transform.GetComponent<UI_GuideBtn>();
                        if(gb == null){
                            gb = dpb.gameObject.AddComponent<UI_GuideBtn>();
                        }
                        
                        gb.Init(useGuide.guideId, useGuide.guideType, useGuide.guideLevel,new EventHandler(Close));
                    }
                }
            }
        }
        
    }
	
    /// <summary>
    /// 自适应调整位置
    /// </summary>
    private void AdativeToScreen()
    {
        // Moves the panel horizontally when the frame's screen x is too close to an edge. For
        // example, with a width of 1280 and the frame at x 1100, 1100+238 exceeds 1280, so the
        // panel is moved to screen x 1280-238-6 = 1036. At x 200, which is below 238, it is moved
        // to 238+6 = 244.
        Transform uibackUI = panelDetail.Find("bk/Sprite kuang");
        int toDisableBindWnd = Screen.width;
        Camera playerCamera = transform.Find("Camera").GetComponent<Camera>();
        
        int toPlayerCameraPos = (int)(playerCamera.WorldToScreenPoint(uibackUI.position)).x;
        
        if (toPlayerCameraPos + HALF_SIZE > toDisableBindWnd)
        {
            float space = 6;
            
            // Only the x of the converted point is used; the panel keeps its own y and z.
            float PosX = playerCamera.ScreenToWorldPoint((toDisableBindWnd - this.HALF_SIZE - space) * Vector3.right).x;
            panelDetail.position = new Vector3(PosX, panelDetail.position.y, panelDetail.position.z);
        }
        else if (toPlayerCameraPos < this.HALF_SIZE)
        {
            float space = 6.0f;
            
            float PosX = playerCamera.ScreenToWorldPoint((this.HALF_SIZE + space) * Vector3.right).x;
            panelDetail.position = new Vector3(PosX, panelDetail.position.y, panelDetail.position.z);
        }
    }
    
	private bool LoadDataFromDB() 
	{
		bool ret = LocalConifg.getInstance().open("game.db");
		if(!ret)
		{
            Helper.LogError("open database failed");
		}
		return ret;
	}
    public override void ShowProperty()
    {
        base.ShowProperty();
        // dot comes from the base dialog and selects which of the three sources is shown.
        if (dot == DisplayObjectType.typeIdCount)
        {
            ShowProperty(m_typeid, goodsNum);
        }
        else
        {
            switch (dot)
            {
                case DisplayObjectType.gmid:
                    // The item counts as the player's own only when its role id equals the local
                    // player's.
                    if(m_roleid == FTPlayerLocal.roleInfo.m_RoleID)
                    {
                        ShowProperty(m_gmid, true);
                    }
                    else
                    {
                        ShowProperty(m_gmid, false);
                    }
                    break;
                case DisplayObjectType.typeObject:
                    ShowProperty(m_Obj);
                    break;
                default:
                    break;
            }
        }
    }
    protected override void ShowProperty(uint typeId, int num)
    {
        // typeId is unsigned, so this rejects only 0; a count of 0 or less is shown as 1.
        if(typeId <= 0)
        {
            return;
        }
        if(num <= 0)
        {
            num = 1;
        }
        StartCoroutine(LoadIconAndReadDB(typeId, (uint)num));
    }
    protected override void ShowProperty(Type_Object to)
    {
        if(to == null)
        {
            return;
        }
        StartCoroutine(LoadIconAndReadDB(to));
    }
	protected override void ShowProperty(long gmid, bool mine)
	{
        // Own items take their count from the bag. For other players, the count field keeps
        // whatever value it last held, and ReadDB turns 0 into 1.
        if (mine)
        {
            BagObject bo = PlayerBagManager.getInstance().GetObjectByGmid(gmid);
            count = bo.Count;
            StartCoroutine(LoadIconAndReadDB(bo));
        }
        else
        {
            StartCoroutine(LoadIconAndReadDB(m_typeid, count));
        }
        
	}
    protected override void ShowProperty(uint typeId, int goodsNum, bool mine)
    {

    }
    
    /// <summary>
    /// Builds the path under the details root. For example, line "Panel show/list" and labelname
    /// "Label sale" give ".../details/Panel show/list/Label sale". labelname may hold further
    /// slashes, and a missing node or label returns silently.
    /// </summary>
    public void SetInfo(string txt,string line,string labelname)
    {
        Transform trDlgPanel = this.gameObject.transform.Find("Camera/Anchor/Panel out_details/details/" + line + "/" + labelname);
		
		if ( trDlgPanel == null )
		{ return; }
		
		GameObject go = trDlgPanel.gameObject;
        
		
		if (go == null) { return; }
	
		UILabel lab = go.GetComponent<UILabel>();
        
		if (lab == null) { return; }
		lab.text = txt;
        
	}
	
    /// <summary>
    /// Plays the close sound, then closes the dialog through its singleton.
    /// </summary>
    public void close()
    {
    	StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        ShowMaterialProperyDialog.getInstance().close();
	}
	
    /// <summary>
    /// Adapter with the GameObject signature so it can be wrapped in an EventHandler for
    /// UI_GuideBtn.
    /// </summary>
    private void Close(GameObject go)
    {
        this.close();
    }

    /// <summary>
    /// Closes through the window manager; used after jumping to another system or starting a guide.
    /// </summary>
    private void CloseNoMain(GameObject go)
    {
        GTWindowManager.CloseNoMain();
    }

    private void SplitUiOut()
    {
        BagObject bo = PlayerBagManager.getInstance().GetObjectByGmid(m_gmid);
        // Only stacks of more than one item open the split dialog, which shows the item's icon and
        // the count field.
        if (bo.Count > 1)
        {
            //确定框上面的道具名
            Local_Type_Object localTypeObject = Local_Type_Object.getInstance();

            string iconName = "icon/" + localTypeObject.GetObj(bo.ObjetType).m_objecticon;

            GTScene theScene = FallenTitan.FTCharacterManager.GetManager().GetScene(); 

            GTWindowManager.DialogBoxSplit(theScene, iconName, (int)count, true, GTDialog.DialogStyle.OKCancel, split_on);
        }
    }

    /// <summary>
    /// On OK, counts empty grids in the bag that holds the item. If at least one grid is free and
    /// the chosen amount is positive, it sends "SendSplitMsg" with that amount; with no free grid
    /// it shows a prompt. The dialog closes after any OK.
    /// </summary>
    private void split_on(GTDialog dialog, GTDialog.Action action, object obj)
    {
        if (action == GTDialog.Action.OK)
        {
            int emptyBagGrids = 0;

            BagObject bo = PlayerBagManager.getInstance().GetObjectByGmid(m_gmid);

            packobject packobj = new packobject();
            Bag bag = PlayerBagManager.getInstance().getBagByType(bo.CurBagType);
            packobj.m_Count = dialog.selectNumber;
            packobj.m_GMID = m_gmid;
            packobj.m_grid = bo.GetGrid();
            packobj.m_packid = (int)bo.CurBagType;

            for (int i = 0; i < bag.GridCount; ++i)
            {
                BagObject templeObj = bag.getGridByIndex(i);
                if (templeObj == null)
                {
                    ++emptyBagGrids;
                }
            }
            if (dialog.selectNumber > 0)
            {
                if (emptyBagGrids == 0)
                {
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no split 5"));
                }
                else
                {
                    localmodel.notifyfunction("SendSplitMsg", packobj);
                }
            }

           
            this.close();
        }
    }

    /// <summary>
    /// 智能装备
    /// </summary>
    private void BtnClick_ComposeEquip()
    {
        // Nothing is sent unless the smithy model exists and an item is shown; the shown item's id
        // goes to "ChipToEquip".
        BaseModel mod = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Smithy);
        if (mod != null && curItem != null)
        {
            mod.notifyfunction("ChipToEquip", curItem.m_id);
        }
    }

    private void BtnClick_GotoPat()
    {
        // notifyButtonClick reports whether the jump happened; the dialog closes only then, and
        // without the main window.
        bool iswork = UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_PET);
        if (iswork)
        {
            this.CloseNoMain(null);
        }
    }

    private void BtnClick_GotoRob()
    {
        bool iswork = UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_ROB);
        if (iswork)
        {
            this.CloseNoMain(null);
        }
    }

    /// <summary>
    /// 使用物品编写
    /// </summary>
    private void use()
    {
        BagObject bo = PlayerBagManager.getInstance().GetObjectByGmid(m_gmid);
        if (bo == null)
        {
            Helper.LogError("Your goods can't find");
            return;
        }
        // These three type ids are not sent as use requests; they open the NPG_PET system and
        // close the dialog.
        if (bo.ObjetType == 1306520001u || bo.ObjetType == 1306530013u || bo.ObjetType == 1306540001u)
        {
            UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_PET);
            this.close();
            return;
        }
        // -1 shows a "cannot use" prompt. 0 fills and sends a single-use request, then closes. A
        // positive id does nothing here because AdjustBtn routes the button to the guide.
        switch(useGuide.guideId)
        {
            case -1:
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("current good no use"));
                break;
            case 0:
                useRequest.m_RoleID = FTPlayerLocal.roleInfo.m_RoleID;
                useRequest.m_PackID = (int)bo.CurBagType;
                useRequest.m_GMID = m_gmid;
                int grid = bo.GetGrid();
                useRequest.m_Grid = grid;
                useRequest.m_PartnerID = 0;
                GoodsUseTimesManager.GetInstance().SetGoodsUseTimes(1);
                localmodel.notifyfunction("RequestUseItem", useRequest);
                this.close();
                break;
            default:
                break;
        }
    }

    /// <summary>
    ///Use Result
    ///1.一键使用结果部分成功时:使用前弹出对话框
    /// </summary>
    /// <param name="dialog"></param>
    /// <param name="action"></param>
    private void UseCallback(GTDialog dialog, GTDialog.Action action, object obj)
    {
        // Same request as the direct-use path, but the use count comes from the dialog's chosen
        // number and the dialog stays open.
        if (action == GTDialog.Action.OK)
        {
            BagObject bo = PlayerBagManager.getInstance().GetObjectByGmid(m_gmid);
            useRequest.m_RoleID = FTPlayerLocal.roleInfo.m_RoleID;
            useRequest.m_PackID = (int)bo.CurBagType;
            useRequest.m_GMID = m_gmid;
            int grid = bo.GetGrid();
            useRequest.m_Grid = grid;
            useRequest.m_PartnerID = 0;
            GoodsUseTimesManager.GetInstance().SetGoodsUseTimes(dialog.selectNumber);
            localmodel.notifyfunction("RequestUseItem", useRequest);
        }
    }

    private void Click_OK_UseItem(GTDialog dialog,GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            localmodel.notifyfunction("RequestUseItem", useRequest);
        }
    }
	
    private void ReturnLearnResult(uint result)
    {
        // The localization key is the result plus 3 as a string; for example, result 2 gives the
        // key "5".
        GTDialogManager.DialogBox(Localization.Localize((result +3).ToString()));
    }
    private void TryDeletegoods()
    {
        GTDialogManager.DialogBox(Localization.Localize("delete 4"), delete_goods);
    }
    /// <summary>
    /// Deletes the whole stack: the count sent is the bag object's full count.
    /// </summary>
    private void delete_goods(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            BagObject bo = PlayerBagManager.getInstance().GetObjectByGmid(m_gmid);
            packobject packobj = new packobject();

            packobj.m_Count = (int)bo.Count;
            packobj.m_GMID = bo.GMID;
            packobj.m_grid = bo.GetGrid();
            packobj.m_packid = (int)bo.CurBagType;
            localmodel.notifyfunction("SenddeleteMsg", packobj);
            this.close();
        }
    }
    
    private UITexture GetTexture()
    {
        Transform show_trans = base.transform.Find("Camera/Anchor/Panel out_details/details/first/GameObject contain/show");
        // Resets the icon scale to 75 x 75 whenever either axis differs, so every load shows the
        // same size.
        if(show_trans.localScale.x != 75 || show_trans.localScale.y != 75)
        {
            show_trans.localScale = new Vector3(75,75,1);
        }
        UITexture show_texture = show_trans.GetComponent<UITexture>();
        return show_texture;
    }
    
    /// <summary>
    /// Icon name is "icon/" plus the type's icon field, or plus the raw type id when the type is
    /// unknown (type 1001 gives "icon/1001"). ReadDB runs only after the pak load finishes, so the
    /// labels and buttons fill after the icon.
    /// </summary>
    IEnumerator LoadIconAndReadDB(uint typeId, uint count)
    {
        UITexture show_texture = GetTexture();
        if (show_texture == null)
        {
            yield break;
        }
        Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);
        string icon_name;
        if (to != null)
        {
            icon_name = "icon/" + to.m_objecticon;
        }
        else
        {
            icon_name = "icon/" + typeId;
        }
        TextureHolder holder = new TextureHolder();
        yield return StartCoroutine(PakFileManager.getInstance().getTextureFromPak(icon_name, holder));
        show_texture.mainTexture = holder.m_Texture;
        ReadDB(typeId, count);
    }

    IEnumerator LoadIconAndReadDB(BagObject bo)
    {
        // Stored before loading so BagItemChange can match later bag updates to this object.
        curItemObj = bo;
        uint typeId = bo.ObjetType;
        UITexture show_texture = GetTexture();
        if (show_texture == null)
        {
            yield break;
        }
        Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);
        string icon_name;
        if(to != null)
        {
            icon_name = "icon/" + to.m_objecticon;
        }
        else
        {
            icon_name = "icon/" + typeId;
        }
        
        TextureHolder holder = new TextureHolder();
        yield return StartCoroutine(PakFileManager.getInstance().getTextureFromPak(icon_name, holder));
        show_texture.mainTexture = holder.m_Texture;
        ReadDB(bo, bo.Count);
    }
    /// <summary>
    /// 显示至宝时使用
    /// </summary>
    IEnumerator LoadIconAndReadDB(Type_Object to)
    {
        // Same flow as the other overloads, but for an already resolved Type_Object; ReadDB then
        // shows a count of 1.
        UITexture show_texture = GetTexture();
        if (show_texture == null)
        {
            yield break;
        }
        string icon_name;
        if (to != null)
        {
            icon_name = "icon/" + to.m_objecticon;
        }
        else
        {
            icon_name = "icon/" + to.m_id;
        }

        TextureHolder holder = new TextureHolder();
        yield return StartCoroutine(PakFileManager.getInstance().getTextureFromPak(icon_name, holder));
        show_texture.mainTexture = holder.m_Texture;
        ReadDB(to);
    }
    /// <summary>
    /// A count of 0 becomes 1. An unknown type passes null to SetPanelContent, which then sets only
    /// the count label.
    /// </summary>
    private void ReadDB(uint typeId, uint count)
    {
        Local_Type_Object localTypeObject = Local_Type_Object.getInstance();
        Type_Object to = localTypeObject.GetObj(typeId);
        if (count == 0)
        {
            count = 1;
        }

        SetPanelContent(to, count);
        SetUseGuideId(typeId);
        AdjustBtn();
    }
    /// <summary>
    /// A count of 0 becomes the bag object's count. If the type table has no entry, the bag model
    /// gets "SendDynamic" instead of the panel being filled; ShowDynamicObject fills the labels
    /// from a GM_DynamicObject.
    /// </summary>
    private void ReadDB(BagObject bo, uint count)
    {
        if (bo != null)
        {
            uint typeId = bo.ObjetType;
            Local_Type_Object localTypeObject = Local_Type_Object.getInstance();
            Type_Object to = localTypeObject.GetObj(typeId);
            if (count == 0)
            {
                count = bo.Count;
            }
            if (to != null)
            {
                SetPanelContent(to, count);
            }
            else
            {
                localmodel.notifyfunction("SendDynamic", typeId);

            }
            SetUseGuideId(typeId);
        }
        
        AdjustBtn();
    }
    private void ReadDB(Type_Object to)
    {
        SetPanelContent(to, 1);
        SetUseGuideId(to.m_id);
        
        AdjustBtn();
    }

    /// <summary>
    /// Fills the count, level, price, source, jewel, description, get-way list and colored name for
    /// one item type. Only the count label is set when the type is null.
    /// </summary>
    private void SetPanelContent(Type_Object to, uint count)
    {
        Transform panelTs = base.transform.Find("Camera/Anchor/Panel out_details/details");
        Transform panelTs1 = panelTs.transform.Find("first");
        if (panelTs1 == null)
        {

            Helper.LogError("Can't find second gameobject");
        }

        Transform trNunLabel = panelTs1.transform.Find("GameObject contain/Label");
        UILabel numLabel = trNunLabel.GetComponent<UILabel>();
        // Counts of 1 or less show no number; 5 shows "5". The z below is pushed to -6 or lower.
        numLabel.text = count > 1 ? count.ToString() : string.Empty;
        if (numLabel.transform.localPosition.z > -6)
        {
            Vector3 temp = numLabel.transform.localPosition;
            numLabel.transform.localPosition = new Vector3(temp.x, temp.y, -6);
        }

        Transform jewelLabel = panelTs.transform.Find("Panel show/list/jewel");
        Transform resourceUI = panelTs.transform.Find("Panel show/list/Resource");
        if (to != null)
        {

            curItem = to;
            SetInfo(to.m_usedlevel.ToString() + Localization.Localize("outfitdetail above"), "Panel show/list/Resource", "Label level");
            SetInfo(to.m_sellgold.ToString(), "Panel show/list", "Label sale");


            Transform sale = panelDetail.transform.Find("Panel show/list/Label sale");
            Transform goldT = panelDetail.transform.Find("Panel show/Sprite (icon_5)");
            Vector3 saleSize = FTFunctionClass.ComputeLabelSize(sale);
            // Puts the gold icon just right of the price text: label x plus text width plus half
            // the icon's x scale. For example, 100 + 40 + 24/2 = 152.
            goldT.transform.localPosition = new Vector3(saleSize.x + sale.transform.localPosition.x + goldT.transform.localScale.x / 2, goldT.transform.localPosition.y, goldT.transform.localPosition.z);

            // Jewels replace the resource row with a jewel row that shows the gem type from
            // JewelType.
            if (to.m_subkind == System.Convert.ToInt32(StableGoodsId.Jewel))
            {
                jewelLabel.gameObject.SetActive(true);
                resourceUI.gameObject.SetActive(false);
                SetInfo(JewelType(to.m_id).ToString(), "Panel show/list/jewel", "Label color");
            }
            else
            {
                //遮罩灵力道具 和 疲劳值道具。
                if (to.m_id == System.Convert.ToUInt32(StableGoodsId.Exp) || to.m_id == System.Convert.ToUInt32(StableGoodsId.Silver) || to.m_id == System.Convert.ToUInt32(StableGoodsId.TiredValue))
                {
                    // The exp, silver and tired-value items hide the resource row; other items
                    // show their localized get type, "item get type N".
                    resourceUI.gameObject.SetActive(false);
                }
                else
                {
                    resourceUI.gameObject.SetActive(true);
                    string gettype = Localization.Localize("item get type " + to.m_gettype.ToString());

                    SetInfo(gettype, "Panel show/list", "Resource/Label buy");
                }
                jewelLabel.gameObject.SetActive(false);
            }
            string txt = to.m_describe;

            SetInfo(txt, "Panel show", "Label details");


            {
                float labelHeight = 60;

                Transform UIDrop = panelTs.Find("Panel drag");
                if (UIDrop != null)
                {
                    // Removes every child except index 0, the sample template. The child is
                    // detached first because Destroy takes effect later in the frame, and
                    // childCount would otherwise never drop inside the loop.
                    while (UIDrop.childCount > 1)
                    {
                        Transform t = UIDrop.GetChild(UIDrop.childCount - 1);
                        t.parent = null;
                        Object.Destroy(t.gameObject);
                    }
                    // One row per get-way record. Row n is cloned from the sample, named n and
                    // placed at -n*60 on y, so row 2 sits at -120. Its guide button closes the
                    // dialog through CloseNoMain.
                    string get_way_str = "select * from type_objectguid where objectid = {0}";
                    get_way_str = string.Format(get_way_str, to.m_id);
                    int count0 = 0;

                    Transform UIUnits = UIDrop.Find("sample");
                    localItem item = null;
                    LocalConifg.getInstance().getLocalItem(get_way_str, out item);
                    if (item != null)
                    {
                        while (item.read())
                        {
                            Transform newLabel = MathOperation.Clone(UIUnits, UIDrop).transform;
                            newLabel.name = count0.ToString();
                            newLabel.localPosition = -count0 * labelHeight * Vector3.up;
                            string guidename = item.getByColumnName("guidename", "0");
                            FTFunctionClass.ChangeLabeText(newLabel, "Label details", guidename);

                            UI_GuideBtn gb = newLabel.Find("Sprite (di)").GetComponent<UI_GuideBtn>();

                            gb.Init(item.getByColumnName("guideid", 0), item.getByColumnName("guidetype", 0), item.getByColumnName("guidelevel", 0), CloseNoMain);
                            count0++;
                        }
                        item.close();
                    }
                    // The source section is shown only when at least one get-way row was built.
                    bool show_UIdrop = count0 == 0 ? false : true;
                    sourceUI.gameObject.SetActive(show_UIdrop);
                }

            }

            string currentColor = to.s_color;
            // The name is prefixed with the type's color string.
            SetInfo(currentColor + to.m_name, "first", "Label name");
        }
    }
	
	/// <summary>
	/// Returns the gemtype column from type_gem. It returns 0 when no row is read, and -1 when the
	/// query returns no item.
	/// </summary>
	private int JewelType(uint typeid)
	{
		localItem item;
		int type = 0;
		LocalConifg.getInstance().getLocalItem("type_gem",typeid, out item);
		if(item !=null){
			if(item.read()){
                type = item.getByColumnName("gemtype", 0);
			}
			item.close();
		}else{
			type = -1;
		}

		return type;
	}
	
    private void ShowDynamicObject(GM_DynamicObject dynamic)
    {
        // Converts the dynamic message into a Type_Object and shows it through the overload below.
        Type_Object to = DynamicObject_Model.GetObj(dynamic);
        ShowDynamicObject(to);
    }

    /// <summary>
    /// Fills fewer fields than SetPanelContent: no color prefix, no level suffix, and no jewel or
    /// get-way handling.
    /// </summary>
    private void ShowDynamicObject(Type_Object to)
    {
        
        if(to == null)
        {
            return;
        }
        curItem = to;

        SetInfo(to.m_name, "first", "Label name");
        SetInfo(to.m_usedlevel.ToString(), "Panel show/list/Resource", "Label level");
        SetInfo(to.m_sellgold.ToString(), "Panel show/list", "Label sale");
        string gettype = Localization.Localize(to.m_gettype.ToString().Insert(0, "item get type "));
        SetInfo(gettype, "Panel show/list", "Resource/Label buy");
        string txt = to.m_describe;
        SetInfo(txt, "Panel show", "Label details");
        
    }

    /// <summary>
    /// Immediate-use goods are always direct use (0). Otherwise the first use-guide row supplies
    /// the id, type and level; no row gives 0, and no item gives -1. guideType and guideLevel keep
    /// earlier values when only guideId is set.
    /// </summary>
    private void SetUseGuideId(uint typeId)
    {
        if(useGuide == null)
        {
            useGuide = new GuidePath();
        }
        if (IsImmediateUseGood(typeId))
        {
            useGuide.guideId = 0;
            return;
        }
        string str = "select * from type_objectuseguid where objectid = {0}";
        str = string.Format(str, typeId);
        localItem item = null;
        LocalConifg.getInstance().getLocalItem(str, out item);
        if (item != null)
        {
            if (item.read())
            {
                useGuide.guideId = item.getByColumnName("guideid", 0);
                useGuide.guideType = item.getByColumnName("guidetype", 0);
                useGuide.guideLevel = item.getByColumnName("guidelevel", 0);
            }
            else
            {
                useGuide.guideId = 0;
            }
            item.close();
        }
        else
        {
            useGuide.guideId = -1;
        }
    }

    public static bool IsImmediateUseGood(uint typeId)
    {
        // The range is inclusive: 1309350000 is immediate use, and 1309400000 is not.
        if (typeId >= 1309300000 && typeId <= 1309399999)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 更新弹出框详情
    /// </summary>
    /// <param name="changeobj"></param>
    private void BagItemChange(GMObject changeobj)
    {
        // Reacts only to changes of the bag object being shown. A count of 0 closes the dialog;
        // any other change redraws the panel from curItemObj.Count.
        if (changeobj != null && curItemObj != null && curItem != null && changeobj.m_GMID == curItemObj.GMID)
        {
            if (changeobj.m_Count == 0)
            {
                close();
                return;
            }
            SetPanelContent(curItem, curItemObj.Count);
        }
    }
}
