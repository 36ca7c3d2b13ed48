/*
 * Runs the pet window. It lays out one list item per pet stone entry. Its detail panel shows
 * attributes, advance stars, skills read from the local game.db and a 3D model drawn by an
 * off-screen camera into a render texture. Compose, advance and train requests are passed to the
 * pet BaseModel. Initdata registers this GameObject with that model under names that match methods
 * here, such as ShowAllPetList, UpdatePetLevelUp and FinishGuide. Start must build the list before
 * the tutorial guide runs, because the guide finds list items by name. ChoosePetID, GuidePetID and
 * m_level carry state between the detail panel, the button handlers and the guide steps, and
 * OnDestroy undoes what Start created.
 */
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;


public class UI_event_pet : MonoBehaviour
{
    /// <summary>
    /// Obtained with RenderTexture.GetTemporary in CreateRenderTextrue and handed back with
    /// ReleaseTemporary in OnDestroy, which is the release call that matches GetTemporary.
    /// </summary>
    private RenderTexture m_rendertexture = null;   //3dmodel摄像机贴图
    private PetInfo m_currentpet = null;            //当前的Pet实例
    /// <summary>
    /// Fetched once in Initdata; each request method checks it for null before calling
    /// notifyfunction, so a missing model silently drops requests.
    /// </summary>
    private BaseModel m_petmodel = null;            //合成进阶模块
    private GameObject m_3Dmodel = null;            //合成进阶模块的3d展示模型
    /// <summary>
    /// Transform of the off-screen "RoleCamera" object; the light and the loaded pet model are
    /// parented under it, so destroying it in OnDestroy removes all three.
    /// </summary>
    private Transform Petparent = null;             //3D模型的父类Camera
    private Transform m_TipsDialog;                 //Tips窗口
    /// <summary>
    /// Lazily found template for the grade-up effect; cached after the first successful lookup in
    /// PlayPetGradeUpEffect.
    /// </summary>
    private Transform Effect_clone = null;
    private string m_PetInfopanel_path = "Camera/Anchor/PetInfoPanel";   //点击Pet列表中具体宠物后显示的界面控制面板
    private string m_PetStoneNotEnough = "Camera/Anchor/PetStoneNotEnough"; //当前碎片不足弹出的界面

    private Transform tran_guide;
    private Transform tran_guide1;
    /// <summary>
    /// UsePetExpBottle tries these in the order small, middle, big; small_bottle is also the item
    /// id passed to the dialog when none is owned.
    /// </summary>
    private uint small_bottle = 1306520001;     //宠物经验瓶小
    private uint middle_bottle = 1306530013;    //宠物经验瓶中
    private uint big_bottle = 1306540001;       //宠物经验瓶大
    /// <summary>
    /// Pet type id (composepetid) of the pet whose detail panel was last opened; the compose,
    /// advance, train, bottle and stone-shortage handlers all act on it.
    /// </summary>
    private int ChoosePetID = 0;                //标记当前点击的玩家宠物
    private string m_pet_clone_path = "Camera/Anchor/PetPanel/PetList/petclone";//宠物Item Clone的路径
    /// <summary>
    /// Time of the last accepted compose or advance click; both buttons share it for a one-second
    /// throttle.
    /// </summary>
    private float OnclickTime = 0;              //缓冲点击时间
    /// <summary>
    /// Written by the two guide-position lookups; ShowPetInfoDialog compares the opened pet with it
    /// to choose the next guide step. It keeps its old value when a lookup finds nothing.
    /// </summary>
    private int GuidePetID = 0;        //指引id
    private Transform GuideParent = null;
    /// <summary>
    /// Replaced by ReadPetModelScale in ShowPetInfoDialog before the model load starts; SetPetScale
    /// applies it once the model arrives.
    /// </summary>
    private float petmodelscale = 1.5f; //宠物展示模型的宠物缩放大小
    /// <summary>
    /// Level shown in the detail panel; UpdatePetLevelUp uses it as the old level for its
    /// before/after animation and then stores the new level.
    /// </summary>
    private int m_level = 1;

    void Start()
    {
		// The guide methods pass GuideParent to GuideManage, so it is looked up before anything
		// else. InitChinese runs before ShowAllPetList so that clones copy the template's
		// localized label.
		GuideParent=transform.Find("Camera/Anchor/GuideParent");
        ShowLockInfo();
        InitChinese();
        NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_PET);
        Initdata();
        // The camera and Petparent must exist before any model load, because GetPetModelCallBack
        // attaches nothing while Petparent is null.
        CreateRenderTextrue();
        ShowAllPetList();
        UpdatePetFightInfo();
        
