/*
 * Shows a detail dialog for a fashion item: its icon, name, level, time limit, equip place,
 * profession, grade properties and suit bonuses, along with laid-out action buttons. ShowProperty
 * picks one of three paths: by type id alone, by an owned bag object, or by another player's item.
 * Each path starts a LoadIconAndReadDB coroutine that loads the icon from a pak file and then
 * calls a ReadDB overload, which stores the ids before ReadAndFilterInfo fills labels from the
 * local game.db and ShowSuit builds the suit lines. Start opens the database, registers this
 * object with the bag and equip-extras models, and localizes the fixed captions. For another
 * player's item, the time limit arrives later through GetEquipExtras.
 */
using FallenTitan;
using ZalveFen;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShowClothProperty : UtilityDialog
{
    /// <summary>
    /// Bag model fetched in Start; equip, unequip and seal-open requests are sent through it with
    /// notifyfunction.
    /// </summary>
    private BaseModel localmodel;

    /// <summary>
    /// Grid index into the BT_Dress bag that compare reads; Start sets it to 0.
    /// </summary>
    private int m_place;

    /// <summary>
    /// Bag object currently shown. It is set on the owned-item path and by ReadDB(BagObject), and
    /// ShowSuit and SuitNumber read its suit id when the item is the player's own.
    /// </summary>
    private BagObject m_bagobject;

    /// <summary>
    /// Model that sends the request built in SendForEquipDetails; the reply is handled by
    /// GetEquipExtras.
    /// </summary>
    private EquipExtras_Model eqmodel;

    /// <summary>
    /// Cached details panel. Several methods find it again by path when it is still null before
    /// positioning it.
    /// </summary>
    private Transform panelDetail;

    /// <summary>
    /// Panel under Camera/Anchor in which SetInfo resolves label paths. ReadAndFilterInfo points it
    /// at the panel being filled and then restores this default.
    /// </summary>
    private string m_infoPanel = "Panel out_details";

    /// <summary>
    /// Only y and z are used; MoveFunctionBtn computes x for each button.
    /// </summary>
    private Vector3 firstBtnPos = new Vector3(-357, -224, -1);

    /// <summary>
    /// Keyframe takes time, value, in-tangent and out-tangent. The first key leaves at slope 3 and
    /// the second arrives flat, so each 0.5-second fade changes quickly at first and eases into its
    /// end value.
    /// </summary>
    private static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe[2]
    {
        new Keyframe(0f, 0f, 0f, 3f),
        new Keyframe(1f, 1f, 0f, 0f)
    });

    /// <summary>
    /// Exposes the bag object from the last owned-item load; it stays null until one is loaded.
    /// </summary>
    public BagObject Bo
    {
        get { return m_bagobject; }
    }

    /// <summary>
    /// Set as onFinished on every fade-out tween in PanelOutIn, so a faded panel ends inactive; a
    /// later fade-in only runs on an inactive panel.
    /// </summary>
    private static void OnPanelOutFinished(UITweener t)
    {
        t.gameObject.SetActive(false);
    }

    // Use this for initialization
    void Start()
    {
        m_place = 0;
        // Must be found before InitStableLabel, which dereferences it without a null check.
        panelDetail = transform.Find("Camera/Anchor/Panel out_details");

        InitStableLabel();

        ModelManager.GetModelManager();
        localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
        if (localmodel == null)
        {
            return;
        }
        // Without the bag model, Start returns here: nothing is registered and game.db is not
        // opened.
        localmodel.RegisterViewObject("decompose_result", gameObject);

        // Cast directly, so this model type must be registered as EquipExtras_Model.
        eqmodel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
        if (eqmodel == null)
        {
            Helper.LogError("EquipExtras_Model IS Null ");
            return;
        }
        // Registered under the same name as the private GetEquipExtras handler that receives the
        // reply to SendForEquipDetails.
        eqmodel.RegisterViewObject("GetEquipExtras", gameObject);
        // Reached only when both models were found.
        LoadDataFromDB();
    }

    /// <summary>
    /// Only forwards its arguments to the base implementation.
    /// </summary>
    public void InitParameter(long gmid, int roleid, bool if_stop, bool Inbag)
    {
        base.InitParameter(gmid, roleid, if_stop, Inbag);
    }

    /// <summary>
    /// Writes localized fixed captions. If the "Panel show" node is missing nothing is written, and
    /// each caption whose label is absent is skipped.
    /// </summary>
    private void InitStableLabel()
    {
        Transform panel = panelDetail.transform.Find("Panel show");
        if (panel != null)
        {
            Transform label_basic = panel.transform.Find("basic/Label basic");
            if (label_basic != null)
            {
                UILabel label = label_basic.GetComponent<UILabel>();
                label.text = Localization.Localize("clothdetail stable 1");
            }

            Transform label_limited = panel.transform.Find("limitedtime/Label fix_limited");
            if (label_limited != null)
            {
                UILabel label = label_limited.GetComponent<UILabel>();
                label.text = Localization.Localize("clothdetail stable 2");
            }

            Transform label_level = panel.transform.Find("list/Label fixed_level");
            if (label_level != null)
            {
                UILabel label = label_level.GetComponent<UILabel>();
                label.text = Localization.Localize("outfitdetail stable 5");
            }

            Transform label_professional = panel.transform.Find("list/Label fixed_professional");
            if (label_professional != null)
            {
                UILabel label = label_professional.GetComponent<UILabel>();
                label.text = Localization.Localize("clothdetail stable 3");
            }

            Transform label_position = panel.transform.Find("list/Label fixed_position");
            if (label_position != null)
            {
                UILabel label = label_position.GetComponent<UILabel>();
                label.text = Localization.Localize("clothdetail stable 4");
            }
        }
    }

    /// <summary>
    /// Plays the open-window sound through a coroutine on this object, then closes the dialog
    /// through the ShowClothPropertyDialog singleton.
    /// </summary>
    public void close()
    {
        string path = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(path));
        ShowClothPropertyDialog.getInstance().close();
    }

    /// <summary>
    /// Returns whether game.db opened and logs when it did not.
    /// </summary>
    private bool LoadDataFromDB()
    {
        bool state = LocalConifg.getInstance().open("game.db");

        if (!state)
        {
            Helper.LogError("open database failed");
        }

        return state;
    }

    /// <summary>
    /// When the display type is typeIdCount, the item is shown by type id and count and never
    /// treated as the player's own. Otherwise, ownership is decided by comparing m_roleid with the
    /// local player's role id.
    /// </summary>
    public override void ShowProperty()
    {
        base.ShowProperty();
        if (dot == DisplayObjectType.typeIdCount)
        {
            ShowProperty(m_typeid, goodsNum, false);
        }
        else
        {
            if (m_roleid == FTPlayerLocal.roleInfo.m_RoleID)
            {
                ShowProperty(m_gmid, true);
            }
            else
            {
                ShowProperty(m_gmid, false);
            }
        }
    }

    /// <summary>
    /// 显示让别人看见的装备属性
    /// </summary>
    /// <param name="gmid"></param>
    /// <param name="mine"></param>
    protected override void ShowProperty(long gmid, bool mine)
    {
        // Zero or negative ids show nothing.
        if (gmid <= 0)
        {
            return;
        }
        if (mine)
        {
            // The owned item is taken from the player's bags, so its time limit can be read
            // locally rather than requested.
            m_bagobject = PlayerBagManager.getInstance().GetObjectByGmid(gmid);
            StartCoroutine(LoadIconAndReadDB(m_bagobject, "Panel out_details", true));
        }
        else
        {
            //显示装备list部分
            StartCoroutine(LoadIconAndReadDB(m_typeid, gmid, "Panel out_details", false));
        }
    }

    /// <summary>
    /// 发送装备消息
    /// </summary>
    /// <param name="gmid"></param>
    public void SendForEquipDetails(int roleid, long gmid)
    {
        // Places the loading indicator at a quarter of the screen width and half its height, using
        // integer division. For example, 1280×720 gives (320, 360).
        Vector2 pos = new Vector2(Screen.width / 4, Screen.height / 2);
        object[] param;
        // Request payload order: role id, item gmid, then the type id cast to int.
        param = new object[] { roleid, gmid, (int)m_typeid };
        // The key "send" matches Wait.stopWait("send") in GetEquipExtras, which ends the indicator
        // when the reply arrives.
        Wait.showLoad("send", null, false, pos, false, null, -1);
        eqmodel.notifyfunction("RequestEquipExtras", param);
    }

    /// <summary>
    /// 根据从数据库中取得的typeid,显示表示物品类型码的数量typeCount
    /// </summary>
    /// <param name="typeId"></param>
    /// <param name="goodsNum"></param>
    protected override void ShowProperty(uint typeId, int goodsNum, bool mine)
    {
        // Only the type id drives this display; the item is looked up nowhere else on this path.
        StartCoroutine(LoadIconAndReadDB(typeId, "Panel out_details", mine));
    }

    /// <summary>
    /// Type-id variant. It moves the named panel to the dialog position and loads the icon at
    /// "icon/" plus the type table's icon name. ReadDB still runs when the texture component is
    /// missing, so the text is filled either way.
    /// </summary>
    private IEnumerator LoadIconAndReadDB(uint typeId, string panelname, bool mine)
    {
        Transform find_panel = transform.Find("Camera/Anchor/" + panelname);
        find_panel.localPosition = ShowClothPropertyDialog.pos;

        Transform find_show = find_panel.Find("first/GameObject contain/show");

        UITexture show_texture = find_show.GetComponent<UITexture>();
        if (show_texture == null)
        {
            Helper.LogError("Can't get the contain's texture");
        }
        else
        {
            Local_Type_Object type_obj = Local_Type_Object.getInstance();

            string icon_name = "icon" + "/" + type_obj.GetObj(typeId).m_objecticon;

            // The NGUI widget is sized through its scale, so 75 sets the icon's displayed size.
            find_show.transform.localScale = new Vector3(75f, 75f, 1f);

            TextureHolder holder = new TextureHolder();
            // The holder receives the texture, which is assigned only after the nested pak-loading
            // coroutine finishes.
            yield return StartCoroutine(PakFileManager.getInstance().getTextureFromPak(icon_name, holder));
            show_texture.mainTexture = holder.m_Texture;
        }
        ReadDB(typeId, panelname, mine);
    }

    /// <summary>
    /// Owned-object variant. The icon comes from the object's type; this variant moves panelDetail,
    /// not the named panel, to the dialog position, then hands the object to ReadDB.
    /// </summary>
    private IEnumerator LoadIconAndReadDB(BagObject bo, string panelname, bool mine)
    {
        if (panelDetail == null)
        {
            panelDetail = transform.Find("Camera/Anchor/Panel out_details");
        }
        panelDetail.localPosition = ShowClothPropertyDialog.pos;

        Transform find_panel = transform.Find("Camera/Anchor/" + panelname);

        Transform find_show = find_panel.Find("first/GameObject contain/show");

        UITexture show_texture = find_show.GetComponent<UITexture>();
        if (show_texture == null)
        {
            Helper.LogError("Can't get the contain's texture");
        }
        else
        {
            Local_Type_Object type_obj = Local_Type_Object.getInstance();

            string icon_name = "icon" + "/" + type_obj.GetObj(bo.ObjetType).m_objecticon;

            find_show.transform.localScale = new Vector3(75f, 75f, 1f);

            TextureHolder holder = new TextureHolder();
            yield return StartCoroutine(PakFileManager.getInstance().getTextureFromPak(icon_name, holder));
            show_texture.mainTexture = holder.m_Texture;
        }

        ReadDB(bo, panelname);
    }

    /// <summary>
    /// Other-player variant. It carries the gmid into ReadDB so that SendForEquipDetails requests
    /// the right item.
    /// </summary>
    private IEnumerator LoadIconAndReadDB(uint typeid, long gmid, string panelname, bool mine)
    {
        if (panelDetail == null)
        {
            panelDetail = transform.Find("Camera/Anchor/Panel out_details");
        }
        panelDetail.localPosition = ShowClothPropertyDialog.pos;

        Transform find_panel = transform.Find("Camera/Anchor/" + panelname);

        Transform find_show = find_panel.Find("first/GameObject contain/show");

        UITexture show_texture = find_show.GetComponent<UITexture>();

        if (show_texture == null)
        {
            Helper.LogError("Can't get the contain's texture");
        }
        else
        {
            Local_Type_Object type_obj = Local_Type_Object.getInstance();

            string icon_name = "icon" + "/" + type_obj.GetObj(typeid).m_objecticon;

            find_show.transform.localScale = new Vector3(75f, 75f, 1f);

            TextureHolder holder = new TextureHolder();
            yield return StartCoroutine(PakFileManager.getInstance().getTextureFromPak(icon_name, holder));
            show_texture.mainTexture = holder.m_Texture;
        }

        ReadDB(typeid, gmid, panelname, mine);
    }

    /// <summary>
    /// Resolves "Camera/Anchor/" + m_infoPanel + "/" + labelname and returns silently if any step
    /// is missing. For example, "first/Label name" with the default panel becomes
    /// "Camera/Anchor/Panel out_details/first/Label name".
    /// </summary>
    public void SetInfo(string txt, string labelname)
    {
        Transform find = transform.Find("Camera/Anchor/" + m_infoPanel + "/" + labelname);
        if (find == null)
        {
            return;
        }

        GameObject obj = find.gameObject;
        if (obj == null)
        {
            return;
        }
        UILabel label = obj.GetComponent<UILabel>();
        if (label == null)
        {
            return;
        }
        label.text = txt;
    }

    /// <summary>
    /// Returns whole seconds from the Unix epoch, converted to local time, up to the given time;
    /// the fraction is truncated by the int cast.
    /// </summary>
    private int ConvertDateTimeInt(System.DateTime time)
    {
        System.DateTime epoch = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        return (int)(time - epoch).TotalSeconds;
    }

    /// <summary>
    /// Starts decomposition of the current gmid in the given window; it logs and stops if the
    /// window has no Decompose_goods component.
    /// </summary>
    private void nowShowDecomposeWindow(GTWindow wind)
    {
        GameObject obj = wind.gameObject;
        Decompose_goods _decompose = obj.GetComponent<Decompose_goods>();
        if (_decompose == null)
        {
            Helper.LogError("Can't find ShowObjectPropery");
            return;
        }
        if (_decompose != null)
        {
            _decompose.StartDecompose(m_gmid);
        }
    }

    /// <summary>
    ///发送时装装备 
    /// </summary>
    private void fashionEquip()
    {
        // Looks the item up in the wardrobe bag (BT_Clothes). It sends the equip message with its
        // grid only when FTFunctionClass allows that type, then closes the dialog.
        Bag _clothes = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothes);
        BagObject BO = _clothes.getObjectByGMID(m_gmid);
        if (!FTFunctionClass.WhetherCanEquip(BO.ObjetType))
        {
            return;
        }
        localmodel.notifyfunction("sendEquipMsg", BO.GetGrid());
        close();
    }


    /// <summary>
    /// 发送脱装消息
    /// </summary>
    private void fashionUnEquip()
    {
        //发送脱装消息，先找到这个物品所在的格子
        Bag _clothed = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothed);
        Bag _clothes = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothes);
        // Counts occupied grids from the start until the first empty one. With GridCount 5 and
        // grids filled, filled, empty, i ends at 2 and the unequip proceeds; with all 5 filled, i
        // reaches 5 and the bag-full prompt is shown.
        int i = 0;
        for (int icount = 0; icount < _clothes.GridCount; ++icount)
        {
            BagObject bo = _clothes.getGridByIndex(icount);
            if (bo == null)
            {
                break;
            }
            i++;
        }
        if (i == _clothes.GridCount)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("bag nonull 1"));
            return;
        }
        // The unequip message uses the item's grid in the worn bag (BT_Clothed), not in the
        // wardrobe.
        int grid = _clothed.getGridByGMID(m_gmid);
        localmodel.notifyfunction("sendUnequipMsg", grid);
        close();
    }

    private void RequestEnhace()
    {
    }




    /// <summary>
    /// 与当前已装备的时装进行比较
    /// </summary>
    private void compare()
    {
        // Only the BT_Dress lookup is used; the object at m_place there is compared.
        Bag _bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothed);
        _bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress);
        BagObject bo = _bag.getGridByIndex(m_place);
        if (bo == null)
        {
            return;
        }
        // Fades the compare panel in before it is filled; nothing happens if that panel is already
        // active.
        PanelOutIn("Panel compared", true);
        // The direct ReadDB call fills the text at once, and the coroutine calls ReadDB again once
        // its icon load completes.
        StartCoroutine(LoadIconAndReadDB(bo, "Panel compared", true));
        ReadDB(bo, "Panel compared");
    }

    private void CloseCompare()
    {
        // Fades the compare panel out; the tween's finish callback deactivates it.
        PanelOutIn("Panel compared", false);
    }

    //进行解除封印
    public void OpenRelieveSeal()
    {
        // Closes this dialog first, then flags the seal window as open on the bag model and opens
        // the smithy window as a sub-window of the current scene.
        close();
        localmodel.notifyfunction("SetIfSealOpen", true);
        GTScene gt = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(gt, "ui/scene_role_info/relieve_seal_ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowSmithy));
    }

    //显示别人的装备信息
    private void GetEquipExtras(PBMessage.GM_ExDressableData data)
    {
        // A null reply is ignored, and the loading indicator stays up.
        if (data == null)
        {
            return;
        }
        else
        {
            Wait.stopWait("send");
            // An indate of 0 means the item has no time limit.
            if (data.baseinfo.indate == 0)
            {
                SetInfo(Localization.Localize("nolimit").ToString(), "Panel show/limitedtime/Label limited");
            }
            else
            {
                // The parsing below reads ToString() as month/day/year followed by a space and the
                // time. Month is the text before the first '/', day is between the two slashes,
                // and year is the four characters after the last '/'. These parts are reassembled
                // year first.
                System.DateTime ToReadTime = MathOperation.GetUnixTimestamp(data.baseinfo.indate.ToString());
                Helper.Log(ToReadTime);
                string _temp_group = ToReadTime.ToString();
                int end = _temp_group.ToString().LastIndexOf("/");
                string _year_temp = _temp_group.ToString().Substring(end + 1, 4);
                int mid = _temp_group.ToString().IndexOf("/");
                string _month_temp = _temp_group.ToString().Substring(0, mid);
                string _day_temp = _temp_group.ToString().Substring(mid + 1, end - mid - 1);
                int middle = ToReadTime.ToString().LastIndexOf(":");
                // The text after the year up to the last ':' is kept, which drops the seconds, and
                // " AM" or " PM" is appended by the hour.
                string _final_temp = _year_temp.ToString() + "/" + _month_temp.ToString() + "/" + _day_temp.ToString() + " " + _temp_group.ToString().Substring(end + 5, middle - end - 5) + (ToReadTime.Hour < 12 ? " AM" : " PM");
                SetInfo(_final_temp.ToString(), "Panel show/limitedtime/Label limited");
            }
        }
    }

    /// <summary>
    /// Only two transitions act. An active panel with isIn false fades out, and an inactive panel
    /// with isIn true is activated and fades in; the other two combinations do nothing.
    /// </summary>
    private void PanelOutIn(string panelName, bool isIn)
    {
        GameObject panelObj = transform.Find("Camera/Anchor" + "/" + panelName).gameObject;
        if (panelObj.activeSelf)
        {
            if (!isIn)
            {
                // Passing true includes inactive child panels, so every nested UIPanel gets its
                // own tween.
                UIPanel[] allPanels = panelObj.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel p in allPanels)
                {
                    TweenAlpha t = p.gameObject.GetComponent<TweenAlpha>();
                    if (t != null)
                    {
                        // Any earlier tween is removed, so the new one starts cleanly from its own
                        // from value.
                        Destroy(t);
                    }

                    t = p.gameObject.AddComponent<TweenAlpha>();
                    t.from = 1f;
                    t.to = 0f;
                    t.duration = 0.5f;
                    t.animationCurve = mTweenCurve;
                    t.onFinished = OnPanelOutFinished;
                    // Alpha is set to the start value immediately, so the panel already shows that
                    // value before the tween's first update.
                    p.alpha = t.from;
                }
            }
        }
        else
        {
            if (isIn)
            {
                UIPanel[] allPanels = panelObj.GetComponentsInChildren<UIPanel>(true);

                foreach (UIPanel p in allPanels)
                {
                    // Each panel must be active for its fade-in tween to run.
                    p.gameObject.SetActive(true);

                    TweenAlpha t = p.gameObject.GetComponent<TweenAlpha>();

                    if (t != null)
                    {
                        Destroy(t);
                    }
                    t = p.gameObject.AddComponent<TweenAlpha>();
                    t.from = 0f;
                    t.to = 1f;
                    t.duration = 0.5f;
                    t.animationCurve = mTweenCurve;
                    p.alpha = t.from;
                }


            }
        }
    }

    #region --------从本地database中获得物品信息
    //从物品表中读取信息然后显示
    private void ReadDB(uint typeId, string panelname, bool mine)
    {
        // A type id of 0 is rejected with a log and nothing is filled.
        if (typeId == 0)
        {
            Helper.LogError("something wrong happen to your request");
            return;
        }
        // Stored before ReadAndFilterInfo, which reads m_typeid for every lookup.
        m_typeid = typeId;
        ReadAndFilterInfo(panelname, mine);

        MoveFunctionBtn();
    }

    private void ReadDB(uint typeId, long gmid, string panelname, bool mine)
    {
        if (typeId == 0)
        {
            Helper.LogError("something wrong happen to your request");
            return;
        }
        m_typeid = typeId;
        // The gmid is stored as well, because SendForEquipDetails sends m_gmid for another
        // player's item.
        m_gmid = gmid;
        ReadAndFilterInfo(panelname, mine);

        MoveFunctionBtn();
    }

    private void ReadDB(BagObject bo, string panelname)
    {
        if (bo == null)
        {
            Helper.LogError("something wrong happen to your request");
            return;
        }
        // All three come from the bag object, and ReadAndFilterInfo always treats it as the
        // player's own item.
        m_typeid = bo.ObjetType;
        m_gmid = bo.GMID;
        m_bagobject = bo;
        ReadAndFilterInfo(panelname, true);

        MoveFunctionBtn();
    }
    #endregion


    //打开强化
    private void OpenReience()
    {
        // Opens the forge window through the forge model, then closes the bag and outfit windows
        // through their singletons.
        ForgeModel _model = (ForgeModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Forge);
        _model.OpenForgeWindow();
        UiEvent_Bag _eventBag = UiEvent_Bag.getintance();
        _eventBag.close();
        Ui_Outfit_Cloth _cloth = Ui_Outfit_Cloth.getinstance();
        _cloth.CloseWindow();
    }

    //读取本地数据库并且进行筛选
    private void ReadAndFilterInfo(string panelname, bool mine)
    {
        // Used only on the own-item path, where its IndateTime gives the time limit.
        BagObject bo = PlayerBagManager.getInstance().GetObjectByGmid(m_gmid);

        Transform find_panel = transform.Find("Camera/Anchor" + "/" + panelname);
        Transform find_name = find_panel.transform.Find("first");
        if (find_name == null)
        {
            Helper.LogError("Can't find the first gameobject");
            return;
        }

        Local_Type_Object local_type = Local_Type_Object.getInstance();
        Type_Object _type_obj = local_type.GetObj(m_typeid);
        if (_type_obj == null)
        {
            Helper.LogError("cloth_details error");
            return;
        }

        m_infoPanel = panelname;
        if (_type_obj != null)
        {
            // The type's color prefix is written directly before the name.
            SetInfo(_type_obj.s_color + _type_obj.m_name.ToString(), "first/Label name");
            SetInfo(_type_obj.m_usedlevel.ToString() + Localization.Localize("outfitdetail above").ToString(), "Panel show/list/Label level");
            if (mine)
            {
                if (bo.IndateTime == 0)
                {
                    SetInfo(Localization.Localize("nolimit").ToString(), "Panel show/limitedtime/Label limited");
                }
                else
                {
                    // Uses the same month/day/year parsing as GetEquipExtras, here on the locally
                    // stored IndateTime.
                    System.DateTime ToReadTime = MathOperation.GetUnixTimestamp(bo.IndateTime.ToString());
                    Helper.Log(ToReadTime);
                    string _temp_group = ToReadTime.ToString();
                    int end = _temp_group.ToString().LastIndexOf("/");
                    string _year_temp = _temp_group.ToString().Substring(end + 1, 4);
                    int mid = _temp_group.ToString().IndexOf("/");
                    string _month_temp = _temp_group.ToString().Substring(0, mid);
                    string _day_temp = _temp_group.ToString().Substring(mid + 1, end - mid - 1);
                    int middle = ToReadTime.ToString().LastIndexOf(":");
                    string _final_temp = _year_temp.ToString() + "/" + _month_temp.ToString() + "/" + _day_temp.ToString() + " " + _temp_group.ToString().Substring(end + 5, middle - end - 5) + (ToReadTime.Hour < 12 ? " AM" : " PM");
                    SetInfo(_final_temp.ToString(), "Panel show/limitedtime/Label limited");
                }
            }
            else
            {
                // For another player's item, the time-limit label is filled later by
                // GetEquipExtras.
                SendForEquipDetails(m_roleid, m_gmid);
            }

        }

        localItem temp;
        // The type_fashion row supplies numeric equipplace and profession values that become
        // localization keys, such as "cloth place 3".
        LocalConifg.getInstance().getLocalItem("type_fashion", m_typeid, out temp);
        if (temp != null && temp.read())
        {
            SetInfo(Localization.Localize("cloth place " + temp.getByColumnName("equipplace", 0)), "Panel show/list/Label position");
            SetInfo(Localization.Localize("professional " + temp.getByColumnName("profession", 0)), "Panel show/list/Label professional");
        }
        temp.close();

        // Selects every property row that shares both the equip place and the fashion grade of
        // this type's type_fashion row.
        string databasecommand = "select * from type_fashionproperty where type_fashionproperty.equipplace=(select type_fashion.equipplace from type_fashion where type_fashion.id=" + m_typeid + ") and type_fashionproperty.fashiongrade= (select type_fashion.fashiongrade from type_fashion where type_fashion.id=" + m_typeid + ");";

        localItem localit = null;
        bool find = LocalConifg.getInstance().getLocalItem(databasecommand, out localit);

        string _basic = string.Empty;

        if (find && localit != null)
        {
            while (localit.read())
            {
                // propertytype 0 is a combat attribute; any other value means propertyid is a buff
                // id shown by name.
                int _getpropertytype = localit.getByColumnName("propertytype", 0);

                if (_getpropertytype == 0)//属性
                {

                    // Attribute rows with a zero value are skipped.
                    if (localit.getByColumnName("propertyvalue", 0) != 0)
                    {
                        int _getpropertyid = localit.getByColumnName("propertyid", 0);
                        int _getvaluetype = localit.getByColumnName("valuetype", 0);
                        int _getpropertyvalue = localit.getByColumnName("propertyvalue", 0);
                        string _temp = _getpropertyvalue.ToString();
                        // For valuetype 2, id 13 is dropped. Ids 12, 14, 15 and 16 move to a key
                        // 100 higher and show the value divided by 100 as a percent: id 14 with
                        // value 250 shows "enFightAttribute 114" and "+2.5%". Other values show
                        // unchanged.
                        if (_getvaluetype == 2 && _getpropertyid == 13)
                        {
                            continue;
                        }
                        else if (_getvaluetype == 2 && (_getpropertyid >= 12 && _getpropertyid <= 16))
                        {
                            _getpropertyid = _getpropertyid + 100;
                            _temp = (_getpropertyvalue / 100f).ToString() + "%";
                        }

                        if (_basic == string.Empty)
                        {
                            _basic = Localization.Localize("enFightAttribute " + _getpropertyid) + "  +" + _temp + "\n";
                        }
                        else
                        {
                            _basic = _basic + Localization.Localize("enFightAttribute " + _getpropertyid) + "  +" + _temp + "\n";
                        }
                    }

                }

                else//技能显示
                {
                    int _getpropertyid = localit.getByColumnName("propertyid", 0);
                    localItem localit_child = null;
                    // Buff rows are looked up by buffid in type_buff_client to get their display
                    // name.
                    LocalConifg.getInstance().getLocalItem("type_buff_client", (uint)_getpropertyid, "buffid", out localit_child);
                    if (localit_child != null && localit_child.read())
                    {

                        string _str = localit_child.getByColumnName("name", string.Empty);
                        // The first skill name gets a trailing newline; later ones are appended as
                        // they are.
                        if (_basic == string.Empty)
                        {
                            _basic = _str + "\n";
                        }
                        else
                        {
                            _basic += _str;
                        }

                    }
                    localit_child.close();
                }
            }
        }
        localit.close();
        // All attribute and skill lines go into one label.
        SetInfo(_basic, "Panel show/basic/left");
        m_infoPanel = "Panel out_details";

        // Suit info is always written into the out_details panel, whichever panel was filled
        // above.
        ShowSuit(mine);
    }

    /// <summary>
    /// Resets the three piece markers, counts matching worn pieces for an owned item, writes the
    /// suit name and count, then rebuilds one cloned label per suit tier (2 and 3 pieces). Each
    /// tier is green-tagged when the worn count reaches it and grey-tagged otherwise.
    /// </summary>
    private void ShowSuit(bool mine)
    {
        int pos = 0;
        int uid = 0;
        Transform suit = base.gameObject.transform.Find("Camera/Anchor/Panel out_details/Panel show/suit");
        if (suit != null)
        {
            // All three piece markers are reset to the unlit sprite before any are lit.
            for (int i = 0; i < 3; i++)
            {
                Transform find = suit.transform.Find("lighten " + i);
                if (find != null)
                {
                    UISprite spr = find.GetComponent<UISprite>();
                    spr.spriteName = "label_11_1";
                }
            }

            if (mine)
            {
                // For another player's item, uid and pos stay 0, so the suit queries use suit id 0
                // and the count shows 0.
                uid = m_bagobject.GetSuitProperty;
                Bag _wear = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothed);
                if (_wear == null)
                {
                    return;
                }
                for (int i = 0; i < _wear.GridCount; ++i)
                {
                    BagObject _wear_bag = _wear.getGridByIndex(i);
                    // Each worn item with the same suit id adds to pos. LightenSuitPosi lights the
                    // marker named after that item's worn-bag grid index, if such a marker exists.
                    if (_wear_bag != null && _wear_bag.GetSuitProperty == m_bagobject.GetSuitProperty)
                    {
                        pos++;

                        LightenSuitPosi(suit, i);
                    }
                }
            }

            localItem localsuit = null;
            string commanditem = "select * from type_fashionsuit where fashionsuitid = " + uid.ToString();
            bool findsuit = LocalConifg.getInstance().getLocalItem(commanditem, out localsuit);
            if (findsuit && localsuit != null)
            {
                while (localsuit.read())
                {
                    string suitname = localsuit.getByColumnName("name", string.Empty);
                    Transform find = suit.transform.Find("Label suitname");
                    if (find != null)
                    {

                        UILabel label = find.GetComponent<UILabel>();
                        // The name and the count are wrapped in NGUI color tags. The denominator
                        // is fixed at 3, as in "(2/3)".
                        label.text = "[FFA71C]" + suitname + "[1EEC1D]" + "  (" + pos.ToString() + "/" + "3" + ")";
                    }

                }
            }


            //先取得Label suitproperty
            Transform find_property = suit.transform.Find("Label suitproperty");
            if (find_property == null)
            {
                Helper.LogError("Error ! Can't find find_property !");
                return;
            }

            find_property.gameObject.SetActive(true);

            // Removes labels cloned in an earlier display. The template is kept by its name, and
            // clones are named "suit N", so they are destroyed.
            XShowForDestroy[] destroyArray = suit.GetComponentsInChildren<XShowForDestroy>();
            if (destroyArray != null)
            {
                foreach (XShowForDestroy xsd in destroyArray)
                {
                    if (xsd.gameObject.name == "Label suitproperty")
                        continue;
                    else
                    {
                        DestroyImmediate(xsd.gameObject);
                    }
                }
            }

            // Starting position; each tier's label is placed below the previous one.
            Vector3 property_posi = find_property.transform.localPosition;

            commanditem = "select * from type_fashionsuitappend where fashionsuitid = " + uid + " and suitnumber = 2";
            localItem local_append;
            findsuit = LocalConifg.getInstance().getLocalItem(commanditem, out local_append);

            bool have_property = false;

            Transform reference = find_property;

            string color = string.Empty;
            // Covers only the 2-piece and 3-piece tiers.
            for (int suitcharacter = 2; suitcharacter < 4; ++suitcharacter)
            {
                // Each tier's header is "(N" plus the localized suit word and ")".
                string show = "(" + suitcharacter.ToString() + Localization.Localize("outfitdetail suit 1")+ ")";
                commanditem = "select * from type_fashionsuitappend where fashionsuitid = " + uid + " and suitnumber = " + suitcharacter;
                findsuit = LocalConifg.getInstance().getLocalItem(commanditem, out local_append);
                float TempHeight = 0.0f;
                int _indexShow = 0;
                if (findsuit && local_append != null)
                {
                    while (local_append.read())
                    {
                        have_property = true;
                        int propertyID = local_append.getByColumnName("propertyid", 0);
                        int propertyType = local_append.getByColumnName("propertytype", 0);

                        string append = string.Empty;
                        _indexShow += 1;
                        // Type 0 adds an attribute name and value; any other type adds a buff name
                        // from type_buff_client.
                        if (propertyType == 0)
                        {
                            append = Localization.Localize("enFightAttribute " + propertyID.ToString()) + "+ " + local_append.getByColumnName("currentpropertyvalue", 0);
                        }
                        else
                        {
                            localItem local_suit;
                            LocalConifg.getInstance().getLocalItem("type_buff_client", (uint)propertyID, "buffid", out local_suit);
                            if (local_suit != null)
                            {
                                while (local_suit.read())
                                {
                                    _indexShow += 1;
                                    string _str = local_suit.getByColumnName("name", string.Empty);
                                    // The first newline in a buff name is removed unless it is the
                                    // very first character.
                                    if (_str.Contains("\n"))
                                    {
                                        int index = _str.IndexOf("\n");
                                        if (index != 0)
                                        {
                                            append = _str.Substring(0, index) + _str.Substring(index + 1);
                                        }
                                    }
                                    else
                                    {
                                        append = local_suit.getByColumnName("name", string.Empty);
                                    }
                                }
                            }
                        }


                        // A tier is active when its piece count is at most pos. With pos 2, the
                        // 2-piece line is active and the 3-piece line inactive.
                        if (suitcharacter < pos || suitcharacter == pos)
                        {
                            color = "[1EEC1D]";
                        }
                        else
                        {
                            color = "[959595]";
                        }
                        // The first row follows the header directly. Later rows start a new line
                        // indented seven spaces, and the color tag is prepended again to the whole
                        // text.
                        if (_indexShow == 1)
                        {
                            show = color + show + append;
                        }
                        else
                        {
                            show = color + show + "\n" + "       " + append;
                        }
                    }
                }
                if (have_property)
                {
                    // The next y is the previous y minus the rendered height of the previous line
                    // (the template for the first tier), so labels stack downward.
                    float mark = FTFunctionClass.ComputeLabelSize(reference.gameObject).y;
                    TempHeight = property_posi.y - mark;
                    property_posi = new Vector3(property_posi.x, TempHeight, property_posi.z);
                    reference = ShowSuitPropertyOneByOne(property_posi, find_property, suitcharacter, show);
                    have_property = false;
                }
                local_append.close();
                // The template is hidden after each tier, leaving only the clones visible.
                find_property.gameObject.SetActive(false);
            }
        }
	}

    /// <summary>
    /// Clones the template under the same parent, names it "suit N", places it at the given
    /// position and sets its text. It returns the clone so the next tier can measure it.
    /// </summary>
    private Transform ShowSuitPropertyOneByOne(Vector3 positon, Transform sample, int i, string show)
    {
        Transform parent = sample.transform.parent;
        GameObject tmp = (GameObject)GameObject.Instantiate(sample.gameObject);
        tmp.name = "suit " + i;
        CloneLabel(tmp.gameObject, positon, parent);

        UILabel _label = tmp.GetComponent<UILabel>();
        _label.text = show;

        return tmp.transform;
    }


    private void CloneLabel(GameObject obj, Vector3 pos, Transform parent)
    {
        obj.transform.parent = parent;
        obj.SetActive(true);
        obj.transform.localPosition = pos;
        // Scale 20 sets the cloned NGUI label's displayed text size.
        obj.transform.localScale = new Vector3(20f, 20f, 1f);
    }

    private void LightenSuitPosi(Transform parent_obj, int posi)
    {
        Transform find = parent_obj.transform.Find("lighten " + posi);
        if (find != null)
        {
            UISprite spr = find.GetComponent<UISprite>();
            spr.spriteName = "icon_1";
        }
    }

    /// <summary>
    /// Returns how many worn items share the current object's suit id. It returns 0 for another
    /// player's item, a suit id of -1, or a missing worn bag.
    /// </summary>
    private int SuitNumber(bool mine)
    {
        int pos = 0;

        if (mine)
        {
            if (m_bagobject.GetSuitProperty == -1)
            {
                return pos;
            }
            Bag _wear = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothed);
            if (_wear == null)
            {
                return pos;
            }
            for (int i = 0; i < _wear.GridCount; ++i)
            {
                BagObject _wear_bag = _wear.getGridByIndex(i);
                if (_wear_bag != null && _wear_bag.GetSuitProperty == m_bagobject.GetSuitProperty)
                {
                    pos++;
                }
            }
            return pos;
        }
        else
        {
            return pos;

        }

    }

    private void SaleCloth()
    {
    }

    //for color
    private void AddColor(Transform find_color, int color)
    {
        // Always rescales the frame to 73; only colors 1 to 5 pick a "kuang_N" sprite and resize
        // it pixel-perfect, and other values keep the current sprite.
        UISprite find_color_spr = find_color.gameObject.GetComponent<UISprite>();
        find_color.transform.localScale = new Vector3(73f, 73f, 1f);

        if (color > 0 && color < 6)
        {
            find_color_spr.spriteName = "kuang" + "_" + color;
            find_color_spr.MakePixelPerfect();
        }
    }

    //显示可用的按钮
    private void MoveFunctionBtn()
    {
        // With no active buttons, nothing is moved; panelDetail is still cached.
        if (ActiveBtnNum <= 0)
        {
            if (panelDetail == null)
            {
                panelDetail = transform.Find("Camera/Anchor/Panel out_details");
            }

            return;
        }

        if (FindAllFunctionBtn())
        {
            // Positions each button found by FindAllFunctionBtn.
            foreach (DetailPropBtn dpb in detailPropBtnArray)
            {
                MoveFunctionBtn(dpb);
            }
        }
    }

    public void MoveFunctionBtn(DetailPropBtn dpb)
    {
        // Null or hidden buttons keep their position.
        if (dpb == null || !dpb.showState)
        {
            return;
        }
        
        float firstPosX = 0.0f;
        // With one button, index 1 goes to -252 and any other index to 0.
        if (this.ActiveBtnNum == 1)
        {
            if (dpb.index == 1)
            {
                firstPosX = -252f;
            }
        }
        else if (this.ActiveBtnNum == 2)
        {
            // Two buttons: index 1 at -370 and index 2 at -130. Three or more: index 1 at -400, 2
            // at -252, 3 at -104, and 4 at 44.
            firstPosX = -370 + (dpb.index - 1) * 240;
        }
        else
        {
            firstPosX = -400 + (dpb.index - 1) * 148;
        }

        dpb.transform.localPosition = new Vector3(firstPosX, firstBtnPos.y, firstBtnPos.z);
    }
}