        // Runs last because its position lookups find list items named "PetList/<id>", which
        // ShowAllPetList has just created.
        GuideStep1();
    }

    void SetPetPanelDragState(bool canDrag)
    {
        // The panel's scale works as a per-axis drag factor: Vector3.up allows vertical scrolling
        // only, and zero freezes the list so a guide arrow stays over its item.
        Transform PetPanel = transform.Find("Camera/Anchor/PetPanel");
        if (PetPanel != null)
        {
            UIDraggablePanel temp = PetPanel.GetComponent<UIDraggablePanel>();
            if (temp != null)
            {
                if (canDrag)
                {
                    temp.scale = Vector3.up;
                }
                else
                {
                    temp.scale = Vector3.zero;
                }
            }
        }
    }

    Vector3 GetAdvanceGuidePosition()
    {
        // Walks the stones in list order and picks the first pet that is owned and that
        // CouldComposeOrAdvancePet allows. It returns that item's local position, or zero when the
        // list or the template is missing or nothing matches.
        Vector3 Gposition = Vector3.zero;
        List<PetComposeStone> allpetstone = PetInfoManager.GetInstance().GetAllPetStoneID();
        if (allpetstone == null)//根本没有宠物
        {
            return Gposition;
        }
        Transform tran_clone = transform.Find(m_pet_clone_path);
        if (tran_clone == null)
        {
            Helper.LogError("UI_event_pet.cs/ShowAllPetList()/ tran_clone is null");
            return Gposition;
        }
        for (int i = 0; i < allpetstone.Count; i++)//查找第一个能合成宠物的位置作为指引位置传出
        {
            PetComposeStone temp = allpetstone[i];
            if (temp != null)
            {
                PetInfo checkinfo = PetInfoManager.GetInstance().GetPetInfoBypetID(temp.composepetid);
                if (checkinfo != null)
                {
                    bool state = PetInfoManager.GetInstance().CouldComposeOrAdvancePet(temp);
                    if (state)
                    {
                        // GuidePetID takes the owned pet's typeid here, while list items are named
                        // by composepetid; the Find below uses GuidePetID.
                        GuidePetID = checkinfo.typeid;
                        Transform checkobj = transform.Find("Camera/Anchor/PetPanel/PetList/" + GuidePetID);
                        if (checkobj != null)
                        {
                            Gposition = checkobj.localPosition;
                        }
                        break;
                    }
                }
            }
        }
        return Gposition;
    }

	Vector3 GetComposeGuidePosition()
    {
        // Stops at the first non-null stone whose pet is either unowned and composable, or already
        // owned. Unowned stones that can't be composed are skipped. Example: [A unowned, not
        // composable; B owned] skips A and picks B.
        Vector3 Gposition = Vector3.zero;
        List<PetComposeStone> allpetstone = PetInfoManager.GetInstance().GetAllPetStoneID();
        if (allpetstone == null)//根本没有宠物
        {
            return Gposition;
        }
        Transform tran_clone = transform.Find(m_pet_clone_path);
        if (tran_clone == null)
        {
            Helper.LogError("UI_event_pet.cs/ShowAllPetList()/ tran_clone is null");
            return Gposition;
        }
        for (int i = 0; i < allpetstone.Count; i++)//查找第一个能合成宠物的位置作为指引位置传出
        {
            PetComposeStone temp = allpetstone[i];
            if (temp != null)
            {
                PetInfo checkinfo = PetInfoManager.GetInstance().GetPetInfoBypetID(temp.composepetid);
                if (checkinfo == null)
                {//如果没有这个宠物
                    bool state = PetInfoManager.GetInstance().CouldComposeOrAdvancePet(temp);
                    if (state)
                    {
                        GuidePetID = temp.composepetid;
                        Transform checkobj = transform.Find("Camera/Anchor/PetPanel/PetList/" + GuidePetID);
                        if (checkobj != null)
                        {
                            Gposition = checkobj.localPosition;
                        }
                        break;
                    }
                }
                else//如果已经有这个宠物了
                {
                    // An owned pet ends the search at once, whatever its compose state; GuideStep1
                    // then sees an owned GuidePetID and shows the move hint instead of the compose
                    // arrow.
                    GuidePetID = temp.composepetid;
                    Transform checkobj = transform.Find("Camera/Anchor/PetPanel/PetList/" + GuidePetID);
                    if (checkobj != null)
                    {
                        Gposition = checkobj.localPosition;
                    }
                    break;
                }
            }
        }
        return Gposition;
    }
    //查找合成
    void GuideStep1()
    {
        // Picks the guide for the list view. When the pet system is unlocked and the NG_Pet flag
        // is set, the compose guide runs. Otherwise the level-up guide runs if its flag is set.
        // When neither applies, dragging is re-enabled and the hint and level-up guide are closed.
        // Btn_PetInfoDialogClose also calls it to re-aim the guide after the detail panel closes.
        UnLockSystem unLockSystem = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_PET);
        bool is_open = unLockSystem.is_open;
        bool is_Guide = Guide_Model.guide_num[(int)NewGuidelines.NG_Pet];
        if (is_open && is_Guide)
        {
            SetPetPanelDragState(false);
            // The fixed offset is added to the item's PetList-local position to get the point
            // passed with GuideParent; a zero result from the lookup still receives the offset.
            Vector3 Gposition = GetComposeGuidePosition() + new Vector3(-555, 199, 0);
            PetInfo info = PetInfoManager.GetInstance().GetPetInfoBypetID(GuidePetID);
            if (info != null)
            {
                // The chosen guide pet is already owned, so the compose arrow is closed and the
                // TaskGuideMove hint is shown at a fixed position instead.
                GuideManage.GetInterface().CloseGuide(NewGuidelines.NG_Pet);
                Transform TaskGuideMove = Helper.SetVisible(transform, "Camera/Anchor/GuideParent/TaskGuideMove", true);
                if (TaskGuideMove != null)
                {
                    TaskGuideMove.localPosition = new Vector3(-660, 195, 0);
                    TweenPosition temptp = TaskGuideMove.GetComponent<TweenPosition>();
                    // Reset before Play restarts the tween from its start each time this branch
                    // runs, rather than continuing from where it stopped.
                    temptp.Reset();
                    temptp.Play(true);
                }
            }
            else
            {
                GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_Pet, GuideParent, Gposition);
            }
        }
        else
        {
            // Reached when the compose guide doesn't apply; the list is frozen here only after the
            // level-up guide is shown.
            bool level_check = Guide_Model.guide_num[(int)NewGuidelines.NG_Pet_LevelUp];
            if (is_open && level_check)
            {
                Vector3 Gposition = GetAdvanceGuidePosition() + new Vector3(-555, 199, 0);
                GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_Pet_LevelUp, GuideParent, Gposition);
                SetPetPanelDragState(false);
            }
            else
            {
                // Neither guide applies, so list dragging comes back and any leftover hint or
                // level-up guide is cleared.
                SetPetPanelDragState(true);
                Helper.SetVisible(transform, "Camera/Anchor/GuideParent/TaskGuideMove", false);
                GuideManage.GetInterface().CloseGuide(NewGuidelines.NG_Pet_LevelUp);
            }
        }
    }

    void GuideStep2()
    {
        // Called when the opened pet is the guide pet and is not owned: moves the NG_Pet guide to
        // a fixed spot in the detail panel, or falls back to GuideToClose once that guide is off.
        UnLockSystem unLockSystem = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_PET);
        bool is_open = unLockSystem.is_open;
        bool is_Guide = Guide_Model.guide_num[(int)NewGuidelines.NG_Pet];
        if (is_open && is_Guide)
        {
            GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_Pet, GuideParent, new Vector3(-495, -260, -30));
        }
        else
        {
            GuideToClose();
        }
        Helper.SetVisible(transform, "Camera/Anchor/GuideParent/TaskGuideMove", false);
    }

    void GuideStep3()
    {
        // Same as GuideStep2, but for the level-up guide; ShowPetInfoDialog calls it when the
        // guide pet is owned and its advance is below 3.
        UnLockSystem unLockSystem = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_PET);
        bool is_open = unLockSystem.is_open;
        bool level_check = Guide_Model.guide_num[(int)NewGuidelines.NG_Pet_LevelUp];
        if (is_open && level_check)
        {
            GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_Pet_LevelUp, GuideParent, new Vector3(-495, -260, -30));
        }
        else
        {
            GuideToClose();
        }
        Helper.SetVisible(transform, "Camera/Anchor/GuideParent/TaskGuideMove", false);
    }

    void GuideToClose()
    {
        // When either guide flag is still set, the NG_Pet guide is shown at a fixed position with
        // an extra true argument. The NG_Pet id is used even when only the level-up flag is set.
        bool is_Guide = Guide_Model.guide_num[(int)NewGuidelines.NG_Pet];
        bool level_check = Guide_Model.guide_num[(int)NewGuidelines.NG_Pet_LevelUp];
        if (is_Guide || level_check)
        {
            GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_Pet, GuideParent, new Vector3(195, 286, -30), true);
        }
        Helper.SetVisible(transform, "Camera/Anchor/GuideParent/TaskGuideMove", false);
    }


    void ShowLockInfo()
    {
        // At level 40 or above the second fight slot shows its unlocked sprite; below that nothing
        // is changed, so the prefab's own lock state stays.
        int level = FTPlayerLocal.roleInfo.m_Level;
        if (level >= 40)
        {
            Helper.SetVisible(transform, "Camera/Anchor/PetFightPanel/BG_B/unlock", true);
            Helper.SetVisible(transform, "Camera/Anchor/PetFightPanel/BG_B/lock", false);
        }
    }
    void InitChinese()
    {
        Helper.ChangeLabeText(transform, "Camera/Anchor/Panelbg/bk/title", Localization.Localize("pet_title"));
        Helper.ChangeLabeText(transform, "Camera/Anchor/Panelbg/Btn_fight/Label", Localization.Localize("pet_words 2"));
        Helper.ChangeLabeText(transform, "Camera/Anchor/Panelbg/Btn_rest/Label", Localization.Localize("pet_words 0"));
        Helper.ChangeLabeText(transform, "Camera/Anchor/Panelbg/Btn_changename/Label", Localization.Localize("pet_words 1"));
        // This sets the label on the petclone template itself, so every list item cloned later in
        // ShowAllPetList inherits the text.
        Helper.ChangeLabeText(transform, "Camera/Anchor/PetPanel/PetList/petclone/isequip/Label", Localization.Localize("pet_words 3"));
        Helper.ChangeLabeText(transform, "Camera/Anchor/PetChangenameDialog/backgound/Title", Localization.Localize("pet_words 4"));
        Helper.ChangeLabeText(transform, "Camera/Anchor/PetChangenameDialog/Btn_normal/Label", Localization.Localize("pet_words 5"));
        Helper.ChangeLabeText(transform, "Camera/Anchor/PetChangenameDialog/Btn_sure/Label", Localization.Localize("pet_words 6"));
    }
    void Initdata()
    {
        // The registered names match methods of this class, and the model receives them together
        // with this GameObject. OnDestroy unregisters the GameObject.
        m_petmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_pet_info);
        if (m_petmodel != null)//添加监听
        {
            m_petmodel.RegisterViewObject("UpdatePetFightInfo", gameObject);
            m_petmodel.RegisterViewObject("ShowAllPetList", gameObject);
            m_petmodel.RegisterViewObject("ShowPetInfoDialog", gameObject);
            m_petmodel.RegisterViewObject("UpdateSomeOnePetInfo", gameObject);
            m_petmodel.RegisterViewObject("OpenPetStoneNotEnoughDialog", gameObject);
            m_petmodel.RegisterViewObject("UpdatePetExpUp", gameObject);
            m_petmodel.RegisterViewObject("UpdatePetLevelUp", gameObject);

            m_petmodel.RegisterViewObject("FinishGuide", gameObject);
            m_petmodel.RegisterViewObject("FinishGuide2", gameObject);
        }
        Transform model = transform.Find("Camera/Anchor/PetInfoPanel/PetCompose/pet_texture");
        if (model != null)//处理对3D模型的拖动操作
        {
            // Dragging on the texture that shows the render camera turns the 3D model; see
            // OnDragPetModel.
            UIEventListener.Get(model.gameObject).onDrag += OnDragPetModel;
        }

    }
    void FinishGuide()
    {
        // Registered callback that ends the compose guide: the list can scroll again and the hint
        // is hidden. FinishGuide2 does the same for the level-up guide.
        SetPetPanelDragState(true);
        Helper.SetVisible(transform, "Camera/Anchor/GuideParent/TaskGuideMove", false);
        GuideManage.GetInterface().CloseGuide(NewGuidelines.NG_Pet);
    }

    void FinishGuide2()
    {
        SetPetPanelDragState(true);
        Helper.SetVisible(transform, "Camera/Anchor/GuideParent/TaskGuideMove", false);
        GuideManage.GetInterface().CloseGuide(NewGuidelines.NG_Pet_LevelUp);
    }

    void PetChooseOnclicked(GameObject petitem)
    {
        // The PetInfoSave read here was attached by SetPetShowInfo. Without it petid stays 0 and
        // GetPetInfoBypetID(0) decides whether a request is sent.
        int petid = 0;
        PetInfoSave save = petitem.GetComponent<PetInfoSave>();
        if (save != null && save.PetStoneInfo != null)
        {
            petid = save.PetStoneInfo.composepetid;
        }
        PetInfo checkinfo = PetInfoManager.GetInstance().GetPetInfoBypetID(petid);
        if (checkinfo != null)
        {
            if (m_petmodel != null)
            {
                // Only owned pets have a gmid, so the server info request is sent for them alone;
                // the panel is filled from local data right away in either case.
                m_petmodel.notifyfunction("SendPetInfoRequest", checkinfo.gmid);
            }
        }
        ShowPetInfoDialog(petid);
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    void IsShowPanel(string path, bool show)
    {
        // SetActive is called only when the state differs; a missing path is ignored.
        Transform tran = transform.Find(path);
        if (tran != null)
        {
            if (show && !tran.gameObject.activeSelf)
                tran.gameObject.SetActive(true);
            else if (!show && tran.gameObject.activeSelf)
                tran.gameObject.SetActive(false);
        }
    }

    void BtnExitOnclicked()
    {
        // Closes the window through the window manager rather than destroying it here; OnDestroy
        // does the cleanup when the object is destroyed.
        if (gameObject != null)
        {
            ZalveFen.GTWindowManager.closeWindow(gameObject);
        }
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
    }
    /// <summary>
    /// 查找有文字显示的Tran
    /// </summary>
    bool FindTranlabelPutinText(string path, string content)
    {
        // Returns true only when the node exists and has a UILabel whose text was set.
        Transform tran = transform.Find(path);
        if (tran != null)
        {
            UILabel label = tran.GetComponent<UILabel>();
            if (label != null)
            {
                label.text = content;
                return true;
            }
        }
        return false;
    }

    bool FindTranlabelPutinText(Transform parent, string path, string content)
    {
        // Same as the other overload, but searches under the given parent; a null parent returns
        // false.
        if (parent == null)
        {
            return false;
        }
        Transform tran = parent.Find(path);
        if (tran != null)
        {
            UILabel label = tran.GetComponent<UILabel>();
            if (label != null)
            {
                label.text = content;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 更新单独一个宠物的信息
    /// </summary>
    void UpdateSomeOnePetInfo(int petid)
    {
		// Refreshes one list item that already exists, looked up by its pet id name; a pet without
		// an item is not created here, only ShowAllPetList creates items.
		PetComposeStone stoneinfo = PetInfoManager.GetInstance().GetPetStoneInfoByPetid(petid);
        if (stoneinfo == null)
        {
            return;
        }
        Transform tran_clone = transform.Find("Camera/Anchor/PetPanel/PetList/" + petid);
        if (tran_clone != null)
        {
            SetPetShowInfo(tran_clone.gameObject, stoneinfo);
        }
    }

    /// <summary>
    /// 显示所有在List宠物的条目
    /// </summary>
    void ShowAllPetList()
    {
        // Lays out one item per stone entry. Items are found by the name "PetList/<composepetid>"
        // and reused, so calling this again after a model update refreshes them without
        // duplicating.
        List<PetComposeStone> allpetstone = PetInfoManager.GetInstance().GetAllPetStoneID();
        if (allpetstone == null)//根本没有宠物
        {
            return;
        }
        Transform tran_clone = transform.Find(m_pet_clone_path);
        if (tran_clone == null)
        {
            Helper.LogError("UI_event_pet.cs/ShowAllPetList()/ tran_clone is null");
            return;
        }
        float PosX = 0;
        float PosY = 120;
        for (int i = 0; i < allpetstone.Count; i++)
        {
            PetComposeStone temp = allpetstone[i];
            if (temp == null)
            {
                continue;
            }
            // Cloned items get the composepetid as their name, which is the key that
            // UpdateSomeOnePetInfo and the guide lookups use.
            Transform checkobj = transform.Find("Camera/Anchor/PetPanel/PetList/" + temp.composepetid);
            GameObject temppet = null;
            if (checkobj == null)
            {
                temppet = Instantiate(tran_clone.gameObject) as GameObject;
                temppet.transform.parent = tran_clone.parent;
                temppet.transform.localScale = Vector3.one;
                temppet.name = temp.composepetid.ToString();
            }
            else
            {
                temppet = checkobj.gameObject;
            }
            // The column comes from the index: i=0 goes to (0,0), i=1 to (310,0), i=2 to (0,-120)
            // and i=3 to (310,-120), because PosY starts at 120 and drops by 120 on each even
            // index.
            if (i % 2 == 0)//左右列排列
            {
                PosY -= 120;
                PosX = 0;
            }
            else
            {
                PosX = 310;
            }
            temppet.transform.localPosition = new Vector3(PosX, PosY, 0);
            temppet.SetActive(true);
            SetPetShowInfo(temppet, temp);
        }
    }

    /// <summary>
    /// 宠物item显示的内容
    /// </summary>
    void SetPetShowInfo(GameObject petobj, PetComposeStone stoneinfo)
    {
        if (petobj == null)
        {
            return;
        }
        // The owned count is read from the chip bag using the stone's own typeid, not the pet id.
        uint stonenum = PlayerBagManager.getInstance().GetCountByIdAndBagType((uint)stoneinfo.typeid, BagType.enPackageChip);
        int composeneednum = 0;
        bool state = false;
        bool Isequip = false;
        string tips = string.Empty;

        string texname = "Unlit/Transparent Colored";
        int advance = 0;
        bool IsShowCheck = false;
        // An owned pet shows advance stars. An unowned pet shows its compose progress and the
        // NotGet marker instead.
        PetInfo info = PetInfoManager.GetInstance().GetPetInfoBypetID(stoneinfo.composepetid);
        if (info != null)
        {
            IsShowCheck = true;
            advance = info.advance;
            Helper.SetVisible(petobj.transform, "stars", true);
            Helper.SetVisible(petobj.transform, "composetips", false);
            Helper.SetVisible(petobj.transform, "describe", false);
            // For an owned pet the requirement is the stone count for the next advance (advance +
            // 1), looked up by info.typeid.
            composeneednum = PetInfoManager.GetInstance().ReadPetComposeStoneNum(info.typeid, info.advance + 1);
            if (info.isfight != 0)
            {
                Isequip = true;
            }

            // A negative advance is clamped to 0, so at least the first star lights and the frame
            // and name use index 0.
            if (advance < 0)
            {
                advance = 0;
            }
            string checkpath = "stars/";
            // Stars with index up to advance use icon_14 and the rest icon_15; advance 1 lights
            // stars 0 and 1 and dims 2 and 3.
            for (int i = 0; i < 4; i++)
            {
                if (i <= advance)
                {
                    Helper.ChangeSprite(petobj.transform, checkpath + i, "icon_14");
                }
                else
                {
                    Helper.ChangeSprite(petobj.transform, checkpath + i, "icon_15");
                }
            }
        }
        else
        {
            IsShowCheck = false;
            // For an unowned pet the requirement is the compose cost at advance 0, looked up by
            // composepetid.
            composeneednum = PetInfoManager.GetInstance().ReadPetComposeStoneNum(stoneinfo.composepetid, 0);
            advance = 0;
            Helper.ChangeLabeText(petobj.transform, "name", stoneinfo.name);
            Helper.SetVisible(petobj.transform, "stars", false);

            if (stonenum >= composeneednum)
            {
                tips = Localization.Localize("pet_label 14");
                Helper.ChangeLabeText(petobj.transform, "composetips", tips);
                Helper.SetVisible(petobj.transform, "composetips", true);
                Helper.SetVisible(petobj.transform, "describe", false);
                Helper.SetVisible(petobj.transform, "NotGet", false);
            }
            else
            {
                // NGUI colour tags show the owned count in red and the slash and requirement in
                // yellow: 3 owned of 10 gives "…[FF0000]3[FFFF00]/10".
                tips = Localization.Localize("pet_label 11") + "[FF0000]" + stonenum.ToString() + "[FFFF00]/" + composeneednum.ToString();
                Helper.ChangeLabeText(petobj.transform, "describe", tips);
                Helper.SetVisible(petobj.transform, "composetips", false);
                Helper.SetVisible(petobj.transform, "describe", true);
                Helper.SetVisible(petobj.transform, "NotGet", true);
            }

        }
        // The red-dot style "state" marker and the equipped marker are set for owned and unowned
        // pets alike; Isequip stays false for unowned pets.
        state = PetInfoManager.GetInstance().CouldComposeOrAdvancePet(stoneinfo);
        Helper.SetVisible(petobj.transform, "state", state);
        Helper.SetVisible(petobj.transform, "isequip", Isequip);

        // The visible name is the localized "pet_color <advance>" prefix followed by the name from
        // type_pet; this replaces the name set in the unowned branch.
        Helper.ChangeLabeText(petobj.transform, "name", Localization.Localize("pet_color " + advance) + ReadPetnameByID(stoneinfo.composepetid));
        string path = string.Empty;
        Type_Object temp = Local_Type_Object.getInstance().GetObj((uint)stoneinfo.composepetid);
        if (temp != null)
        {
            path = temp.m_objecticon;
        }
        Transform ima = Helper.ChangeTexture(petobj.transform, "icon/peticon", path);
        if (ima != null)
        {
            ima.localScale = new Vector3(75, 75, 1);
            UITexture uiTexture = ima.GetComponent<UITexture>();
            if (uiTexture != null)
                uiTexture.shader = Shader.Find(texname);
        }

        int petstonetype = stoneinfo.composepettype;
        string typestring = PetInfoManager.GetInstance().GetPetPropertyTypeIconName(petstonetype);
        Helper.ChangeSprite(petobj.transform, "type", typestring);
        // The frame sprite name follows the advance, e.g. advance 2 uses "PetYellow_2".
        Helper.ChangeSprite(petobj.transform, "icon/dikuang", "PetYellow_" + advance);
        FTFunctionClass.ChangeSpriteColor(petobj.transform, "icon/dikuang", false);
        Helper.SetVisible(petobj.transform, "Checkmark", IsShowCheck);

        // The stone and pet data are stored on both the item and its icon, so the click handler
        // and the drag code on the icon can read them; SavePetInfo is null for unowned pets.
        PetInfoSave save = petobj.GetComponent<PetInfoSave>();
        if (save == null)
        {
            save = petobj.AddComponent<PetInfoSave>();
        }
        save.PetStoneInfo = stoneinfo;
        save.SavePetInfo = info;

        Transform icon = petobj.transform.Find("icon");
        if (icon != null)
        {
            PetInfoSave icon_save = icon.GetComponent<PetInfoSave>();
            if (icon_save == null)
            {
                icon_save = icon.gameObject.AddComponent<PetInfoSave>();
            }
            icon_save.PetStoneInfo = stoneinfo;
            icon_save.SavePetInfo = info;

            // Drag is switched on only for owned pets' icons; an icon that was configured earlier
            // keeps its DragItemPlugs after the pet state changes.
            if (IsShowCheck)
            {
                DragItemPlugs tempplugs = icon.GetComponent<DragItemPlugs>();
                if (tempplugs == null)
                {
                    tempplugs = icon.gameObject.AddComponent<DragItemPlugs>();
                }
                tempplugs.drag_x = true;
                tempplugs.drag_y = true;
            }
        }
    }

    void UpdatePetFightInfo()
    {
        // Sends each pet that is fighting to its slot (isfight 1 to group_A, 2 to group_B), then
        // clears any slot with no pet. Returns without clearing when the dictionary is null.
        System.Collections.Generic.Dictionary<int, PetInfo> allpetinfo = PetInfoManager.GetInstance().GetAllPetInfo();
        if (allpetinfo == null)
        {
            return;
        }
        bool clearstate1 = true;
        bool clearstate2 = true;
        System.Collections.Generic.Dictionary<int, PetInfo>.Enumerator it = allpetinfo.GetEnumerator();
        // The enumerator is advanced exactly Count times, so each entry is visited once.
        for (int i = 0; i != allpetinfo.Count; i++)
        {
            it.MoveNext();
            KeyValuePair<int, PetInfo> temp = it.Current;
            if (temp.Value.isfight == 1)
            {
                clearstate1 = false;
                SetFightPetInfo(temp.Value);
            }
            else if (temp.Value.isfight == 2)
            {
                clearstate2 = false;
                SetFightPetInfo(temp.Value);
            }
        }

        // A flag is still true only if no pet claimed that slot in the loop, so only empty slots
        // are cleared.
        ClearPetFightState(clearstate1, clearstate2);
    }

    /// <summary>
    /// 清理没有上阵的宠物位置，由于宠物id可能会发生变化，这时候其所在位置会找不到image指向的id,所以在见解时会抛出没有找到的错误，需要另外处理
    /// </summary>
    void ClearPetFightState(bool update1, bool update2)
    {
        // A missing group_A node returns at once, so group_B is then not handled either; group_B's
        // own missing node only ends its part.
        if (update1)
        {
            string checkpath = "Camera/Anchor/PetFightPanel/group_A";
            Transform tran = transform.Find(checkpath);
            if (tran == null)
            {
                return;
            }
            PetReceiveDragItem texthand = tran.GetComponent<PetReceiveDragItem>();
            if (texthand != null)
            {
                texthand.ClearData();

            }

            string checkpath1 = "Camera/Anchor/PetFightPanel/BG_A/light";
            Helper.SetVisible(transform, checkpath1, false);
        }
        if (update2)
        {
            string checkpath = "Camera/Anchor/PetFightPanel/group_B";
            Transform tran = transform.Find(checkpath);
            if (tran == null)
            {
                return;
            }
            PetReceiveDragItem texthand = tran.GetComponent<PetReceiveDragItem>();
            if (texthand != null)
            {
                texthand.ClearData();
            }
            string checkpath1 = "Camera/Anchor/PetFightPanel/BG_B/light";
            Helper.SetVisible(transform, checkpath1, false);
        }
    }

    void SetFightPetInfo(PetInfo info)
    {
        if (info == null)
        {
            return;
        }
        // Only isfight 1 or 2 picks a slot; any other value leaves IsUpdate false and nothing
        // changes.
        bool IsUpdate = false;
        string checkpath = string.Empty;
        string checkpath1 = string.Empty;
        if (info.isfight == 1)
        {
            checkpath =  "Camera/Anchor/PetFightPanel/group_A";
            checkpath1 = "Camera/Anchor/PetFightPanel/BG_A/light";
            IsUpdate = true;
        }
        else if (info.isfight == 2)
        {
            checkpath = "Camera/Anchor/PetFightPanel/group_B";
            checkpath1 = "Camera/Anchor/PetFightPanel/BG_B/light";
            IsUpdate = true;
        }
        if (IsUpdate)
        {
            Transform tran = transform.Find(checkpath);
            if (tran == null)
            {
                return;
            }
            PetReceiveDragItem texthand = tran.GetComponent<PetReceiveDragItem>();
            if (texthand != null)
            {
                // The pet data is set before UpdatePetIcon is called, so the icon is drawn from
                // this pet.
                texthand.SetPetInfo(info);
                texthand.UpdatePetIcon();
            }
            Helper.SetVisible(transform, checkpath1, true);
            Transform color_sprite = transform.Find(checkpath1+"/color");
            if (color_sprite != null)
            {
                Color petcolor;
                // The slot light is tinted by advance: 0 gives RGB (0,255,255), 1 (255,0,255), 2
                // (255,0,55), 3 (255,180,0), and any other value falls back to the advance-0
                // colour.
                switch (info.advance)
                {
                    case 0: petcolor = new Color(0 / 255f, 255 / 255f, 255 / 255f); break; //白
                    case 1: petcolor = new Color(255 / 255f, 0 / 255f, 255 / 255f); break; //绿
                    case 2: petcolor = new Color(255 / 255f, 0 / 255f, 55 / 255f); break; //蓝
                    case 3: petcolor = new Color(255 / 255f, 180 / 255f, 0 / 255f); break; //紫
                    default: petcolor = new Color(0 / 255f, 255 / 255f, 255 / 255f); break;
                }
                UISprite _sprite = color_sprite.GetComponent<UISprite>();
                if (_sprite != null)
                {
                    _sprite.color = petcolor;
                }
            }
        }
    }



    void ShowPetSkill(int petid, int riselevel)
    {
        // A riselevel of -1, passed for unowned pets, greys out every slot that these three
        // methods fill.
        ShowPetMainSkill(petid, riselevel); //显示主动技能
        ShowPetMainSkill2(petid, riselevel); //显示觉醒技能
        ShowPetPassiveSkill(petid, riselevel);  //被动技能
    }

    void ShowPetMainSkill(int petid, int riselevel)
    {
        // Reads every main active skill row for the pet. The tooltip on slot 0 starts with
        // "pet_label 32" and adds one line per row; slot 0 shows the name and icon of the last row
        // read.
        LocalConifg instance = LocalConifg.getInstance();
        if (!instance.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return;
        }
        int skillid = 0;
        int mainlevel = 0;
        int iconid = 0;
        localItem item;
        string sql = "select * from type_pet_skill where petid = {0} and mainskill = 1 and skilltype = 0;";
        sql = string.Format(sql, petid);
        instance.getLocalItem(sql, out item);

        string totaldis = Localization.Localize("pet_label 32");
        string skillname = string.Empty;
        if (item != null)
        {
            while (item.read())
            {
                skillid = item.getByColumnName("skillid", 0);
                mainlevel = item.getByColumnName("riselevel", 0);
                iconid = item.getByColumnName("iconid", 0);
                PetSkillInfo tempinfo = PetInfoManager.GetInstance().ReadPetSkill(skillid);
                skillname = tempinfo.skillname;
                string needadvancetip = Localization.Localize("PetSkillActive " + mainlevel);
                // The row whose riselevel matches the pet's exactly is green, the others grey;
                // with rows at 0 and 2 and a pet at 2, the first line is grey and the second
                // green.
                if (mainlevel == riselevel)
                {
                    totaldis = totaldis + "\n" + "[00FF00]" + needadvancetip + tempinfo.describe;
                }
                else
                {
                    totaldis = totaldis + "\n" + "[999999]" + needadvancetip + tempinfo.describe;
                }
            }
            item.close();
        }
        string path = "Camera/Anchor/PetInfoPanel/PetAttribute/petskill/skills/0";
        Transform skill = transform.Find(path);
        if (skill != null)
        {
            string texname = "ZalveFen/__GTIcon_Gray";
            // Slot 0 unlocks once the pet is owned (riselevel 0 or more); otherwise its background
            // is greyed, the unlock tip for level 0 is shown and the gray icon shader is used.
            if (riselevel >= 0)
            {
                FTFunctionClass.ChangeSpriteColor(skill, "bg", false);
                Helper.ChangeLabeText(skill, "unlocktips", string.Empty);
                texname = "Unlit/Transparent Colored";
            }
            else
            {
                FTFunctionClass.ChangeSpriteColor(skill, "bg", true);
                Helper.ChangeLabeText(skill, "unlocktips", Localization.Localize("PetSkillUnlockTip 0"));
            }

            Transform iconset = skill.Find("icon");
            if (iconset != null)
            {
                iconset.localScale = new Vector3(75, 75, 1);
                UITexture uiTexture = iconset.GetComponent<UITexture>();
                if (uiTexture != null)
                {
                    // The icon is built from the last row's iconid as "<iconid>.png"; with no rows
                    // iconid stays 0.
                    uiTexture.mainTexture = Helper.GetTexByPath(iconid + ".png");
                    uiTexture.shader = Shader.Find(texname);
                }
            }
            PressAndLongTime pressl = skill.GetComponent<PressAndLongTime>();
            if (pressl != null)
            {
                pressl.Tipcontent = totaldis;
            }
            Helper.ChangeLabeText(skill, "skillname", skillname);
        }
    }

    void ShowPetMainSkill2(int petid, int riselevel)
    {
        // Each non-main active skill with riselevel above 0 goes into the slot named by its
        // riselevel, e.g. riselevel 2 goes to "skills/2". It counts as unlocked when the pet's
        // riselevel is at least that value.
        LocalConifg instance = LocalConifg.getInstance();
        if (!instance.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return;
        }
        int skillid = 0;
        int mainlevel = 0;
        int iconid = 0;
        localItem item;
        string sql = "select * from type_pet_skill where petid = {0} and riselevel > 0 and mainskill = 0 and skilltype = 0;";
        sql = string.Format(sql, petid);
        instance.getLocalItem(sql, out item);

        string skillname = string.Empty;
        if (item != null)
        {
            while (item.read())
            {
                skillid = item.getByColumnName("skillid", 0);
                mainlevel = item.getByColumnName("riselevel", 0);
                iconid = item.getByColumnName("iconid", 0);
                PetSkillInfo tempinfo = PetInfoManager.GetInstance().ReadPetSkill(skillid);
                skillname = tempinfo.skillname;
                // Inserting the base path in front of the number builds "…/skills/<mainlevel>"; a
                // row whose slot node doesn't exist is skipped.
                string path = mainlevel.ToString().Insert(0, "Camera/Anchor/PetInfoPanel/PetAttribute/petskill/skills/");
                Transform skill = transform.Find(path);
                if (skill != null)
                {
                    string texname = "ZalveFen/__GTIcon_Gray";
                    if (riselevel >= mainlevel)
                    {
                        FTFunctionClass.ChangeSpriteColor(skill, "bg", false);
                        Helper.ChangeLabeText(skill, "unlocktips", string.Empty);
                        texname = "Unlit/Transparent Colored";
                    }
                    else
                    {
                        FTFunctionClass.ChangeSpriteColor(skill, "bg", true);
                        string unlockstate = mainlevel.ToString().Insert(0, "PetSkillUnlockTip ");
                        Helper.ChangeLabeText(skill, "unlocktips", Localization.Localize(unlockstate));
                    }

                    Transform iconset = skill.Find("icon");
                    if (iconset != null)
                    {
                        iconset.localScale = new Vector3(75, 75, 1);
                        UITexture uiTexture = iconset.GetComponent<UITexture>();
                        if (uiTexture != null)
                        {
                            uiTexture.mainTexture = Helper.GetTexByPath(iconid + ".png");
                            uiTexture.shader = Shader.Find(texname);
                        }
                    }
                    PressAndLongTime pressl = skill.GetComponent<PressAndLongTime>();
                    if (pressl != null)
                    {
                        pressl.Tipcontent = tempinfo.describe;
                    }
                    Helper.ChangeLabeText(skill, "skillname", skillname);
                }
            }
            item.close();
        }
    }

    void ShowPetPassiveSkill(int petid, int riselevel)
    {
        // Only the first passive row is read. It is shown in the slot numbered by its riselevel,
        // and only when that value is above 0; the tooltip is prefixed with "pet_label 30".
        LocalConifg instance = LocalConifg.getInstance();
        if (!instance.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return;
        }
        int skillid = 0;
        int passiveriselevel = 0;
        int iconid = 0;
        localItem item = null;
        string sql = "select * from type_pet_skill where petid = {0} and skilltype = 1;";
        sql = string.Format(sql, petid);
        instance.getLocalItem(sql, out item);
        if (item != null)
        {
            if (item.read())
            {
                skillid = item.getByColumnName("skillid", 0);
                passiveriselevel = item.getByColumnName("riselevel", 0);
                iconid = item.getByColumnName("iconid", 0);
                // A passive skill at riselevel 0 is not placed in any slot.
                if (passiveriselevel > 0)
                {
                    PetSkillInfo tempinfo = PetInfoManager.GetInstance().ReadPetSkill(skillid);

                    string path = "Camera/Anchor/PetInfoPanel/PetAttribute/petskill/skills/";
                    Transform skill = transform.Find(path + passiveriselevel);
                    if (skill != null)
                    {
                        string texname = "ZalveFen/__GTIcon_Gray";
                        if (passiveriselevel <= riselevel)
                        {
                            FTFunctionClass.ChangeSpriteColor(skill, "bg", false);
                            Helper.ChangeLabeText(skill, "unlocktips", string.Empty);
                            texname = "Unlit/Transparent Colored";
                        }
                        else
                        {
                            FTFunctionClass.ChangeSpriteColor(skill, "bg", true);
                            Helper.ChangeLabeText(skill, "unlocktips", Localization.Localize("PetSkillUnlockTip " + passiveriselevel));
                        }

                        Transform iconset = skill.Find("icon");
                        if (iconset != null)
                        {
                            iconset.localScale = new Vector3(75, 75, 1);
                            UITexture uiTexture = iconset.GetComponent<UITexture>();
                            if (uiTexture != null)
                            {
                                uiTexture.mainTexture = Helper.GetTexByPath(iconid + ".png");
                                uiTexture.shader = Shader.Find(texname);
                            }
                        }
                        PressAndLongTime pressl = skill.GetComponent<PressAndLongTime>();
                        if (pressl != null)
                        {
                            pressl.Tipcontent = Localization.Localize("pet_label 30") + "\n" + tempinfo.describe;
                        }
                        Helper.ChangeLabeText(skill, "skillname", tempinfo.skillname);
                    }
                }
            }
            item.close();
        }
    }
    /// <summary>
    /// 查看宠物的详细信息
    /// </summary>
    void ShowPetInfoDialog(int petid)
    {
        // Fills and opens the detail panel for a pet type id. An owned pet shows the advance
        // button, its real level and advance, and the stone cost for the next advance. An unowned
        // pet shows the compose button, level 1 and the compose cost. The guide step, attributes
        // and the 3D model load are started here, and the panel is made visible last.
        ChoosePetID = petid;
        // The id is also stored on PetInfoManager, so code outside this window can read which pet
        // is open.
        PetInfoManager.GetInstance().ChoosePetid = petid;
        int level = 1;
        int riselevel = 0;
        string checkname = string.Empty;

        // The owned stone count is found through GetStoneIDByPetID, i.e. the stone item mapped to
        // this pet.
        uint StoneNum = PlayerBagManager.getInstance().GetCountByIdAndBagType((uint)PetInfoManager.GetInstance().GetStoneIDByPetID(petid), BagType.enPackageChip);
        int neednum = 0;
        bool isownpet = false;
        PetInfo info = PetInfoManager.GetInstance().GetPetInfoBypetID(petid);
        if (info != null)
        {
            level = info.level;
            riselevel = info.advance;
            isownpet = true;
            neednum = PetInfoManager.GetInstance().ReadPetComposeStoneNum(petid, info.advance + 1);
            IsShowPanel(m_PetInfopanel_path + "/PetCompose/group2/Btn_jinhua", true);
			IsShowPanel(m_PetInfopanel_path + "/PetCompose/group2/Btn_hecheng", false);//做成宠物合成
            ShowPetSkill(petid, riselevel);
            SetPetadvanceStars(riselevel);
        }
        else
        {
            // riselevel stays 0 here; only the skills and stars get -1, so an unowned pet still
            // uses "pet_color 0", model scale at advance 0 and level-1 attributes.
            neednum = PetInfoManager.GetInstance().ReadPetComposeStoneNum(petid, 0);
            IsShowPanel(m_PetInfopanel_path + "/PetCompose/group2/Btn_jinhua", false);
            IsShowPanel(m_PetInfopanel_path + "/PetCompose/group2/Btn_hecheng", true);
            ShowPetSkill(petid, -1);
            SetPetadvanceStars(-1);
            isownpet = false;
        }
        m_level = level; //经验升级时需要用
        // The name colour prefix key follows riselevel, e.g. "pet_color 2" for advance 2.
        checkname = Localization.Localize("pet_color " + riselevel) + ReadPetnameByID(petid);
        Helper.ChangeLabeText(transform, m_PetInfopanel_path + "/PetAttribute/attribute/name", checkname);
        Helper.ChangeLabeText(transform, m_PetInfopanel_path + "/PetAttribute/attribute/level", level.ToString());
        Helper.ChangeLabeText(transform, m_PetInfopanel_path + "/PetAttribute/attribute/advance", Localization.Localize("pet_level 0"));

        string needstonetip = string.Empty;
        // Example: an owned pet with 5 stones that needs 8 gets a greyed advance button and
        // "[FF0000]5[FFFF00]/8"; with 8 or more the text is all yellow and the button is not
        // greyed.
        if (StoneNum >= neednum)
        {
            if (isownpet)
            {
                FTFunctionClass.ChangeSpriteColor(transform, m_PetInfopanel_path + "/PetCompose/group2/Btn_jinhua/Background", false);
            }
            else
            {
                FTFunctionClass.ChangeSpriteColor(transform, m_PetInfopanel_path + "/PetCompose/group2/Btn_hecheng/Background", false);
            }
            needstonetip = "[FFFF00]" + StoneNum + "/" + neednum;
        }
        else
        {
            if (isownpet)
            {
                FTFunctionClass.ChangeSpriteColor(transform, m_PetInfopanel_path + "/PetCompose/group2/Btn_jinhua/Background", true);
            }
            else
            {
                FTFunctionClass.ChangeSpriteColor(transform, m_PetInfopanel_path + "/PetCompose/group2/Btn_hecheng/Background", true);
            }
            needstonetip = "[FF0000]" + StoneNum + "[FFFF00]/" + neednum;
        }
        // At advance 3 or more the compose/advance group is swapped for group3, matching the four
        // stars (indices 0–3) being full.
        if (riselevel >= 3)
        {
            Helper.SetVisible(transform, m_PetInfopanel_path + "/PetCompose/group3", true);
            Helper.SetVisible(transform, m_PetInfopanel_path + "/PetCompose/group2", false);
        }
        else
        {
            Helper.SetVisible(transform, m_PetInfopanel_path + "/PetCompose/group3", false);
            Helper.SetVisible(transform, m_PetInfopanel_path + "/PetCompose/group2", true);
        }
        Helper.ChangeLabeText(transform, m_PetInfopanel_path + "/PetCompose/group2/count", needstonetip);
        PetComposeStone stoneinfo = PetInfoManager.GetInstance().GetPetStoneInfoByPetid(petid);
        if (stoneinfo != null)
        {
            string path = PetInfoManager.GetInstance().GetPetPropertyTypeIconName(stoneinfo.composepettype);
            Helper.ChangeSprite(transform, m_PetInfopanel_path + "/PetCompose/icon", path);
        }
        // The scale is read before the load starts so that SetPetScale in the callback uses this
        // pet's value; the callback replaces any model already shown.
        petmodelscale = PetInfoManager.GetInstance().ReadPetModelScale(petid, riselevel);
        StartCoroutine(Pet.getPetBody(petid, GetPetModelCallBack));

        // Opening the guide pet moves the guide on: GuideStep2 when it isn't owned, GuideStep3
        // while it is owned with advance below 3, and at advance 3 or more the level-up guide is
        // reported finished. Any other pet sends the guide to GuideToClose.
        if (petid == GuidePetID)
        {
            if (isownpet)
            {
                if (riselevel < 3)
                {
                    GuideStep3();
                }
                else
                {
                    NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_Pet_LevelUp);

                }

            }
            else
            {
                GuideStep2();
            }
        }
        else
        {
            GuideToClose();
        }
        ShowPetAttribute(level, petid, riselevel);

        // The panel is shown only after all its labels and parts are filled.
        SetPetInfoDialogState(true);
    }

    void UpdatePetLevelUp(PBMessage.GM_NewPetInfoChange petdata)
    {
        // The sound plays before the null check, so it is heard even when the message carries no
        // pet data.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/10088.mp3"));
        if (petdata == null || petdata.petinfo == null)
        {
            return;
        }
        // The new and old attribute rows both use the new advance; only the level differs, and the
        // old level is the stored m_level.
        PetAttributeInfo tempinfo = PetInfoManager.GetInstance().GetPetAttribute(petdata.petinfo.level, petdata.petinfo.petid, petdata.petinfo.advance);
        PetAttributeInfo tempinfo1 = PetInfoManager.GetInstance().GetPetAttribute(m_level, petdata.petinfo.petid, petdata.petinfo.advance);
        if (tempinfo == null || tempinfo1 == null)
        {
            return;
        }
        // Power is (HP + 8·Attack + 3·Defense) / 10 with integer division; HP 500, Attack 40 and
        // Defense 20 give (500+320+60)/10 = 88.
        int power = (tempinfo.HP + 8 * tempinfo.Attack + 3 * tempinfo.Defense) / 10;
        int orgpower = (tempinfo1.HP + 8 * tempinfo1.Attack + 3 * tempinfo1.Defense) / 10;

        string path = "Camera/Anchor/PetInfoPanel/PetAttribute/attribute/";
        AddAttributeEffect(path + "shengmingzhi", tempinfo1.HP, tempinfo.HP);
        AddAttributeEffect(path + "fangyu", tempinfo1.Defense, tempinfo.Defense);
        AddAttributeEffect(path + "attack", tempinfo1.Attack, tempinfo.Attack);
        AddAttributeEffect(path + "zhangli", orgpower, power);
        AddAttributeEffect(path + "level", m_level, petdata.petinfo.level);
        // Storing the new level makes the next level-up animate from here instead of from the
        // level shown when the panel opened.
        m_level = petdata.petinfo.level;
    }

    void AddAttributeEffect(string path, int from, int to)
    {
        // The effect component is added on first use and reused afterwards; each call passes the
        // start and end values to SetNewValue.
        Transform tran = transform.Find(path);
        if (tran != null)
        {
            AttributeUpLabelEffect effect = tran.GetComponent<AttributeUpLabelEffect>();
            if (effect == null)
            {
                effect = tran.gameObject.AddComponent<AttributeUpLabelEffect>();
            }
            effect.SetNewValue(from, to);
        }
    }

    void UpdatePetExpUp(PBMessage.GM_NewPetInfoChange petdata)
    {
        // Only the exp bar is refreshed. ShowPetMaxExpValue reads the current exp from
        // PetInfoManager, not from petdata.
        if (petdata == null || petdata.petinfo == null)
        {
            return;
        }
        ShowPetMaxExpValue(petdata.petinfo.level, petdata.petinfo.petid);
    }

    void SetPetadvanceStars(int advance)
    {
        // Stars with index up to advance light up: -1 lights none, 0 lights the first, 3 or more
        // lights all four.
        string checkpath = "Camera/Anchor/PetInfoPanel/PetAttribute/stars/";
        for (int i = 0; i < 4; i++)
        {
            if (i <= advance)
            {
                Helper.ChangeSprite(transform, checkpath + i, "icon_14");
            }
            else
            {
                Helper.ChangeSprite(transform, checkpath + i, "icon_15");
            }
        }

    }
    void UpdatePetExp()
    {
    }
    void ShowPetAttribute(int level, int petid,int riselevel)
    {
        // Without an attribute row the method returns before the exp bar is updated, so the bar
        // keeps its old values.
        PetAttributeInfo petattribute = PetInfoManager.GetInstance().GetPetAttribute(level, petid,riselevel);
        if (petattribute == null)
        {
            return;
        }
        int shengming = petattribute.HP;
        int fangyu = petattribute.Defense;
        int attack = petattribute.Attack;
        int zhanli = (shengming + 8 * attack + 3 * fangyu) / 10;
        ShowPetMaxExpValue(level, petid);

        string path = "Camera/Anchor/PetInfoPanel/PetAttribute/attribute/";
        Helper.ChangeLabeText(transform, path + "shengmingzhi", shengming.ToString());
        Helper.ChangeLabeText(transform, path + "fangyu", fangyu.ToString());
        Helper.ChangeLabeText(transform, path + "attack", attack.ToString());
        Helper.ChangeLabeText(transform, path + "zhangli", zhanli.ToString());
    }
    /// <summary>
    /// 查找对应宠物当前等级对应经验值的上限
    /// </summary>
    void ShowPetMaxExpValue(int level, int petid)
    {
        LocalConifg instance = LocalConifg.getInstance();
        if (!instance.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return;
        }
        int maxexp = 0;
        localItem item;
        // The exp cap comes from type_pet_property for the pet's property type at the given level,
        // joined through type_pet.petpropertytype.
        string sql = "select * from type_pet_property,type_pet where type_pet.id =" + petid + " and type_pet_property.petpropertytype=type_pet.petpropertytype and type_pet_property.level=" + level + " ;";
        if (instance.getLocalItem(sql, out item))
        {
            if (item.read())
            {
                maxexp = item.getByColumnName("exp", 0);
                item.close();
            }
        }
        PetInfo petinfo = PetInfoManager.GetInstance().GetPetInfoBypetID(petid);
        int curvalue = 0;
        if (petinfo != null)
        {
            curvalue = petinfo.curexp;
        }
        Helper.ChangeLabeText(transform, "Camera/Anchor/PetInfoPanel/PetCompose/group1/Progress Bar/Label", curvalue.ToString() + "/" + maxexp.ToString());
        // Unowned pets show 0 current exp; with 30 of 120 the label reads "30/120" and the slider
        // is set to 0.25.
        SetProgressBarValue(transform, "Camera/Anchor/PetInfoPanel/PetCompose/group1/Progress Bar", (float)curvalue / (float)maxexp);
    }
    /// <summary>
    /// 设置进度条对应的值
    /// </summary>
    void SetProgressBarValue(Transform tran, float value)
    {
        // Sets the NGUI slider's value on the node; a node without a UISlider is left unchanged.
        if (tran == null)
        {
            return;
        }
        UISlider tempslider = tran.GetComponent<UISlider>();
        if (tempslider != null)
        {
            tempslider.sliderValue = value;
        }
    }

    void SetProgressBarValue(Transform parent, string path, float value)
    {
        if (parent == null)
        {
            return;
        }
        // A missing path is ignored, the same as a missing slider.
        Transform tran = parent.Find(path);
        if (tran != null)
        {
            SetProgressBarValue(tran, value);
        }
    }

    string ReadPetnameByID(int petid)
    {
        // Returns an empty string when game.db can't be opened or no type_pet row matches.
        string name = string.Empty;
        LocalConifg instance = LocalConifg.getInstance();
        if (!instance.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return name;
        }
        localItem item;
        string sql = "select * from type_pet where id = " + petid + " ;";
        if (instance.getLocalItem(sql, out item))
        {
            if (item.read())
            {
                name = item.getByColumnName("name", string.Empty);
                item.close();
            }
        }
        return name;
    }
    void SetPetInfoDialogState(bool show)
    {
        // Shows or hides the whole detail panel through IsShowPanel.
        IsShowPanel(m_PetInfopanel_path, show);
    }
    void Btn_ComposeOnclicked()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        // The click sound plays before the throttle, so dropped clicks are still heard. Clicks at
        // 10.0 and 10.6 drop the second; one at 11.1 is accepted.
        if (Time.time - OnclickTime < 1f)
        {
            return;
        }
        OnclickTime = Time.time;
        if (m_petmodel != null)
        {
            // Compose sends the pet type id, because the pet is not owned yet and has no gmid.
            m_petmodel.notifyfunction("SendPetComposeRequest", ChoosePetID);
        }
    }

    void Btn_AdvanceOnclicked()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        PetInfo tempinfo = PetInfoManager.GetInstance().GetPetInfoBypetID(ChoosePetID);
        // An unowned pet gets a prompt and returns before the throttle, so the prompt does not
        // reset OnclickTime.
        if (tempinfo == null)
        {
            PromptMessage.GetInterface().notifyOneEvent(Localization.Localize("pet_label 29"));
            return;
        }
        if (Time.time - OnclickTime < 1f)
        {
            return;
        }
        OnclickTime = Time.time;
        if (m_petmodel != null)
        {
            m_petmodel.notifyfunction("SendPetAdvanceRequest", tempinfo.gmid);
        }
    }

    void Btn_ExperienceOnclicked()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        PetInfo tempinfo = PetInfoManager.GetInstance().GetPetInfoBypetID(ChoosePetID);
        if (tempinfo == null)
        {
            PromptMessage.GetInterface().notifyOneEvent(Localization.Localize("pet_label 29"));
            return;
        }
        if (m_petmodel != null)
        {
            // The train request has no click throttle; expid is 0 here, while
            // SendPetExpBottleUseRequest puts a bottle item id in that field.
            PBMessage.GM_NewPetUpLevel request = new PBMessage.GM_NewPetUpLevel();
            request.gmid = tempinfo.gmid;
            request.expid = 0;
            m_petmodel.notifyfunction("SendPetTrainRequest", request);
        }
    }
    void Btn_AttributeUpOnClicked()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        // When no bottle of any size is owned, the item dialog for small_bottle opens in this
        // window.
        if (!UsePetExpBottle())
        {
            GTWindow window = gameObject.GetComponent<GTWindow>();
            GTDialogManager.OpenDialogNormal(small_bottle, window);
        }
    }
    /// <summary>
    /// 使用宠物经验瓶
    /// </summary>
    bool UsePetExpBottle()
    {
        // Sends one request for the first bottle size the player has; with no small bottle and two
        // middle ones, a middle bottle is used.
        if (CouldUseExpBottle(small_bottle))
        {
            SendPetExpBottleUseRequest(small_bottle);
            return true;
        }
        if (CouldUseExpBottle(middle_bottle))
        {
            SendPetExpBottleUseRequest(middle_bottle);
            return true;
        }
        if (CouldUseExpBottle(big_bottle))
        {
            SendPetExpBottleUseRequest(big_bottle);
            return true;
        }
        return false;
    }

    bool CouldUseExpBottle(uint typeid)
    {
        bool state = false;
        // Counts the bottle in the consumable bag; any count above zero allows its use.
        uint bottlenum = PlayerBagManager.getInstance().GetCountByIdAndBagType(typeid, BagType.BT_Consumable);
        if (bottlenum > 0)
        {
            state = true;
        }
        return state;
    }

    void SendPetExpBottleUseRequest(uint id)
    {
        PetInfo tempinfo = PetInfoManager.GetInstance().GetPetInfoBypetID(ChoosePetID);
        if (tempinfo == null)
        {
            PromptMessage.GetInterface().notifyOneEvent(Localization.Localize("pet_label 29"));
            return;
        }
        if (m_petmodel != null)
        {
            PBMessage.GM_NewPetUpLevel request = new PBMessage.GM_NewPetUpLevel();
            // The unsigned item id is cast to int for the request field.
            request.expid = (int)id;
            request.gmid = tempinfo.gmid;
            m_petmodel.notifyfunction("SendPetTrainRequest", request);
        }
    }

    void OpenPetStoneNotEnoughDialog()
    {
        // The stone id and required count follow the same rule as the list item: the next advance
        // for an owned pet, the compose cost for an unowned one.
        int id = PetInfoManager.GetInstance().GetStoneIDByPetID(ChoosePetID);
        int neednum = 0;
        PetInfo info = PetInfoManager.GetInstance().GetPetInfoBypetID(ChoosePetID);
        if (info != null)
        {
            neednum = PetInfoManager.GetInstance().ReadPetComposeStoneNum(info.typeid, info.advance + 1);
        }
        else
        {
            neednum = PetInfoManager.GetInstance().ReadPetComposeStoneNum(ChoosePetID, 0);
        }
        // NeedCount is a static field assigned before OpenDialog, so it already holds this value
        // when the dialog opens.
        StoneNotEnoughDialog.NeedCount = neednum;
        StoneNotEnoughDialog.OpenDialog(id);
    }

    void ClosePetStoneNotEnoughDialog()
    {
        // Only hides the local panel at m_PetStoneNotEnough; the dialog from
        // OpenPetStoneNotEnoughDialog is a separate window.
        IsShowPanel(m_PetStoneNotEnough, false);

    }

    void Btn_PetInfoDialogClose()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        // GuideStep1 runs before the panel hides, so the guide moves back to the list as the
        // detail view closes.
        GuideStep1();
        SetPetInfoDialogState(false);
    }

    /// <summary>
    /// 播放提升等的特效
    /// </summary>
    void PlayPetGradeUpEffect()
    {
        // The template is found once and cached. Each call adds a new active copy at the template
        // parent's origin, and this method does not destroy the copies.
        if (Effect_clone == null)
        {
            Effect_clone = transform.Find("Camera/Anchor/EffectPanel/Quality_up");
        }
        if (Effect_clone != null)
        {
            GameObject temp_clone = Instantiate(Effect_clone.gameObject) as GameObject;
            temp_clone.transform.parent = Effect_clone.parent;
            temp_clone.transform.localPosition = Vector3.zero;
            temp_clone.transform.localScale = Vector3.one;
            temp_clone.SetActive(true);
            StartCoroutine(AudioManager.singleton().playEff("uieffect/10071.mp3"));
        }
    }
    void CreateRenderTextrue()
    {
        // The camera object is created at the scene root, not under this window, which is why
        // OnDestroy must destroy it on its own.
        GameObject obj = new GameObject();
        obj.name = "RoleCamera";
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = new Vector3(10000, 10000, 10000);
        obj.transform.localEulerAngles = new Vector3(0, 0, 0);
        // A 512×512 texture with a 24-bit depth buffer; the orthographic size 1.5 and aspect 1 set
        // below match its square shape.
        m_rendertexture = RenderTexture.GetTemporary(512, 512, 24);
        m_rendertexture.name = "CameraTexture";
        Camera temp = obj.AddComponent<Camera>();
        if (temp != null)
        {
            temp.targetTexture = m_rendertexture;
            temp.orthographic = true;
            temp.orthographicSize = 1.5f;
            temp.aspect = 1;
        }
        Transform texture = transform.Find("Camera/Anchor/PetInfoPanel/PetCompose/pet_texture");
        if (texture != null)
        {
            UITexture temptexture = texture.GetComponent<UITexture>();
            if (temptexture != null)
            {
                // The detail panel's pet_texture shows this camera's output, which is also where
                // OnDragPetModel listens for drags.
                temptexture.mainTexture = temp.targetTexture;
            }
        }
        // Placed at (10000,10000,10000), so the camera only sees the model placed in front of it,
        // away from the rest of the scene.
        Petparent = obj.transform;

        // The light is a child of the camera, so it moves and is destroyed along with it.
        GameObject lightobj = new GameObject("ModelLight");
        lightobj.transform.parent = Petparent;
        lightobj.transform.localPosition = Vector3.zero;
        lightobj.transform.localScale = Vector3.one;
        Light lightcomp = lightobj.AddComponent<Light>();
        lightcomp.range = 50;
    }

    void GetPetModelCallBack(GameObject petmodel)
    {
        if (petmodel != null && Petparent != null)
        {
            // The previous model is removed with DestroyImmediate before the new one is attached,
            // so two models are never drawn at once.
            if (m_3Dmodel != null)
            {
                DestroyImmediate(m_3Dmodel);
                m_3Dmodel = null;
            }
            SkinnedMeshRenderer temp = petmodel.GetComponentInChildren<SkinnedMeshRenderer>();
            if (temp != null)
            {
                // The skinned mesh's shader is switched to Unlit/Texture, so the model doesn't
                // depend on scene lighting.
                temp.material.shader = Shader.Find("Unlit/Texture");
            }
            petmodel.transform.parent = Petparent;
            // Placed 2 units along the camera's view axis (+Z at zero rotation) and 0.7 below its
            // centre, tilted 10° and turned 180° about Y.
            petmodel.transform.localPosition = new Vector3(0, -0.7f, 2);
            petmodel.transform.localEulerAngles = new Vector3(10, 180, 0);
            // The model must have an "idle" clip; it is set to loop and then played.
            AnimationState state = petmodel.animation["idle"];
            state.wrapMode = WrapMode.Loop;
            petmodel.animation.Play("idle");
            m_3Dmodel = petmodel;
            SetPetScale();
        }
    }

    void SetPetScale()
    {
        if (m_3Dmodel != null)
        {
            // Uniform scale from petmodelscale, so 1.5 makes every axis 1.5.
            m_3Dmodel.transform.localScale = Vector3.one * petmodelscale;
        }
    }

    void OnDragPetModel(GameObject obj, Vector2 delta)
    {
        if (m_3Dmodel != null)
        {
            // Horizontal drag turns the model about its local up axis at half a degree per pixel;
            // dragging 10 pixels right turns it by -5°.
            float orgflag = -delta.x * 0.5f;
            m_3Dmodel.transform.Rotate(Vector3.up, orgflag);
        }
    }
    /// <summary>
    /// 销毁时移除事件
    /// </summary>
    void OnDestroy()
    {
        // Gives back the temporary texture, destroys the off-screen camera with its light and
        // model, and unregisters from the pet model.
        if (m_rendertexture != null)
        {
            RenderTexture.ReleaseTemporary(m_rendertexture);
        }
        if (Petparent != null)
        {
            // The camera object is a scene-root object, so destroying this window would not remove
            // it on its own.
            Destroy(Petparent.gameObject);
        }
        if (m_petmodel != null)
        {
            m_petmodel.UngisterViewObject(gameObject);
        }
        // PetInfoManager is told when this window is destroyed; it receives no arguments.
        PetInfoManager.GetInstance().NotityMainPointState();
    }

    void Btn_helpOnclicked()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        // Opens the pet help page on the grandson window layer.
        HelpManager.GetInstance().OpenHelpWindow(Help_Layer.Pet_System, GTWindow.WindowLayer.GrandsonWindow);
    }
}
