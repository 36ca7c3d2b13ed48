/*
 * Runs the stage-picking window: a draggable chapter map, a stage list cloned per chapter, a
 * difficulty panel, a sweep panel, a drop list and star-reward claims. Start reads the requested
 * chapter, stage and difficulty from the FTWindowsChooseFB component on the same object, caches UI
 * nodes, scales the map and then focuses the chosen chapter through ChooseLastFB and ClickChapter.
 * Server replies come back to methods whose names match the strings registered with the two
 * models, such as returnSweepFb and AddRewardOpen_return. chooseChapter, choose_fbId, choose_diff
 * and now_FBDetail are shared by most handlers and must describe the same stage. Static data such
 * as unlock stars, star texts, power needs and drops is read from the local game.db through
 * LocalConifg.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;
using PBMessage;
using ZalveFen;
using FallenTitan;

public class ChooseFB_Listen : MonoBehaviour
{

    UISprite back_1;
    UISprite back_2;

    /// <summary>
    /// Map background node. Drags, the release glide and the chapter-focus tween all move its local
    /// position, and Start scales it to the screen.
    /// </summary>
    GameObject parent_obj;
    /// <summary>
    /// Set by OnPress when a drag is released past the left limit. While true, LateUpdate glides
    /// the map back and ClickChapter ignores clicks.
    /// </summary>
    bool is_move;
    /// <summary>
    /// Start and end x of the release glide. LateUpdate blends between them as t goes from 0 to 1.
    /// </summary>
    float star_position;
    float end_position;
    float t;
    GameObject map_obj;
    public int chooseChapter;
    public int choose_fbId;
    /// <summary>
    /// Stage the difficulty, sweep and enter handlers act on. ChooseLastFB, DisplayChooseFB and
    /// ClickChooseDiff set it, and most handlers return early while it is null.
    /// </summary>
    FBDetail now_FBDetail;
    public int choose_diff = -1; //当前选择的副本难度
    GameObject dropInfo_obj;
    /// <summary>
    /// Hidden stage-button template. ClickChapter clones it into the same parent, so the UITable
    /// there holds both the template and its clones.
    /// </summary>
    GameObject template_obj;    //章节副本的模板，内部类似ui克隆
    GameObject chooseChapter_obj;   //选择章节时的本地物体
    /// <summary>
    /// Stage buttons cloned for the open chapter. ClearChooseChapter destroys them before the next
    /// chapter is built.
    /// </summary>
    List<GameObject> nowFb_list;
    GameObject chooseDiff_obj;
    GameObject mopup_obj;       //一键挂机界面obj
    GameObject ClearFbUI_obj;
    GameObject mopupResult;
    /// <summary>
    /// Number of sweeps the player has asked for. The arrows keep it between 1 and 10, and it goes
    /// back to 1 when a sweep chain ends or the result panel closes.
    /// </summary>
    int currentnum = 1;      //挂机的次数

    BaseModel model;        //chooseclean
    BaseModel BagModel;

    Vector3 mopupInitLOC;
    /// <summary>
    /// Tween on the sweep panel. ClickMopup resets it, and returnSweepFb enables it after a sweep
    /// reply.
    /// </summary>
    TweenPosition tweenMopup;
    UILabel kill_label;     //剿灭的次数
    UILabel tired_label;    //消耗的疲劳的值
    UILabel chooseNum_label;    //剿灭次数广告词
    UILabel moupjuan_label;     //一键挂机卷轴的数量
    UILabel mopup_warring_label;
    UILabel mopup_label;        //副本的名字
    /// <summary>
    /// Scroll count read from the consumable bag in Start, BagItemChange and sweepFbError.
    /// Shortfalls against currentnum are priced in diamonds.
    /// </summary>
    int maxrang;             //背包里面一键挂机卷的数量
    Bag bag;                    //背包
    /// <summary>
    /// Result rows cloned for the sweep result panel. DisplayMopup destroys them when a new sweep
    /// run starts.
    /// </summary>
    List<GameObject> obj_list;
    /// <summary>
    /// Rows cloned into the drop list. destoryDropInfoObject removes them before each rebuild.
    /// </summary>
    List<GameObject> obj_dropList;
    /// <summary>
    /// Diamonds per missing scroll, used by both the confirmation price and the shortfall shown for
    /// server error 2.
    /// </summary>
    int ClearCostMoney = 10;    //一个挂机券需要多少钻石

    /// <summary>
    /// Set when the sweep panel opens and cleared when it closes or the drop list replaces it.
    /// </summary>
    bool is_open_mopup;         //标记是否扫荡界面已经打开
    /// <summary>
    /// Design size of the map and the extra leftward drag room. Start multiplies all three by the
    /// same screen factor.
    /// </summary>
    float Map_W = 2048;
    float Map_H = 1024;
    float move_width = 680;
    Vector3 target_vec;

    GameObject tempate_result;          //挂机结果的template
    /// <summary>
    /// Difficulty checkboxes under offset/Kind, found once on first use by DisplayDiffButton and
    /// reused afterwards.
    /// </summary>
    UICheckbox[] btn_list;
    UISprite sprite_fill;
    /// <summary>
    /// Sweeps still owed in the current chain. It is set from currentnum before the first request
    /// and counts down in returnSweepFb.
    /// </summary>
    int mupup_num;
    /// <summary>
    /// Largest offset from centre the map may take on each axis. Start derives these values, and
    /// OnDrag, OnPress, LateUpdate and CountMove clamp against them.
    /// </summary>
    float screen_W;
    float screen_H;
    Vector3 center_pos;
    Camera m_camera;
    /// <summary>
    /// Set by every OnDrag. It makes the next ClickChapter return early, so releasing a drag over a
    /// chapter does not open it.
    /// </summary>
    bool is_drag;
    /// <summary>
    /// True while the chapter-focus tween from CountMove runs. MapMoveEnd clears it, and
    /// ClickChapter ignores clicks until then.
    /// </summary>
    bool click_move;
    UILabel chapter_tilte;      //章节的标题

    bool is_go;                 //是否进入Newbie的教学副本
    bool m_isClickGift;         //是否是点击的礼品
    bool m_isFbUnlock;          //选择的副本是否是锁起来的
    int m_needStar;             //解锁选择副本需要多少星级
    /// <summary>
    /// Id of the stage picked in the list, or 0 when none is picked. ClickDisplayDiff opens the
    /// difficulty panel for it and then clears it.
    /// </summary>
    int m_checkFbId;            //检查fb编号
    /// <summary>
    /// Stage to preselect and scroll to when a chapter is built. It is taken from now_FBDetail when
    /// ClickChapter runs with a null button, and cleared once used outside the newbie guide.
    /// </summary>
    int m_taskFbId;             //加载下一个副本之前的副本编号
    UILabel label_TipDes;       // 一键扫荡的界面的的关于Boss，或者是技巧的描述
    UITable moupjuan;
    /// <summary>
    /// Reward reply kept between AddRewardOpen_return and the window-open callback OpenRewardWin.
    /// </summary>
    GM_FBSection_AddRewardOpen_Return reward_return;

    void Start()
    {
        // The window component carries the request: the newbie flag, the stage id from the
        // minimap, the chapter and the difficulty. A stage id of -1 means none was passed.
        FTWindowsChooseFB listenComponent = transform.GetComponent<FTWindowsChooseFB>();
        is_go = listenComponent.is_go;
        choose_fbId = listenComponent.nowFB_Id;               //小地图传过来的Id
        chooseChapter = listenComponent.chapterId;            //或者是默认的chapterId(主界面中点击地图)
        choose_diff = listenComponent.diffcultLv;           //从小地图进入，选中副本可以选择难度
        // -1 means no stage was passed in. That also turns off the newbie guide, since the guide
        // needs a target stage.
        if (choose_fbId != -1)
        {
            // Each FBManage lookup in this class passes 10 as its first argument. The stage is
            // only checked for a star lock here, and ChooseLastFB repeats the lookup.
            FBDetail nowFbDetail = FBManage.getInitialize().getNowChooseFBDetail(10, chooseChapter, choose_fbId);
            if (nowFbDetail == null)
            {
                // m_isFbUnlock true means locked. A stage that is not found is left without the
                // star prompt.
                m_isFbUnlock = false;
            }
            else
            {
                // readStarNum reads the unlockstar column of type_copy and gives 0 when there is
                // no row. For example, 30 needed and 24 owned stores m_needStar 6 and sets the
                // lock flag.
                int unlockStar = readStarNum(choose_fbId);
                // The stage needs more total stars than the player has. The shortfall is kept so
                // it can be prompted when the chapter opens.
                if (unlockStar > FBManage.getInitialize().star_num)        //副本是锁起来的
                {
                    m_needStar = unlockStar - FBManage.getInitialize().star_num;
                    m_isFbUnlock = true;
                }
            }
        }
        else        //如果找不到对应的副本Id，取消新手教学
        {
            is_go = false;
        }
        
        obj_list = new List<GameObject>();       //初始化挂机结果的obj_list
        obj_dropList = new List<GameObject>();

        // The stage model receives every request sent from this window, and the bag model supplies
        // bag-change notices.
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB);
        BagModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
        // If the stage model is missing, Start stops here, so none of the UI fields below get
        // cached.
        if (model == null)
        {
            Debug.LogError("chooseChapter_listen.cs is model null !");
            return;
        }

        // Each registered name matches a handler method in this class: BagItemChange,
        // returnSweepFb, returnfatigue, getRewardReturn, AddRewardOpen_return and updateTried.
        BagModel.RegisterViewObject("BagItemChange", gameObject);
        model.RegisterViewObject("returnSweepFb", gameObject);
        model.RegisterViewObject("returnfatigue", gameObject);
        model.RegisterViewObject("getRewardReturn", gameObject);
        model.RegisterViewObject("AddRewardOpen_return", gameObject);
        model.RegisterViewObject("updateTried", gameObject);
        // Startup reward request. m_isClickGift is still false here, so the reply only sets the
        // reward button and red point and does not open a window.
        model.notifyfunction("requestAllRewards", null);

        // OnDestroy unregisters both handlers, so the event hub drops them when this window is
        // destroyed.
        ClientEvent.singleton().registerEvent(EventId.NotifyFBGiftDistory, onDistoryGift);
        ClientEvent.singleton().registerEvent(EventId.NotifyShowRedPoint, onShowRedPoint);

        nowFb_list = new List<GameObject>();
        // The consumable bag is kept so the scroll count can be read again whenever the bag
        // changes or a sweep fails.
        bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);



        // These cached nodes depend on the prefab's hierarchy. Renaming a node breaks the matching
        // Find.
        chooseDiff_obj = transform.Find("Camera/ChooseDiff").gameObject;
        label_TipDes = transform.Find("Camera/ChooseDiff/Label_TipDes").GetComponent<UILabel>();

        mopup_obj = transform.Find("Camera/ClearFBUI/mopup").gameObject;




        // Resting position of the sweep panel. ClickMopup restores it before opening, so a tween
        // that moved it earlier does not carry over.
        mopupInitLOC = mopup_obj.transform.localPosition;
        tweenMopup = mopup_obj.GetComponent<TweenPosition>();
        ClearFbUI_obj = transform.Find("Camera/ClearFBUI").gameObject;
        mopupResult = transform.Find("Camera/ClearFBUI/mopupResult").gameObject;
        dropInfo_obj = transform.Find("Camera/DropInfo").gameObject;
        kill_label = transform.Find("Camera/ClearFBUI/mopup/chooseNum/number/num").GetComponent<UILabel>();
        tired_label = transform.Find("Camera/ClearFBUI/mopup/chooseNum/tired/num").GetComponent<UILabel>();
        chooseNum_label = transform.Find("Camera/ClearFBUI/mopup/chooseNum/input/Label").GetComponent<UILabel>();
        tempate_result = transform.Find("Camera/ClearFBUI/mopupResult/offset/Body/Panel/table/template").gameObject;
        // The template stays hidden. Each result row cloned from it in returnSweepFb is activated
        // on its own.
        tempate_result.SetActive(false);
        moupjuan_label = transform.Find("Camera/ClearFBUI/mopup/chooseNum/moupjuan/num").GetComponent<UILabel>();
        moupjuan = transform.Find("Camera/ClearFBUI/mopup/chooseNum/moupjuan").GetComponent<UITable>();
        mopup_label = transform.Find("Camera/ClearFBUI/Background/fbName").GetComponent<UILabel>();
        // Counts the items of type 1306530002u in the consumable bag. BagItemChange and
        // sweepFbError recount with the same id.
        maxrang = bag.getAllcountBytypeid(1306530002u);        //读取本地背包数据添加到挂机卷轴的数量
        // Placeholder until OnSliderChange writes "count/owned" into this label.
        moupjuan_label.text = "0";
        mopup_warring_label = transform.Find("Camera/ClearFBUI/mopup/chooseNum/warring").GetComponent<UILabel>();
        sprite_fill = transform.Find("Camera/ClearFBUI/mopupResult/offset/Body/schedule/fill").GetComponent<UISprite>();


        chooseChapter_obj = transform.Find("Camera/ChooseChapter").gameObject;
        template_obj = transform.Find("Camera/ChooseChapter/offset/Panel/Table/template").gameObject;
        // parent_obj is the node that is scaled and moved. map_obj is only used as the on-screen
        // centre reference in CountMove.
        parent_obj = transform.Find("Camera/Body/backGround").gameObject;
        map_obj = transform.Find("Camera/Body/backGround/map").gameObject;
        chapter_tilte = chooseChapter_obj.transform.Find("offset/title").GetComponent<UILabel>();

        UILabel testpv = transform.Find("Camera/Body/Anchor_BottomRight/Detail").GetComponent<UILabel>();
        if (testpv != null)
        {
            testpv.text = Localization.Localize("dungeon huifu");
        }

        // Camera used by CountMove to turn map and button positions into screen points.
        m_camera = transform.Find("Camera").GetComponent<UnityEngine.Camera>();

        // Scales the map so its 1024-unit height fills the screen once the scene scale is
        // accounted for. Map size and the drag range are scaled by the same factor.
        float scale = Map_H * FTSceneManager.screenScale;
        float descreen = Screen.height / (float)scale;

        // For example, a 720-pixel-high screen with scene scale 1 gives descreen 720/1024 = 0.703.
        // The map becomes 1440 by 720 and move_width becomes about 478.
        parent_obj.transform.localScale = new Vector3(descreen, descreen, 1);
        Map_W *= descreen;
        Map_H *= descreen;
        move_width *= descreen;

        // Half the overflow of the map past the screen, which is the furthest the map can be
        // offset from centre on each axis.
        screen_W = (Map_W - Screen.width) * 0.5f;
        // Continuing the example on a 1280-wide screen: screen_W = (1440 - 1280) / 2 = 80 and
        // screen_H = 0, so the map cannot move vertically.
        screen_H = (Map_H - Screen.height) * 0.5f;

        // Widens the limits by the part of the screen that the scene scale leaves uncovered.
        screen_W += (Screen.width - Screen.width * (1.0f / FTSceneManager.screenScale)) * 0.5f;
        screen_H += (Screen.height - Screen.height * (1.0f / FTSceneManager.screenScale)) * 0.5f;

        // Start value only. CountMove recomputes it from the map's screen position before each
        // focus move.
        center_pos = new Vector3(Screen.width / 2, Screen.height / 2, 0);

        //隐藏物体
        for (int i = 1; i <= FBManage.getInitialize().now_chapter; i++)
        {
            StringBuilder icon_str = new StringBuilder();

            icon_str.AppendFormat("Camera/Body/backGround/map/chapter_{0}/icon", i);

            // Chapters with no icon node are skipped. Icons of chapters past now_chapter stay as
            // the prefab has them.
            Transform child_obj = base.transform.Find(icon_str.ToString());
            
            if (child_obj == null) continue;
            child_obj.gameObject.SetActive(false);
        }

        // From level 9 on, the chapter 8 icon is hidden as well, since that chapter then opens the
        // ladder.
        if (FTPlayerLocal.roleInfo.m_Level >= 9)
        {
            string str = "Camera/Body/backGround/map/chapter_8/icon";
            Transform obj = base.transform.Find(str);
            if (obj != null)
            {
                obj.gameObject.SetActive(false);
            }
        }

        // updateTried fills the fatigue and star labels and refreshes the sweep labels.
        // ChooseLastFB runs last because it needs the cached nodes and moves the map.
        updateTried();
        ChooseLastFB();
    }

    void ChooseLastFB()
    {
        // Falls back to the latest stage when the requested one is not found. chooseChapter is
        // then taken from that stage, so the map focuses on the correct chapter.
        now_FBDetail = FBManage.getInitialize().getNowChooseFBDetail(10, chooseChapter, choose_fbId);
        if (now_FBDetail == null)
        {
            // Stage to fall back on when the one that was passed in is not found.
            now_FBDetail = FBManage.getInitialize().getNowLastFBDetail();
            if (now_FBDetail == null)
            {
                // Without any stage the map stays unfocused and no chapter list is built.
                Helper.LogError("ChooseFB_List.cs now_FBDetail is null.....");
                return;
            }

        }
        chooseChapter = now_FBDetail.chapterId;
        // The chapter is highlighted first. Then ClickChapter(null) finds the chapter button from
        // chooseChapter and stores now_FBDetail.Id in m_taskFbId, so that stage is preselected.
        ChooseLigthFB(chooseChapter);
        ClickChapter(null);
    }


    void returnfatigue()
    {
        // Opens the fatigue window on the dialog layer with FTWindowsDeficecy. The fatigue-button
        // and error paths open FTWindowsFatigue instead.
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_chooseFB/fatigue", GTWindow.WindowLayer.Dialog, typeof(FTWindowsDeficecy));
    }

    void LateUpdate()
    {
        if (is_move)
        {
            // The glide back takes half a second, because t goes from 0 to 1 at twice the frame
            // time.
            t += Time.deltaTime * 2;

            // Linear blend between the two x values. For example, from -600 to -80 at t 0.5 gives
            // -340.
            float parent_pos = (1.0f - t) * star_position + t * end_position;

            Vector3 p_listen = parent_obj.transform.localPosition;

            // Only x is animated. The current y is kept and z is set to 0.
            parent_obj.transform.localPosition = new Vector3(parent_pos, p_listen.y, 0);

            if (t >= 1.0f)
            {
                t = 0.0f;
                is_move = false;
                // is_drag is cleared so the drag that led to the glide does not swallow the next
                // chapter click.
                is_drag = false;
                // Snaps to the exact limit at the end, so any overshoot from the last step is
                // removed.
                parent_obj.transform.localPosition = new Vector3(-screen_W, p_listen.y, 0);
            }
        }
    }


    void updateTried()
    {

        Transform tried = transform.Find("Camera/Body/Anchor_TopLeft/offset/Trited/Label");
        PlayerVip player_vip = PlayerVipMessage.getInterface().getVip();
        // GetNum reads property type 0 for the player's VIP level. With no matching row it returns
        // 0, and the label shows "current/0".
        int vip_lv = GetNum(0, (int)player_vip.m_viplv);        //再Local根据Vip的等级取得最大的体力值

        int plyaer_lv = FTPlayerLocal.roleInfo.m_tiredValue;    //取得当前的体力值

        UILabel trited = tried.GetComponent<UILabel>();
        // Shown as current fatigue over the VIP maximum, for example "42/120".
        trited.text = plyaer_lv + "/" + vip_lv.ToString();


        Transform star = transform.Find("Camera/Body/Anchor_TopLeft/offset/Star/Label");
        UILabel label = star.GetComponent<UILabel>();
        // The star total is shown out of a fixed 495.
        string max_star = string.Format("{0}/495", FBManage.getInitialize().star_num);
        label.text = max_star;

        OnSliderChange();   //挂机的面板也要跟随刷新
    }

    void BagItemChange(GMObject changeobj)      //接受背包改变的通知
    {
        // Recount after any bag change, so the sweep panel's "count/owned" label and shortfall
        // warning stay current.
        maxrang = bag.getAllcountBytypeid(1306530002u);    //接受到背包改变的通知后,修改挂机卷的值
        OnSliderChange();       //改变挂机卷的值显示
    }



    void ClickChapter(GameObject btn)
    {
        // Clicks that arrive while the map is tweening, gliding or being dragged are ignored.
        // is_drag is cleared here so that the release ending a drag does not block the next real
        // click.
        if (is_move || click_move || is_drag)       //放止地图拖动的过程中也可以选择章节
        {
            is_drag = false;
            return;
        }

        // A null button comes from ChooseLastFB. The button is then found by the chapter number,
        // and that chapter's node must exist.
        if (btn == null)
        {

            StringBuilder str = new StringBuilder();
            str.AppendFormat("Camera/Body/backGround/map/chapter_{0}", chooseChapter);
            btn = base.transform.Find(str.ToString()).gameObject;
            if (now_FBDetail != null)
            {
                // Marks the current stage for preselection in the list built below.
                m_taskFbId = now_FBDetail.Id;
            }
        }


        // The map moves to the chapter before the lock checks, so it is centred even when no list
        // opens.
        CountMove(btn);


        // Chapter objects are named "chapter_N" with one digit at position 8, so this works only
        // for chapters 1 to 9.
        int value = int.Parse(btn.name.Substring(8, 1));

        // Chapter 8 on the map is not a stage chapter. Below level 9 it shows a prompt. From level
        // 9 on it opens the ladder system instead of the stage list.
        if (value == 8)
        {
            if (FTPlayerLocal.roleInfo.m_Level < 9)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("dungeon jjc"));
                return;
            }
            else
            {
                UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_LADDER);
                return;
            }
        }

        // The clicked chapter is highlighted even when the checks below refuse to open it.
        ChooseLigthFB(value);


        // The list scroll is reset, so a new chapter starts at the top.
        UIScrollBar back_list = chooseChapter_obj.transform.Find("offset/Scroll Bar").GetComponent<UIScrollBar>(); ;
        back_list.barSize = 1;
        back_list.scrollValue = 0;


        // A chapter past the furthest one unlocked shows a hint naming the previous chapter, and
        // the stage list is not built.
        if (FBManage.getInitialize().now_chapter < value)
        {
            // The hint names the previous chapter. When that chapter is not found no hint is
            // shown, but the click is still refused.
            ChapterDetail chapterDetail = FBManage.getInitialize().getNowChapterDetail(10, value - 1);      //提示玩家通关前一个章节的最终副本
            if (chapterDetail == null)
            {
                return;
            }
            string str = string.Format(Localization.Localize("dungeon enter 1"), chapterDetail.name);
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);
            return;
        }

        // The clicked button's highlight children are turned on directly, in addition to the pass
        // in ChooseLigthFB.
        Transform back = btn.transform.Find("back");
        if (back != null)
        {
            back.gameObject.SetActive(true);
        }
        Transform back1 = btn.transform.Find("back1");
        if (back1 != null)
        {
            back1.gameObject.SetActive(true);
        }

        chooseChapter_obj.SetActive(true);                  //打开选择章节副本的UI

        // m_isFbUnlock is set only in Start, so this prompt appears each time a chapter list opens
        // in this window.
        if (m_isFbUnlock)       //提示玩家章节是锁起来的，需要多少星级解锁
        {

            string nxStr = string.Format(Localization.Localize("dungeon ret 15"), m_needStar);
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, nxStr);
        }
        // Stage buttons from the previous chapter are destroyed before this chapter's buttons are
        // cloned into the same table.
        ClearChooseChapter();
        // chooseChapter changes only after the lock checks pass. A refused click leaves the
        // previous chapter as the current one.
        chooseChapter = value;
        // The chapter found here supplies the stage list and title below. This code needs it to be
        // non-null.
        ChapterDetail chapter = FBManage.getInitialize().getNowChapterDetail(10, chooseChapter);

        //章节副本刷新
        Transform staffic = transform.Find("Camera/Body/Anchor_TopLeft/offset/Star/Label");
        // Same star label and format as updateTried, refreshed for each chapter opened.
        UILabel label = staffic.GetComponent<UILabel>();
        string max_star = string.Format("{0}/495", FBManage.getInitialize().star_num);
        label.text = max_star;

        // Stays 0 when no stage matches m_taskFbId, so the first stage is then the one looked up
        // after the loop.
        int toDisplay_index = 0;        //用于新手教学时判断异号 
        // Cleared so the enter button asks for a choice, unless a stage is preselected below.
        m_checkFbId = 0;
        //新手教学的提示删除之前的标记
        GameObject taskGuide_obj = chooseChapter_obj.transform.Find("offset/enter_btn/TaskGuide").gameObject;
        // The enter button's guide is hidden. ChooseOneFbWaitToEnter turns it on again when a
        // guided stage is picked.
        if (taskGuide_obj != null && taskGuide_obj.activeSelf)
        {
            taskGuide_obj.SetActive(false);
        }

        for (int i = 0; i < chapter.fbDetail.Count; i++)
        {
            FBDetail fbdetail = chapter.fbDetail[i];
            GameObject obj = Instantiate(template_obj) as GameObject;
            // Each clone is named by its stage id. ChooseOneFbWaitToEnter parses this name, and
            // the guide search finds siblings by id.
            obj.name = fbdetail.Id.ToString();
            obj.transform.parent = template_obj.transform.parent;       //设置UITable控制
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = new Vector3(197, 150, 0);
            UILabel unlock = obj.transform.Find("need").GetComponent<UILabel>();
            GameObject star_obj = obj.transform.Find("star").gameObject;

            obj.SetActive(true);
            // Stage buttons are stacked 100 units apart from the template's position.
            obj.transform.localPosition += Vector3.down * i * 100;


            // The stage that was passed in from the minimap, or is the current one, is remembered
            // so it can be preselected and scrolled into view.
            if (m_taskFbId != 0 && m_taskFbId == fbdetail.Id)
            {
                toDisplay_index = i;
                if (is_go)
                {
                    GameObject guide_obj = obj.transform.Find("TaskGuide").gameObject;
                    guide_obj.SetActive(true);
                }
            }


            // Three looks are possible. With no section data the stage is locked, with canEnter 1
            // it shows its stars, and otherwise it is locked as well.
            if (fbdetail.fbSection == null)
            {
                star_obj.SetActive(false);      //隐藏这个副本缺少的星

                GameObject suo_obj = obj.transform.Find("suo").gameObject;      //让这个副本锁起来
                suo_obj.SetActive(true);
                //这里设置按钮选中时的颜色和正常时的颜色
                if (!FTFunctionClass.ChangeSpriteColor(obj.transform, "back", true))
                {
                    Helper.LogError("choosefb_listen ChangeSpriteColor error!");
                }
                if (!FTFunctionClass.ChangeSpriteColor(obj.transform, "push", true))
                {
                    Helper.LogError("choosefb_listen ChangeSpriteColor error!");
                }
            }
            else if (fbdetail.fbSection.canEnter == 1)
            {
                // The requirement text is cleared only for enterable stages. Locked ones keep
                // whatever the cloned label holds.
                unlock.text = string.Empty;
                star_obj.SetActive(true);
                //这里设置按钮选中时的颜色和正常时的颜色
                if (!FTFunctionClass.ChangeSpriteColor(obj.transform, "back", false))
                {
                    Helper.LogError("choosefb_listen ChangeSpriteColor error!");
                }
                if (!FTFunctionClass.ChangeSpriteColor(obj.transform, "push", false))
                {
                    Helper.LogError("choosefb_listen ChangeSpriteColor error!");
                }
                // Stars the player has earned are switched to the lit sprite. Star children are
                // named "1" to "3".
                for (int j = 0; j != fbdetail.fbSection.starNum; j++)   //首先将标为全部隐藏。点亮玩家已经获得的星级数目
                {
                    // Children past "3" are not found and are skipped, so a starNum of 7 still
                    // lights at most three stars.
                    Transform starObj = star_obj.transform.Find((j + 1).ToString());
                    if (starObj != null)
                    {
                        UISprite sprite = starObj.GetComponent<UISprite>();
                        if (sprite != null)
                        {
                            sprite.spriteName = "icon_14";
                        }
                    }
                }

            }
            else    //没有达到这个章节可以挑战的标准，从本地读取数据显示副本怎样可以解锁
            {
                star_obj.SetActive(false);      //隐藏这个副本缺少的星

                GameObject suo_obj = obj.transform.Find("suo").gameObject;      //让这个副本锁起来
                suo_obj.SetActive(true);
                //这里设置按钮选中时的颜色和正常时的颜色
                if (!FTFunctionClass.ChangeSpriteColor(obj.transform, "back", true))
                {
                    Helper.LogError("choosefb_listen ChangeSpriteColor error!");
                }
                if (!FTFunctionClass.ChangeSpriteColor(obj.transform, "push", true))
                {
                    Helper.LogError("choosefb_listen ChangeSpriteColor error!");
                }
            }


            UILabel name = obj.transform.Find("name").GetComponent<UILabel>();
            name.text = fbdetail.name;

            // Tracked so ClearChooseChapter can destroy this clone when another chapter opens.
            nowFb_list.Add(obj);
        }

        // Looks up the preselected clone by id, or the first stage when none matched. The chapter
        // therefore needs at least one stage.
        Transform sizhe = template_obj.transform.parent.Find(chapter.fbDetail[toDisplay_index].Id.ToString());
        if (sizhe != null)
        {
            // farther is the table node that is moved to scroll the list.
            Transform farther = sizhe.parent;
            // The passed-in stage is preselected only once, and not during the newbie guide.
            // m_taskFbId is cleared so later chapter clicks do not select it again.
            if (!is_go && m_taskFbId != 0)           //如果副本的步骤到了这里，取消m_taskFbId的状态
            {
                m_taskFbId = 0;
                UICheckbox fbbutton = sizhe.GetComponent<UICheckbox>();
                if (fbbutton != null)
                {
                    // The preselected stage starts checked in the list, and m_checkFbId lets the
                    // enter button work without a click.
                    fbbutton.startsChecked = true;
                    m_checkFbId = chapter.fbDetail[toDisplay_index].Id;
                }
            }



            // When the preselected stage is past the third row, the list is scrolled so it shows.
            // For example, index 5 puts the table at y = 30 + 2*100 = 230.
            if (toDisplay_index > 2 && toDisplay_index < chapter.fbDetail.Count)
            {
                if (farther != null)
                {
                    farther.localPosition = new Vector3(-198, 30 + (toDisplay_index - 3) * 100, 0);
                }
            }
        }

        chapter_tilte.text = chapter.name;
    }



    void ChooseLigthFB(int chooseId)
    {
        // Chapters 1 to 8 are walked. Only the one equal to chooseId shows its "back" and "back1"
        // children.
        for (int i = 0; i < 8; i++)
        {
            StringBuilder back_str = new StringBuilder();

            back_str.AppendFormat("Camera/Body/backGround/map/chapter_{0}/back", i + 1);

            Transform child_obj = base.transform.Find(back_str.ToString());

            // A missing "back" skips the whole chapter, including its "back1".
            if (child_obj == null) continue;
            bool isactive = chooseId == (i + 1) ? true : false;
            child_obj.gameObject.SetActive(isactive);


            back_str = new StringBuilder();

            back_str.AppendFormat("Camera/Body/backGround/map/chapter_{0}/back1", i + 1);

            child_obj = base.transform.Find(back_str.ToString());

            if (child_obj == null) continue;

            child_obj.gameObject.SetActive(isactive);
        }
    }

    void CloseChapter()
    {
        chooseChapter_obj.SetActive(false);
    }

    void ClooseChooseFB()
    {
        // Set to 0, not -1, so the next DisplayChooseFB keeps difficulty 0 and does not derive a
        // default from the stars.
        choose_diff = 0;
        chooseDiff_obj.SetActive(false);
        mopup_obj.SetActive(false);
        ClearFbUI_obj.SetActive(false);
        dropInfo_obj.SetActive(false);
        mopupResult.SetActive(false);
    }

    //这个动画在选择副本时使用,这个动画播放完毕关闭chooseDiff_obj
    void OnFinishedCloseDiff(UITweener tweener)
    {
        chooseDiff_obj.SetActive(false);
    }

    void ClickDisplayDiff(GameObject btn)//点击章节副本上面的进入按钮，打开选择副本的UI
    {
        // m_checkFbId is set only when a stage button is picked or preselected. Zero means no
        // stage is chosen yet, so a prompt is shown.
        if (m_checkFbId != 0)
        {
            FTImageButton fbButton = chooseChapter_obj.transform.Find("offset/enter_btn").GetComponent<FTImageButton>();
            // The greyed sprite marks a stage that cannot be entered. ChooseOneFbWaitToEnter sets
            // it.
            if (fbButton != null && fbButton.normalSprite == "btn_4_1_")
            {
                return;
            }
            // Opens the difficulty panel for the picked stage, which replaces choose_fbId and
            // now_FBDetail.
            DisplayChooseFB(m_checkFbId);      //从小地图导航传进来的副本id显示在上面

            // Cleared so the enter button wants a fresh pick next time. The enter button's guide
            // is hidden as well.
            m_checkFbId = 0;
            fbButton.gameObject.transform.Find("TaskGuide").gameObject.SetActive(false);
        }
        else
        {
            string str = Localization.Localize("dungeon check");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);
        }
    }

    void ClickTeam()//点击一键扫荡的通关掉落
    {
        // The sweep and result panels are hidden before the drop list opens, so only one of them
        // shows.
        ClearFbUI_obj.SetActive(false);     //预防一键扫荡已近打开的情况下
        if (mopup_obj.activeSelf) mopup_obj.SetActive(false);
        if (mopupResult.activeSelf) mopupResult.SetActive(false);

        dropInfo_obj.SetActive(true);
        // Uses the stage and difficulty chosen at the moment of the click.
        ShowDropInfoWindow(choose_fbId, choose_diff);
    }

    void ClickEnterFB()                             //副本的进入
    {
        // No request is sent when no stage is chosen.
        if (now_FBDetail == null)
        {
            return;
        }
        // unlockstate is the highest difficulty index the player may enter. The message key is
        // built from choose_diff - 1.
        if (choose_diff > now_FBDetail.unlockstate)
        {
            // The difficulty name for the prompt is looked up from the key built here, and then
            // put into the "dungeon diff 1" message.
            string str = string.Format("hard {0}", choose_diff - 1);//普通，困难，地狱

            str = Localization.Localize(str);

            string new_str = string.Format(Localization.Localize("dungeon diff 1"), str);

            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, new_str);

            if (is_go)      //新手教学时提示切换到可以挑战的难度
            {
                GameObject taskGuide_obj = chooseDiff_obj.transform.Find("TaskGuide_1").gameObject;
                taskGuide_obj.SetActive(false);
                GameObject diffGuide_obj = null;
                // In the guide, a hint is shown on a lower difficulty button. Button and guide
                // names are offset by one from the difficulty index.
                if (choose_diff - 1 > now_FBDetail.unlockstate)
                {
                    // For example, choose_diff 2 with unlockstate 0 finds btn_1/Guide_0, and
                    // choose_diff 1 with unlockstate 0 also finds btn_1/Guide_0. With unlockstate
                    // 1, choose_diff 2 finds btn_2/Guide_1.
                    diffGuide_obj = chooseDiff_obj.transform.Find("offset/Kind/btn_" + (choose_diff - 1) + "/Guide_" + (choose_diff - 2)).gameObject;
                }
                else
                {
                    diffGuide_obj = chooseDiff_obj.transform.Find("offset/Kind/btn_" + choose_diff + "/Guide_" + (choose_diff - 1)).gameObject;
                }
                diffGuide_obj.SetActive(true);
            }

            return;
        }

        // The battle request carries the chapter, difficulty, stage id and role id. The model's
        // RequestBattlePVE handler sends it on.
        GM_BattlePVE_Request pve_request = new GM_BattlePVE_Request();
        pve_request.chapterid = chooseChapter;
        pve_request.hardlevel = choose_diff;
        pve_request.PVESceneID = choose_fbId;
        pve_request.roleid = (uint)FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        model.notifyfunction("RequestBattlePVE", pve_request);
    }

    void ClickAddTritedButton()
    {
        // Opens FTWindowsFatigue on the sub-window layer of the scene that GTSceneManager reports
        // as current.
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_chooseFB/fatigue", GTWindow.WindowLayer.SubWindow, typeof(FTWindowsFatigue));
    }

    void ClickMopup()                       //扫荡/挂机
    {
        if (now_FBDetail == null || now_FBDetail.fbSection == null)
        {
            return;
        }

        // Sweeping difficulty d needs at least (d+1)*3 stars on this stage, so 3 for index 0, 6
        // for 1 and 9 for 2.
        int checkStar = (choose_diff + 1) * 3;
        if (checkStar > now_FBDetail.fbSection.starNum)        //副本难度不够是不能使用挂机的
        {
            // The prompt names difficulty choose_diff and puts it into the "dungeon mopup diff 0"
            // message.
            string str = string.Format("hard {0}", choose_diff);
            str = Localization.Localize(str);
            string noStr = string.Format(Localization.Localize("dungeon mopup diff 0"), str);
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, noStr);
            return;
        }
        is_open_mopup = true;
        // The panel returns to its saved position and its tween is reset, so a later enable plays
        // from the start.
        mopup_obj.transform.localPosition = mopupInitLOC;       //清除上一次计算的步骤
        tweenMopup.Reset();
        ClearFbUI_obj.SetActive(true);
        mopup_obj.SetActive(true);

        // Any open drop list or sweep result is hidden, so only the sweep panel shows.
        if(dropInfo_obj.activeSelf) dropInfo_obj.SetActive(false);
        if(mopupResult.activeSelf) mopupResult.SetActive(false);
    }

    void OnFinishedDiff(UITweener tweener)
    {
        mopup_obj.SetActive(true);
        // Slides the panel from x 0 to 243 over 0.3 seconds. MovePostion does nothing while an
        // earlier tween is still running.
        MovePostion(mopup_obj, new Vector3(0, 0, -5), new Vector3(243, 0, -5), 0.3f, null);
    }

    void OnFinishDiffDrop(UITweener tweener)
    {
        ShowDropInfoWindow(choose_fbId, choose_diff);
        // Same slide as the sweep panel, 10 units lower, after the drop list is filled.
        MovePostion(dropInfo_obj, new Vector3(0, -10, -5), new Vector3(243, -10, -5), 0.3f, null);
    }

    void CloseMopup()               //关闭挂机的Window
    {
        ClearFbUI_obj.SetActive(false);
        mopup_obj.SetActive(false);
        is_open_mopup = false;
    }

    void OnFinishedmopup(UITweener tweener) //挂机动画播放完毕
    {
        // The sweep panel is checked first. The drop list is hidden only when the sweep panel is
        // not active.
        if (mopup_obj.activeSelf)
        {
            mopup_obj.SetActive(false);
            is_open_mopup = false;
        }
        else if (dropInfo_obj.activeSelf)//通关掉落的
        {
            dropInfo_obj.SetActive(false);
        }
    }

    #region 动作的控制

    void MovePostion(GameObject obj, Vector3 from, Vector3 to, float duration, UITweener.OnFinished finished)
    {
        TweenPosition tp = obj.GetComponent<TweenPosition>();
        // A tween that is still running is left to finish, and this call does nothing.
        if (tp != null && tp.enabled)
        {
            return;
        }
        if (tp != null)
        {
            // A finished tween is replaced with a new one, so from, to and timing take effect from
            // the start.
            Destroy(tp);
        }

        tp = obj.AddComponent<TweenPosition>();

        tp.from = from;
        tp.to = to;
        tp.method = UITweener.Method.EaseIn;
        tp.style = UITweener.Style.Once;
        tp.duration = duration;
        tp.onFinished = finished;
    }

    #endregion



    void DisplayChooseFB(int fbId)      //从小地图导航进来的显示副本
    {
        // choose_fbId changes before the lookup. A failed lookup still leaves the new id for the
        // drop and sweep handlers.
        choose_fbId = fbId;
        now_FBDetail = FBManage.getInitialize().getNowChooseFBDetail(10, chooseChapter, choose_fbId);
        if (now_FBDetail == null)
        {
            return;
        }

        if (now_FBDetail.fbSection == null || now_FBDetail.fbSection.info == null)
        {
            return;
        }
        // A stage with canEnter 0 shows the "dungeon enter 2" prompt and the panel stays closed.
        if (now_FBDetail.fbSection.canEnter == 0)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("dungeon enter 2"));
            return;
        }

        if (choose_diff == -1)      //自动选择Index标号
        {
            // With 0 stars the formula gives 0, and with 3 stars it gives 1.
            choose_diff = 2;
            if (now_FBDetail.fbSection.starNum < 9)
            {
                // With fewer than 9 stars the default difficulty is the number of full sets of
                // three stars. For example, 7 stars gives (7-1)/3 = 2, 5 gives 1 and 2 gives 0.
                // With 9 or more it stays 2.
                choose_diff = (now_FBDetail.fbSection.starNum - now_FBDetail.fbSection.starNum % 3) / 3;
            }
        }
        // Difficulty index is capped at 2, giving three levels, 0 to 2.
        if (choose_diff > 2)
        {
            choose_diff = 2;
        }


        // The stage list is swapped for the difficulty panel. DisplayDiffButton then checks
        // btn_(choose_diff+1).
        chooseChapter_obj.SetActive(false);
        chooseDiff_obj.SetActive(true);
        DisplayDiffButton();

        UILabel sweepLabel = chooseDiff_obj.transform.Find("btnsTable/ClearFB/Label").GetComponent<UILabel>();
        if (sweepLabel != null)
        {
            sweepLabel.text = Localization.Localize("dungeon mop");
        }
        //from here is choos diff
        //判断如果玩家在副本教学中，打开次级系统提示
        if (is_go)
        {
            GameObject Dguide_obj = chooseDiff_obj.transform.Find("TaskGuide_1").gameObject;
            Dguide_obj.SetActive(true);
        }
        // Always false here, so TaskGuide_2 is hidden each time the panel opens.
        bool dnowState = false;     //想普通难度提示切换到困难难度

        GameObject Dguide_goal = chooseDiff_obj.transform.Find("TaskGuide_2").gameObject;
        Dguide_goal.SetActive(dnowState);

        //类容
        GameObject content1_obj = chooseDiff_obj.transform.Find("offset/Table/award_star_1/icon_h").gameObject;
        GameObject content2_obj = chooseDiff_obj.transform.Find("offset/Table/award_star_2/icon_h").gameObject;
        GameObject content3_obj = chooseDiff_obj.transform.Find("offset/Table/award_star_3/icon_h").gameObject;

        UILabel content1_label = chooseDiff_obj.transform.Find("offset/Table/award_star_1/Label").GetComponent<UILabel>();
        UILabel content2_label = chooseDiff_obj.transform.Find("offset/Table/award_star_2/Label").GetComponent<UILabel>();
        UILabel content3_label = chooseDiff_obj.transform.Find("offset/Table/award_star_3/Label").GetComponent<UILabel>();

        //挑战奖励
        UILabel star_label = chooseDiff_obj.transform.Find("Star/Label").GetComponent<UILabel>();
        star_label.text = string.Format("{0}/9", now_FBDetail.fbSection.starNum);

        // All three star-condition icons start hidden. Only the chosen difficulty's flags turn
        // them on in the loop below.
        content1_obj.SetActive(false);
        content2_obj.SetActive(false);
        content3_obj.SetActive(false);

        UILabel title = chooseDiff_obj.transform.Find("Title").GetComponent<UILabel>();
        title.text = now_FBDetail.name;
        // Each difficulty entry maps to button btn_(i+1). The lock sprite is shown first and
        // hidden again when isUnlock is 1, and the label is then moved to fill its place.
        for (int i = 0; i < now_FBDetail.fbSection.info.Count; i++)
        {
            GameObject suo_obj = chooseDiff_obj.transform.Find("offset/Kind/btn_" + (i + 1) + "/suo").gameObject;

            suo_obj.SetActive(true);
            Transform label_obj = chooseDiff_obj.transform.Find("offset/Kind/btn_" + (i + 1) + "/Label");
            if (now_FBDetail.fbSection.info[i].isUnlock == 1)
            {
                suo_obj.SetActive(false); ;
                label_obj.localPosition = new Vector3(-41, -1.5f, 0);
            }

            // Only the chosen difficulty fills the reward area. When choose_diff is past the last
            // entry, the area keeps its earlier contents.
            if (choose_diff == i)        //初始化默认选择和其他选择
            {
                GM_FBSection_Difficulty diffcult = now_FBDetail.fbSection.info[i];
                bool one = diffcult.one == 0 ? false : true;        //星级奖励
                bool two = diffcult.two == 0 ? false : true;
                bool three = diffcult.three == 0 ? false : true;
                //挑战奖励
                UILabel star_award = chooseDiff_obj.transform.Find("offset/award/num").GetComponent<UILabel>();
                // readStarReward reads object_num from type_copy_star_reward, or 0 when there is
                // no row.
                star_award.text = readStarReward(choose_fbId, choose_diff).ToString();

                content1_obj.SetActive(one);
                content2_obj.SetActive(two);
                content3_obj.SetActive(three);

                content1_label.text = readDescribe(choose_fbId, 1, choose_diff);
                content2_label.text = readDescribe(choose_fbId, 2, choose_diff);
                content3_label.text = readDescribe(choose_fbId, 3, choose_diff);


                FTImageButton sign_button = chooseDiff_obj.transform.Find("offset/award/get_btn").GetComponent<FTImageButton>();
                // The claim button component is turned off here. The marker sprite below shows the
                // claim state.
                sign_button.enabled = false;

                GameObject Fsign_obj = sign_button.transform.Find("Sprite").gameObject;
                // 0 cannot be claimed, 1 can be claimed, 2 already claimed. The marker sprite is
                // shown for both 1 and 2.
                if (diffcult.getState == 0)         //0不能领取， 1，可以领取 2，已经领取
                {
                    Fsign_obj.SetActive(false);
                }
                else if (diffcult.getState == 1)
                {
                    Fsign_obj.SetActive(true);
                }
                else if (diffcult.getState == 2)
                {
                    Fsign_obj.SetActive(true);
                }

            }
        }

        mopup_label.text = now_FBDetail.name;
        string typeCopyRemark = string.Empty;

        LocalConifg config = LocalConifg.getInstance();
        localItem dropIndex_item;
        // Reads the type_copy row for this stage. The text shown is its monsterremark column.
        config.getLocalItem("type_copy", (uint)fbId, out dropIndex_item);

        // When several rows match, the last one read wins.
        while (dropIndex_item != null && dropIndex_item.read())
        {
            typeCopyRemark = dropIndex_item.getByColumnName("monsterremark", "0");
        }

        label_TipDes.text = typeCopyRemark;

        UILabel sendFightLabel = chooseDiff_obj.transform.Find("zhanlituijian").GetComponent<UILabel>();
        if (sendFightLabel != null)
        {
            sendFightLabel.text = Localization.Localize("needFight");
            // readFbNeedFighting opens the database for each call. The player's power is compared
            // with the stage's need: at least the need shows green, below it shows red. For
            // example, need 5000 and power 4800 shows red.
            if (FTPlayerLocal.roleInfo.m_fightvalue >= readFbNeedFighting(choose_fbId, choose_diff))
            {
                sendFightLabel.text += "[46FA42]" + readFbNeedFighting(choose_fbId, choose_diff).ToString() + Localization.Localize("FightSafe") + "[-]";
            }
            else
            {
                sendFightLabel.text += "[FF0000]" + readFbNeedFighting(choose_fbId, choose_diff).ToString() + Localization.Localize("FightDanger") + "[-]";
            }
        }
    }

    void ClickChooseDiff(GameObject btn_obj)    //点击选择副本难度
    {
        if (now_FBDetail == null)
        {
            // When no stage is held, the stage is looked up again from the current chapter and
            // stage id.
            now_FBDetail = FBManage.getInitialize().getNowChooseFBDetail(10, chooseChapter, choose_fbId);
        }
        if (now_FBDetail == null)
        {
            return;
        }
        if (now_FBDetail.fbSection == null || now_FBDetail.fbSection.info == null)
        {
            return;
        }
        // Buttons are named "btn_N", where N is a single digit at position 4 and is 1-based. It is
        // turned into a 0-based difficulty index, so "btn_2" becomes 1.
        string str = btn_obj.name.Substring(4, 1);
        int index = int.Parse(str);
        index = index - 1;
        choose_diff = index;

        // In the guide, the hint under the clicked button moves to the panel's TaskGuide_1.
        Transform selectGuide = btn_obj.transform.Find("Guide_" + choose_diff);
        if (selectGuide != null && selectGuide.gameObject.activeSelf)
        {
            selectGuide.gameObject.SetActive(false);     //将被点击难度副本下的提示切换为选择副本的窗口的提示
            GameObject guide_obj = chooseDiff_obj.transform.Find("TaskGuide_1").gameObject;
            guide_obj.SetActive(true);
        }

        // The checkboxes are made to match the new choice before the lock check, so a locked
        // difficulty still looks selected.
        DisplayDiffButton();

        //选择难度不够
        if (index > now_FBDetail.unlockstate)
        {
            string diff_name = string.Format("hard {0}", choose_diff - 1);//普通，困难，地狱

            diff_name = Localization.Localize(diff_name);

            string new_str = string.Format(Localization.Localize("dungeon diff 1"), diff_name);

            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, new_str);
        }

        //数据的显示
        for (int i = 0; i < now_FBDetail.fbSection.info.Count; i++)
        {
            if (choose_diff == i)        //初始化默认选择和其他选择
            {
                GM_FBSection_Difficulty diffcult = now_FBDetail.fbSection.info[i];
                bool one = diffcult.one == 0 ? false : true;        //星级奖励
                bool two = diffcult.two == 0 ? false : true;
                bool three = diffcult.three == 0 ? false : true;

                UILabel star_award = chooseDiff_obj.transform.Find("offset/award/num").GetComponent<UILabel>();
                star_award.text = readStarReward(choose_fbId, choose_diff).ToString();

                //类容
                GameObject content1_obj = chooseDiff_obj.transform.Find("offset/Table/award_star_1/icon_h").gameObject;
                GameObject content2_obj = chooseDiff_obj.transform.Find("offset/Table/award_star_2/icon_h").gameObject;
                GameObject content3_obj = chooseDiff_obj.transform.Find("offset/Table/award_star_3/icon_h").gameObject;

                content1_obj.SetActive(one);
                content2_obj.SetActive(two);
                content3_obj.SetActive(three);

                UILabel content1_label = chooseDiff_obj.transform.Find("offset/Table/award_star_1/Label").GetComponent<UILabel>();
                UILabel content2_label = chooseDiff_obj.transform.Find("offset/Table/award_star_2/Label").GetComponent<UILabel>();
                UILabel content3_label = chooseDiff_obj.transform.Find("offset/Table/award_star_3/Label").GetComponent<UILabel>();

                content1_label.text = readDescribe(choose_fbId, 1, choose_diff);
                content2_label.text = readDescribe(choose_fbId, 2, choose_diff);
                content3_label.text = readDescribe(choose_fbId, 3, choose_diff);


                FTImageButton sign_button = chooseDiff_obj.transform.Find("offset/award/get_btn").GetComponent<FTImageButton>();
                sign_button.enabled = false;

                GameObject Fsign_obj = sign_button.transform.Find("Sprite").gameObject;
                if (diffcult.getState == 0)         //0不能领取， 1，可以领取 2，已经领取
                {
                    Fsign_obj.SetActive(false);
                }
                else if (diffcult.getState == 1)
                {
                    Fsign_obj.SetActive(true);
                }
                else if (diffcult.getState == 2)
                {
                    Fsign_obj.SetActive(true);
                }

            }
        }

        UILabel sendFightLabel = chooseDiff_obj.transform.Find("zhanlituijian").GetComponent<UILabel>();
        if (sendFightLabel != null)
        {
            sendFightLabel.text = Localization.Localize("needFight");
            if (FTPlayerLocal.roleInfo.m_fightvalue >= readFbNeedFighting(choose_fbId, choose_diff))
            {
                sendFightLabel.text += "[46FA42]" + readFbNeedFighting(choose_fbId, choose_diff).ToString() + Localization.Localize("FightSafe") + "[-]";
            }
            else
            {
                sendFightLabel.text += "[FF0000]" + readFbNeedFighting(choose_fbId, choose_diff).ToString() + Localization.Localize("FightDanger") + "[-]";
            }
        }
    }


    void ClickGetReward()
    {
        if (now_FBDetail == null || now_FBDetail.fbSection == null || now_FBDetail.fbSection.info == null)
        {
            return;
        }

        GM_FBSection_Difficulty diffcult = null;
        // Picks info[choose_diff] when that index exists. diffcult stays null when choose_diff is
        // -1 or out of range.
        for (int i = 0; i < now_FBDetail.fbSection.info.Count; i++)
        {
            if (choose_diff == i)        //初始化默认选择和其他选择
            {
                diffcult = now_FBDetail.fbSection.info[i];
            }
        }

        // A claim is sent only for the chosen difficulty, and only when its state is claimable.
        if (diffcult == null || diffcult.getState != 1)
        {
            return;
        }
        GM_FBSection_GetReward_Request getReward = new GM_FBSection_GetReward_Request();
        getReward.copyID = choose_fbId;
        getReward.dif = choose_diff;
        // The star-reward claim carries the stage id and the difficulty index. getRewardReturn
        // handles the reply.
        model.notifyfunction("requestGetStarReward", getReward);
    }

    void getRewardReturn(GM_FBSection_GetReward_Result getReward)
    {
        // A prompt keyed by the result code is shown for every reply, successful or not.
        string str = string.Format("get reward {0}", getReward.result);
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(str));
        // The stage is found from the chapter and stage id in the reply, not from the current
        // choice.
        FBDetail fbDetail = FBManage.getInitialize().getNowChooseFBDetail(10, getReward.chapter, getReward.copyID);
        if (fbDetail.fbSection == null || fbDetail.fbSection.info == null || getReward.result != 1)
        {
            return;
        }

        for (int i = 0; i < fbDetail.fbSection.info.Count; i++)
        {
            GM_FBSection_Difficulty diffcult = fbDetail.fbSection.info[i];
            // After a successful claim the local state is changed to claimed, so the button does
            // not offer it again before the data is refreshed.
            if (getReward.dif == diffcult.dif)
            {
                diffcult.getState = 2;
            }
        }
        // The marker is updated only when the panel is showing the claimed difficulty.
        if (choose_diff == getReward.dif)
        {
            FTImageButton sign_button = chooseDiff_obj.transform.Find("offset/award/get_btn").GetComponent<FTImageButton>();
            GameObject Fsign_obj = sign_button.transform.Find("Sprite").gameObject;
            Fsign_obj.SetActive(true);
        }
    }

    void DisplayDiffButton()//显示副本难度按钮
    {
        if (btn_list == null)
        {
            // GetComponentsInChildren finds checkboxes at any depth under Kind. Only the one named
            // exactly btn_(choose_diff+1) ends up checked.
            btn_list = chooseDiff_obj.transform.Find("offset/Kind").GetComponentsInChildren<UICheckbox>();
        }

        // For example, choose_diff 1 checks "btn_2". With choose_diff -1 the name is "btn_0" and
        // no button is checked.
        string obj_name = "btn_" + (choose_diff + 1);
        for (int i = 0; i < btn_list.Length; i++)
        {
            btn_list[i].isChecked = false;

            if (obj_name.Equals(btn_list[i].name))
            {
                btn_list[i].isChecked = true;
            }
        }
    }


    void ClearChooseChapter()
    {
        for (int i = 0; i < nowFb_list.Count; i++)
        {
            GameObject obj = nowFb_list[i];
            // Destroy takes effect later in the frame. The list is cleared now so only new clones
            // are tracked.
            Destroy(obj);
        }
        nowFb_list.Clear();
    }

    void ClickLeftMopup()           //一键扫荡剿灭的左右选择箭头
    {
        // The open sound plays even when the count is already at its limit.
        PlayAudio(true);

        // This "left" arrow raises the count, which is held between 1 and 10.
        if (currentnum >= 10)
        {
            currentnum = 10;
            return;
        }
        currentnum++;
        OnSliderChange();
    }

    void ClickRightMopup()
    {
        PlayAudio(true);

        // This arrow lowers the count, and it never goes below 1.
        if (currentnum <= 1)
        {
            currentnum = 1;
            return;
        }
        currentnum--;
        OnSliderChange();
    }

    void OnSliderChange()           //Slider改变数值， 做出相应的改变
    {
        // For example, currentnum 3 with 5 scrolls shows 3, 3, 30 and "3/5", with no warning.
        chooseNum_label.text = currentnum.ToString();
        kill_label.text = currentnum.ToString();
        // Each sweep is shown as costing 10 fatigue.
        tired_label.text = (currentnum * 10).ToString();

        // Shown as count over owned scrolls. When the count is greater than the scrolls owned, the
        // warning below tells the player that diamonds will make up the difference.
        moupjuan_label.text = currentnum + "/" + maxrang;

        if (currentnum > maxrang)
        {
            mopup_warring_label.text = Localization.Localize("dungeon mopup 1");
        }
        else
        {
            mopup_warring_label.text = string.Empty;
        }

        // The table holding the scroll count is laid out again because the label width may have
        // changed.
        moupjuan.repositionNow = true;      //UITable重新排版
    }

    void requestAuqGoods()//挂机的上限
    {
        PlayAudio(true);

        // With zero fatigue the fatigue window opens, the same one used for server error 1, and no
        // request is sent.
        if (FTPlayerLocal.roleInfo.m_tiredValue == 0)
        {
            sweepFbError(1);
            return;
        }

        if (currentnum > maxrang)
        {
            // Scrolls the player lacks are bought with diamonds at ClearCostMoney each. For
            // example, 7 sweeps with 3 scrolls needs (7-3)*10 = 40 diamonds.
            int needMon = (currentnum - maxrang) * ClearCostMoney;
            string str = string.Format(Localization.Localize("dungeon mopup 0"), needMon);

            // Cancel sends nothing. Is_Ok starts the run only on OK.
            GTDialogManager.DialogBox(string.Empty, str, GTDialog.DialogStyle.OKCancel, Is_Ok);
			return;
        }

        // The result panel is cleared before mupup_num is set and the first sweep is requested, so
        // the totals from any earlier run do not carry into this one.
        DisplayMopup();
        mupup_num = currentnum;
        requestSweep();
    }
	
	private void Is_Ok(GTDialog dialog, GTDialog.Action action)
    {
        switch (action)
        {
            // On OK the same three steps run as the direct path: clear the result panel, set the
            // count owed and send the first single sweep.
            case GTDialog.Action.OK:
                DisplayMopup();
                mupup_num = currentnum;
                requestSweep();
                break;
            default:
                break;
        }
    }

    void returnSweepFb(GM_SweepFBReturn sweepfb)
    {
        // Any non-zero result stops the chain: the remaining count is reset and the fill is set to
        // a fixed width before the error is shown.
        if (sweepfb.result != 0)
        {
            mupup_num = 0;
            sprite_fill.transform.localScale = new Vector3(307, 12, 1);
            sweepFbError(sweepfb.result);
            return;
        }

        UILabel progress_exp = transform.Find("Camera/ClearFBUI/mopupResult/offset/Body/exp/num").GetComponent<UILabel>();
        // Exp and gold add up across the chained replies by parsing the label's current text.
        // DisplayMopup resets both to "0" before the first request, and that reset is needed for
        // the parse to start from a number.
        progress_exp.text = (sweepfb.getExp + int.Parse(progress_exp.text)).ToString();
        UILabel progress_gold = transform.Find("Camera/ClearFBUI/mopupResult/offset/Body/gold/num").GetComponent<UILabel>();
        progress_gold.text = (sweepfb.getGold + int.Parse(progress_gold.text)).ToString();

        for (int i = 0; i < sweepfb.sweepFBDrop.Count; i++)
        {
            // Rows are named by their running position across all replies of the run, so names
            // stay unique. For example, two drops in reply one give 0 and 1, and reply two
            // continues at 2.
            int index = obj_list.Count;
            GM_SweepFBDrop mb = sweepfb.sweepFBDrop[i];


            GameObject info = Instantiate(tempate_result) as GameObject;
            info.SetActive(true);
            info.name = index.ToString();
            info.transform.parent = tempate_result.transform.parent;     //设置UITable控制
            info.transform.localScale = Vector3.one;
            info.transform.localPosition = Vector3.zero;


            // Item data comes from the local object table by type id. The icon is loaded by a
            // coroutine, and the name shows as "item*count".
            Type_Object objObj = Local_Type_Object.getInstance().GetObj((uint)mb.objectTypeid);
            string iconStr = "icon/" + objObj.m_objecticon;

            UITexture icon_texture = info.transform.Find("icon").GetComponent<UITexture>();
            StartCoroutine(setTexture(iconStr, icon_texture));

            UILabel obj_name = info.transform.Find("name").GetComponent<UILabel>();
            obj_name.text = string.Format("{0}*{1}", objObj.m_name, mb.num);

            obj_list.Add(info);
        }

        // mupup_num counts the sweeps still owed. Each successful reply uses up one, and the next
        // single sweep is requested only while some remain, so sweeps run one after another and
        // never in parallel.
        mupup_num--;
        // Progress fill width: fraction of sweeps done times 291. With currentnum 4 and mupup_num
        // 1 left, weight = (1 - 0.25*1) * 291 = 218.25. Clamped at 0 so a negative count never
        // gives a negative scale.
        float weight = (1 - (1.0f / currentnum) * mupup_num);
        weight = weight <= 0 ? 0 : weight;
        weight = weight * 291;
        sprite_fill = transform.Find("Camera/ClearFBUI/mopupResult/offset/Body/schedule/fill").GetComponent<UISprite>();
        sprite_fill.transform.localScale = new Vector3(weight, 12, 1);

        if (mupup_num > 0)
        {
            // Sends the next single sweep, so the next reply continues the chain.
            requestSweep();
        }
        else
        {

            // Chain finished. The chosen count goes back to 1 for the next run.
            mupup_num = 0;
            currentnum = 1;
        }
        if (!mopupResult.activeSelf)
        {
            mopupResult.SetActive(true);
        }

        // Enabling the tween plays the sweep panel's close animation. OnFinishedmopup hides the
        // panel when it ends.
        if (mopup_obj.activeSelf)
        {
            tweenMopup.enabled = true;
            is_open_mopup = false;
        }

        UIGrid result_table = transform.Find("Camera/ClearFBUI/mopupResult/offset/Body/Panel/table").GetComponent<UIGrid>();
        // The grid lays out the new result rows.
        result_table.repositionNow = true;

        // Fatigue changes after a sweep. updateTried also refreshes the sweep labels.
        updateTried();      //挂机之后将体力刷新
    }

    void requestSweep()
    {
        GM_SweepFBRequest sweeoFb = new GM_SweepFBRequest();
        sweeoFb.fbtypeid = choose_fbId;
        sweeoFb.hardLV = choose_diff;
        // Each request asks for a single sweep. Multi-sweep runs are made by chaining replies in
        // returnSweepFb.
        sweeoFb.sweepNum = 1;
        model.notifyfunction("requestSweepFB", sweeoFb);
    }

    void DisplayMopup()             //挂机结果
    {
        UITexture icon_texturec = transform.Find("Camera/ClearFBUI/mopupResult/offset/Body/icon").GetComponent<UITexture>();
        // The icon is the backicon column of type_copy for now_FBDetail. This method needs
        // now_FBDetail to be set.
        string iconStrc = "icon/" + readICONData(now_FBDetail.Id);
        StartCoroutine(setTexture(iconStrc, icon_texturec));

        UILabel mopup_label = transform.Find("Camera/ClearFBUI/mopupResult/offset/Background/fbName").GetComponent<UILabel>();
        mopup_label.text = now_FBDetail.name;
        UILabel progress_exp = transform.Find("Camera/ClearFBUI/mopupResult/offset/Body/exp/num").GetComponent<UILabel>();
        progress_exp.text = "0";
        UILabel progress_gold = transform.Find("Camera/ClearFBUI/mopupResult/offset/Body/gold/num").GetComponent<UILabel>();
        progress_gold.text = "0";
        // The progress fill starts near zero width, and each sweep reply widens it.
        sprite_fill.transform.localScale = new Vector3(0.1f, 12, 1);

        for (int i = 0; i < obj_list.Count; i++)
        {
            Destroy(obj_list[i]);
        }

        obj_list.Clear();
    }

    void CloseMopupResult(GameObject obj)
    {
        PlayAudio(false);
        mopupResult.SetActive(false);
        // The count goes back to 1 and the labels are redrawn before the sweep panel is turned on
        // again.
        currentnum = 1;
        OnSliderChange();
        // mopup_obj sits under ClearFbUI_obj, so it shows again only when ClickMopup reactivates
        // the parent.
        mopup_obj.SetActive(true);
        ClearFbUI_obj.SetActive(false);
        is_open_mopup = true;
    }

    void sweepFbError(int result)
    {
        // The scroll count is read again first, so the labels and the diamond shortfall for error
        // 2 use fresh numbers.
        maxrang = bag.getAllcountBytypeid(1306530002u);    //接受到背包改变的通知后,修改挂机卷的值
        OnSliderChange();       //改变挂机卷的值显示

        GTScene scene = FTCharacterManager.GetManager().GetScene();
        switch (result)
        {
            // Error 1 opens the fatigue window. Codes 3 and 4 show prompts, and any other non-zero
            // code only refreshes the scroll labels.
            case 1:
                GTWindowManager.OpenWindow(scene, "ui/scene_chooseFB/fatigue", GTWindow.WindowLayer.Dialog, typeof(FTWindowsFatigue));
                break;
            case 2:
                // Diamonds still missing once the scroll shortfall is costed and the player's
                // diamonds are subtracted. For example, 5 sweeps, 2 scrolls and 12 diamonds gives
                // (5-2)*10 - 12 = 18.
                int needMon = (currentnum - maxrang) * ClearCostMoney - (int)FTPlayerLocal.roleInfo.diamond;
                GTDialogManager.DialogBoxNoMoneyTip(scene, needMon, null, false);
                break;
            case 3:
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("dungeon ret 5"));
                break;
            case 4:
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("dungeon ret 16"));
                break;
        }
    }



    void PlayAudio(bool isOpen)
    {
        if (isOpen)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }

    void ClickAddReward()       //打开奖励界面
    {
        // The flag sends the reply to the window branch. Nothing shown here resets it, so later
        // replies also take that branch.
        m_isClickGift = true;
        model.notifyfunction("requestAllRewards", null);

        // The reward button's guide is hidden once the button has been used.
        Transform guide_obj = base.transform.Find("Camera/Body/Anchor_TopLeft/offset/reward_btn/TaskGuide");
        if (guide_obj != null && guide_obj.gameObject.activeSelf)
        {
            guide_obj.gameObject.SetActive(false);
        }
    }

    void AddRewardOpen_return(GM_FBSection_AddRewardOpen_Return addReward_return)
    {
        // The same reply serves two uses. After a click it opens the reward window. On the startup
        // request it only updates the button and the red point.
        if (m_isClickGift)
        {
            // A click with no rewards listed shows the "dungeon reward no 0" prompt and opens no
            // window.
            if (addReward_return.rewards == null || addReward_return.rewards.Count == 0)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("dungeon reward no 0"));
                return;
            }
            // Kept until the window exists. OpenRewardWin passes it to the window's listener.
            reward_return = addReward_return;
            GTScene scene = FTCharacterManager.GetManager().GetScene();
            GTWindowManager.OpenWindow(scene, "ui/scene_chooseFB/reward", GTWindow.WindowLayer.Dialog, typeof(FTWinodowsFBReward), OpenRewardWin);
        }
        else
        {
            if (addReward_return.rewards == null || addReward_return.rewards.Count == 0)
            {
                // When no rewards exist at startup, the reward button is hidden.
                Transform obj = base.transform.Find("Camera/Body/Anchor_TopLeft/offset/reward_btn");
                if (obj != null)
                {
                    obj.gameObject.SetActive(false);
                }
                return;
            }

            for (int i = 0; i < addReward_return.rewards.Count; i++)
            {
                GM_StarReward sr = addReward_return.rewards[i];
                // The first reward with a non-zero status lights the red point and stops the loop.
                // Each status of 0 clears it first.
                if (sr.status == 0)
                {
                    ClientEvent.singleton().sendEvent(EventId.NotifyShowRedPoint, new SetShowRedPoint(false, 0));
                }
                else
                {
                    ClientEvent.singleton().sendEvent(EventId.NotifyShowRedPoint, new SetShowRedPoint(true, sr.needStar));
                    break;
                }
            }
        }
    }

    void OpenRewardWin(GTWindow win)
    {
        if (win == null)
        {
            return;
        }
        FBStarReward_Listen rewardWin = win.GetComponent<FBStarReward_Listen>();
        if (rewardWin == null)
        {
            return;
        }
        // The reward window is filled with the reply that was stored before it opened.
        rewardWin.Init(reward_return);
    }



    /// <summary>
    /// 拖动地图操作
    /// </summary>
    /// <param name="press"></param>
    public void OnPress(bool press)
    {
        // Only a release after a drag is handled. Pressing, or releasing without a drag, does
        // nothing here.
        if (!press && is_drag)
        {
            Vector3 local_pos = parent_obj.transform.localPosition;
            // On release, a map dragged past the left limit glides back to -screen_W. To the right
            // of the limit it stays where it was left.
            if (local_pos.x < -screen_W)
            {
                star_position = local_pos.x;
                end_position = -screen_W;
                is_move = true;
            }
            return;
        }

    }

    /// <summary>
    /// 地图拖动
    /// </summary>
    /// <param name="vec"></param>
    public void OnDrag(Vector2 vec)
    {
        // is_drag stays set after the drag, so the next ClickChapter returns early once and clears
        // it.
        is_drag = true;
        Vector3 local_pos = parent_obj.transform.localPosition;
        // The raw drag delta is added in the map parent's local units.
        local_pos.x += vec.x;
        local_pos.y += vec.y;

        // The map may go move_width further to the left than to the right, which leaves room for
        // the right-hand side of the map.
        float xTemp = screen_W + move_width;

        // Continuing the Start example, x is held between -(80 + 478) = -558 and 80, and y between
        // -0 and 0.
        if (local_pos.x > screen_W)
        {
            local_pos.x = screen_W;
        }
        else if (local_pos.x < -xTemp)
        {
            local_pos.x = -xTemp;
        }

        if (local_pos.y > screen_H)
        {
            local_pos.y = screen_H;
        }
        else if (local_pos.y < -screen_H)
        {
            local_pos.y = -screen_H;
        }
        parent_obj.transform.localPosition = local_pos;
    }

    /// <summary>
    /// 副本移动
    /// </summary>
    /// <param name="btn"></param>
    void CountMove(GameObject btn)
    {
        if (btn == null)
        {
            StringBuilder str = new StringBuilder();
            str.AppendFormat("Camera/Body/backGround/map/chapter_{0}", chooseChapter);
            btn = base.transform.Find(str.ToString()).gameObject;
        }

        // Both points are in screen pixels. The difference is how far the chapter button sits from
        // the map's centre.
        center_pos = m_camera.WorldToScreenPoint(map_obj.transform.position);

        Vector3 move_vec = m_camera.WorldToScreenPoint(btn.transform.position);

        float dis_x = center_pos.x - move_vec.x;
        float dis_y = center_pos.y - move_vec.y;

        // A distance of exactly 0 counts as negative and so takes the wider left-side limit.
        float sign_x = dis_x > 0 ? 1 : -1;
        float sign_y = dis_y > 0 ? 1 : -1;

        // Target offset that brings the chapter button to the map's centre, clamped to the drag
        // limits. A leftward move gets the extra move_width.
        float xTemp = screen_W;
        if (sign_x == -1)
        {
            xTemp = screen_W + move_width;
        }

        // The distance becomes the new local position, not an amount added to the current one. A
        // distance past screen_W jumps to the limit. For example, dis_x -300 with screen_W 80 and
        // move_width 478 gives -558, and dis_x 50 gives 50.
        float temp_x = Mathf.Abs(dis_x) >= screen_W ? sign_x * (xTemp) : dis_x;
        float temp_y = Mathf.Abs(dis_y) >= (screen_H) ? sign_y * (screen_H) : dis_y;

        Vector3 circnt = parent_obj.transform.localPosition;

        Vector3 to = new Vector3(temp_x, temp_y, 0);

        // Any running map tween is replaced. click_move blocks chapter clicks until MapMoveEnd
        // runs.
        TweenPosition tp = parent_obj.GetComponent<TweenPosition>();
        if (tp != null)
        {
            Destroy(tp);
        }

        tp = parent_obj.AddComponent<TweenPosition>();
        tp.duration = 0.6f;
        tp.from = circnt;
        tp.to = to;
        tp.style = UITweener.Style.Once;
        tp.method = UITweener.Method.EaseIn;
        tp.onFinished = MapMoveEnd;
        // This flag makes chapter clicks return early until MapMoveEnd clears it.
        click_move = true;
    }

    /// <summary>
    /// 地图移动结束
    /// </summary>
    /// <param name="tewwner"></param>
    void MapMoveEnd(UITweener tewwner)
    {
        click_move = false;
    }

    /// <summary>
    /// 读文件
    /// </summary>
    /// <returns></returns>
    int GetNum(int type, int level)
    {
        // The database is opened before each query. A failed open is logged and the query still
        // runs.
        LocalConifg config = LocalConifg.getInstance();
        bool ret_val = config.open("game.db");
        if (!ret_val)
        {
            Helper.LogError("open local db failed");
        }
        int val = 0;
        localItem item_obj = null;
        // Property type 0 is read as the maximum fatigue for the VIP level. When there is no row
        // the result is 0.
        string sql_str = "select * from type_vipaccess where viplevel=" + level + " and propertytype=" + type + ";";
        ret_val = config.getLocalItem(sql_str, out item_obj);
        if (ret_val && item_obj != null && item_obj.read())
        {
            val = item_obj.getByColumnName("propertyvalue", 0);
        }
        else return val;

        item_obj.close();
        return val;
    }

    /// <summary>
    /// 副本背景IconString
    /// </summary>
    /// <param name="fbid"></param>
    /// <returns></returns>
    string readICONData(int fbid)
    {
        // Returns the backicon column of the stage's type_copy row, or an empty string when there
        // is no row.
        LocalConifg config = LocalConifg.getInstance();
        bool ret_val = config.open("game.db");
        if (!ret_val)
        {
            Helper.LogError("open local db failed");
        }
        string val = string.Empty;
        localItem item_obj = null;
        string sql_str = "select * from type_copy where id=" + fbid + ";";
        ret_val = config.getLocalItem(sql_str, out item_obj);
        if (ret_val && item_obj != null && item_obj.read())
        {
            val = item_obj.getByColumnName("backicon", string.Empty);
        }
        else return val;

        item_obj.close();
        return val;
    }

    int readStarNum(int fbid)
    {
        // Returns the unlockstar column of type_copy for the stage, or 0 when there is no row.
        // Start compares it with the player's star total.
        LocalConifg config = LocalConifg.getInstance();
        bool ret_val = config.open("game.db");
        if (!ret_val)
        {
            Helper.LogError("open local db failed");
        }
        int val = 0;
        localItem item_obj = null;
        string sql_str = "select * from type_copy where id=" + fbid + ";";
        ret_val = config.getLocalItem(sql_str, out item_obj);
        if (ret_val && item_obj != null && item_obj.read())
        {
            val = item_obj.getByColumnName("unlockstar", 0);
        }
        else return val;

        item_obj.close();
        return val;
    }

    /// <summary>
    /// 读取描述符
    /// </summary>
    /// <param name="fbid"></param>
    /// <param name="star"></param>
    /// <param name="diff"></param>
    /// <returns></returns>
    string readDescribe(int fbid, int star, int diff)
    {
        LocalConifg config = LocalConifg.getInstance();
        bool ret_val = config.open("game.db");
        if (!ret_val)
        {
            Helper.LogError("open local db failed");
        }
        string val = string.Empty;
        localItem item_obj = null;
        // One row per stage, star slot 1 to 3 and difficulty. Its describe text labels that star
        // condition, and missing rows give an empty label.
        string sql_str = "select * from type_copy_star where copyid=" + fbid + " and copystar=" + star + " and copydifficulty=" + diff + ";";
        ret_val = config.getLocalItem(sql_str, out item_obj);
        if (ret_val && item_obj != null && item_obj.read())
        {
            val = item_obj.getByColumnName("describe", string.Empty);
        }
        else return val;

        item_obj.close();
        return val;
    }

    int readFbNeedFighting(int fbid, int diff)
    {
        LocalConifg config = LocalConifg.getInstance();
        bool ret_val = config.open("game.db");
        if (!ret_val)
        {
            Helper.LogError("open local db failed");
        }
        int val = 0;
        localItem item_obj = null;
        // Recommended power for a stage and difficulty, from type_copy_fighting. It is 0 when
        // missing, which always reads as enough.
        string sql_str = "select * from type_copy_fighting where copyid=" + fbid + " and copydifficulty=" + diff + ";";
        ret_val = config.getLocalItem(sql_str, out item_obj);
        if (ret_val && item_obj != null && item_obj.read())
        {
            val = item_obj.getByColumnName("fighting", 0);
        }
        else return val;

        item_obj.close();
        return val;
    }

    int readStarReward(int fbid, int diff)
    {
        LocalConifg config = LocalConifg.getInstance();
        bool ret_val = config.open("game.db");
        if (!ret_val)
        {
            Helper.LogError("open local db failed");
        }
        int val = 0;
        localItem item_obj = null;
        // Star reward amount for a stage and difficulty, from the object_num column. It is 0 when
        // missing.
        string sql_str = "select * from type_copy_star_reward where copyid=" + fbid + " and copydifficulty=" + diff + ";";
        ret_val = config.getLocalItem(sql_str, out item_obj);
        if (ret_val && item_obj != null && item_obj.read())
        {
            val = item_obj.getByColumnName("object_num", 0);
        }
        else return val;

        item_obj.close();
        return val;
    }

    void CloseWin()     //关闭界面
    {
        // The window component is this window's GTWindow and is passed by ref to the manager's
        // close call.
        GTWindow win = transform.GetComponent<FTWindowsChooseFB>();
        if (win != null)
        {
            GTWindowManager.CloseWindow(ref win);
        }
    }

    void OnDestroy()
    {
        // Matches the two registrations in Start, so the event hub stops calling into this window
        // once it is destroyed.
        ClientEvent.singleton().unregisterEvent(EventId.NotifyFBGiftDistory, onDistoryGift);
        ClientEvent.singleton().unregisterEvent(EventId.NotifyShowRedPoint, onShowRedPoint);
    }

    /// <summary>
    /// 异步加载图片
    /// </summary>
    /// <param name="texturename"></param>
    /// <param name="texture"></param>
    /// <returns></returns>
    public IEnumerator setTexture(string texturename, UITexture texture)
    {
        PakFileManager pFileManger = PakFileManager.getInstance();
        if (pFileManger == null)
            yield return 0;

        TextureHolder holder = new TextureHolder();
        // Waits until the pak loader has filled holder. The texture and shader are then set on the
        // same UITexture.
        yield return StartCoroutine(pFileManger.getTextureFromPak(texturename, holder));
        texture.mainTexture = holder.m_Texture;
        texture.shader = Shader.Find("Unlit/Transparent Colored");
    }

    void onDistoryGift(EventId eveId, EventBase eveData)
    {
        // Hides the reward button when the gift event arrives.
        Transform obj = base.transform.Find("Camera/Body/Anchor_TopLeft/offset/reward_btn");
        if (obj != null)
        {
            obj.gameObject.SetActive(false);
        }
    }

    void onShowRedPoint(EventId eveId, EventBase eveData)
    {
        // The event data is cast to SetShowRedPoint. Any other type would throw here.
        SetShowRedPoint showData = (SetShowRedPoint)eveData;
        Transform obj = base.transform.Find("Camera/Body/Anchor_TopLeft/offset/reward_btn/redPoint");
        Transform guide_obj;
        if (obj != null)
        {
            if (showData.m_isShow)
            {
                obj.gameObject.SetActive(true);
            }
            else
            {
                obj.gameObject.SetActive(false);
            }
            // The reward button guide is shown only when the reward needing 10 stars is the one
            // flagged, and only outside the newbie guide.
            if (showData.m_needStar == 10 && !is_go)
            {
                guide_obj = base.transform.Find("Camera/Body/Anchor_TopLeft/offset/reward_btn/TaskGuide");
                if (guide_obj != null && !guide_obj.gameObject.activeSelf)
                {
                    guide_obj.gameObject.SetActive(true);
                }
            }
            else
            {
                guide_obj = base.transform.Find("Camera/Body/Anchor_TopLeft/offset/reward_btn/TaskGuide");
                if (guide_obj != null && guide_obj.gameObject.activeSelf)
                {
                    guide_obj.gameObject.SetActive(false);
                }
            }
        }
    }


    /// <summary>
    /// 通关掉落，固定掉落
    /// </summary>
    void ShowDropInfoWindow(int fbid, int diff)
    {
        // Old rows are removed at once, so the template lookup and table layout below see only
        // fresh rows.
        destoryDropInfoObject();

        LocalConifg config = LocalConifg.getInstance();
        bool ret_val = config.open("game.db");
        if (!ret_val)
        {
            Helper.LogError("open local db failed");
        }
        localItem dropIndex_item;

        // Drop rows are keyed by stage and difficulty index. Every matching row is walked, not
        // just the first.
        string sql_drop_str = "select * from type_copyloot where copyid=" + fbid + " and copylevelid=" + diff + ";";
        ret_val = config.getLocalItem(sql_drop_str, out dropIndex_item);

        Transform panel = dropInfo_obj.transform.Find("Panel/table");
        GameObject dropInfo_tem = panel.Find("item").gameObject;
        while (ret_val && dropIndex_item != null && dropIndex_item.read())
        {
            int dropIndex = dropIndex_item.getByColumnName("objectid", 0);
            int dropIndex_pos = dropIndex_item.getByColumnName("position", 0);
            int drop_pro = dropIndex_item.getByColumnName("profession", 0);
            // A profession of -1 means the drop is for every class. Rows for other classes are
            // skipped.
            if (drop_pro != -1 && drop_pro != (int)FTPlayerLocal.Instance().profession)
            {
                continue;
            }
            GameObject itemDrop_obj = Instantiate(dropInfo_tem) as GameObject;
            itemDrop_obj.transform.parent = dropInfo_tem.transform.parent;
            // Each row is named after its position column and placed at the template's spot before
            // the table lays it out.
            itemDrop_obj.name = dropIndex_pos.ToString();
            itemDrop_obj.transform.localScale = Vector3.one;
            itemDrop_obj.transform.localPosition = new Vector3(154.5f, -44.5f, 0);
            itemDrop_obj.SetActive(true);

            obj_dropList.Add(itemDrop_obj);


            Type_Object obj = Local_Type_Object.getInstance().GetObj((uint)dropIndex);
            //IconTexure
            UITexture dropIcon_obj = itemDrop_obj.transform.Find("Icon").GetComponent<UITexture>();
            if (dropIcon_obj != null && obj != null)
            {
                string iconStr = "icon/" + obj.m_objecticon;
                // This uses the pak manager's direct-return texture call, not the coroutine used
                // for sweep results.
                dropIcon_obj.mainTexture = PakFileManager.getInstance().getTextureFromPak(iconStr);
            }

            UILabel dropObj_Name = itemDrop_obj.transform.Find("name").GetComponent<UILabel>();
            if (dropObj_Name != null)
            {
                // The colour prefix from the object table comes before the item name in the label.
                dropObj_Name.text = obj.s_color + obj.m_name;
            }
            if (dropObj_Name != null)
            {
                dropObj_Name.transform.localPosition = new Vector3(-65, -8, 0);
            }
        }

        UITable dropTable = panel.GetComponent<UITable>();
        if (dropIndex_item != null)
        {
            // The row reader is closed once the walk ends, including when no rows matched.
            dropIndex_item.close();
        }

        if (!dropInfo_obj.activeSelf)
        {
            dropInfo_obj.SetActive(true);
        }

        if (dropTable != null)
        {
            // The layout runs after the list is made active, so the new rows are positioned.
            dropTable.Reposition();
        }

        UIDraggablePanel table = dropInfo_obj.transform.Find("Panel").GetComponent<UIDraggablePanel>();
        if (table != null)
        {
            table.ResetPosition();
        }

        UILabel sweepLabel = chooseDiff_obj.transform.Find("btnsTable/ClearFB/Label").GetComponent<UILabel>();
        if (sweepLabel != null)
        {
            sweepLabel.text = Localization.Localize("dungeon mop");
        }
        // Showing drops closes the sweep panel and its container, so the two never show together.
        is_open_mopup = false;
        mopup_obj.SetActive(false);
        ClearFbUI_obj.SetActive(false);
    }

    void CloseDropInfoWindow()      //通关掉落按钮的关闭按钮main_teamclose_btn
    {
        dropInfo_obj.SetActive(false);
        destoryDropInfoObject();
    }

    /// <summary>
    /// 清除弹窗Obj资源，目前有挂机的奖励弹窗（奖励），通关掉落弹窗（掉落）
    /// </summary>
    void destoryDropInfoObject()
    {
        for (int i = 0; i != obj_dropList.Count; i++)
        {
            // Destroyed at once rather than at the end of the frame, so the table repositions
            // without the old rows.
            DestroyImmediate(obj_dropList[i]);
        }
        obj_dropList.Clear();
    }


    void ChooseOneFbWaitToEnter(GameObject obj)   //选择一个蒙板来提示玩家可以切换副本
    {
        // Relies on the stage button being named by its id, as ClickChapter names each clone.
        m_checkFbId = int.Parse(obj.name);
        FTImageButton enterFB = chooseChapter_obj.transform.Find("offset/enter_btn").GetComponent<FTImageButton>();
        ChapterDetail chapter = FBManage.getInitialize().getNowChapterDetail(10, chooseChapter);
        for (int i = 0; i != chapter.fbDetail.Count; i++)
        {
            FBDetail fb = chapter.fbDetail[i];
            if (m_checkFbId == fb.Id && enterFB != null)
            {
                // Enterable stages get the normal sprites. Others get the greyed "btn_4_1_"
                // sprites, which ClickDisplayDiff checks to refuse entry.
                if (fb.fbSection != null && fb.fbSection.canEnter == 1)
                {
                    enterFB.enabled = true;
                    enterFB.target.spriteName = "btn_4_n";
                    enterFB.normalSprite = "btn_4_n";
                    enterFB.pressedSprite = "btn_4_h";
                    enterFB.disabledSprite = "btn_4_h";
                }
                else
                {
                    enterFB.enabled = false;
                    enterFB.target.spriteName = "btn_4_1_";
                    enterFB.normalSprite = "btn_4_1_";
                    enterFB.pressedSprite = "btn_4_1_";
                    enterFB.disabledSprite = "btn_4_1_";
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("dungeon tongguan"));
                }
            }
        }
        // If the enter button's guide is already on, the guide is not moved again.
        if (enterFB.gameObject.transform.Find("TaskGuide").gameObject.activeSelf)
        {
            return;
        }
        if (is_go)
        {
            if (enterFB.enabled)
            {
                // In the guide, the hint moves from the picked stage to the enter button when the
                // stage can be entered.
                if (obj.transform.Find("TaskGuide") != null
                    && obj.transform.Find("TaskGuide").gameObject.activeSelf)
                {
                    obj.transform.Find("TaskGuide").gameObject.SetActive(false);
                    enterFB.gameObject.transform.Find("TaskGuide").gameObject.SetActive(true);
                }
            }
            else  //搜索可以提示的Fbid,现在只是当前选择的有提示点当当前可以挑战
            {
                // Guide search: walks back through lower stage ids, stopping above 1000, to find
                // one that can be entered and move the guide hint onto it.
                while ((m_checkFbId -= 1) > 1000)
                {
                    // The search changes m_checkFbId itself. Afterwards it holds the enterable
                    // stage found, or 1000 when none is found. For example, a locked 1005 tries
                    // 1004 down to 1001.
                    Transform fbchooseObj = obj.transform.parent.Find(m_checkFbId.ToString());
                    if (fbchooseObj != null && fbchooseObj.Find("TaskGuide") != null)
                    {
                        // Stages on the way that cannot be entered have their guide hidden. The
                        // first one that can be entered gets the guide and ends the search.
                        if (!getCanIntoFb(m_checkFbId))
                        {
                            if (fbchooseObj.Find("TaskGuide").gameObject.activeSelf)
                            {
                                fbchooseObj.Find("TaskGuide").gameObject.SetActive(false);
                            }
                        }
                        else
                        {
                            if (!fbchooseObj.Find("TaskGuide").gameObject.activeSelf)
                            {
                                fbchooseObj.Find("TaskGuide").gameObject.SetActive(true);
                            }
                            if (obj.transform.Find("TaskGuide").gameObject.activeSelf)
                            {
                                obj.transform.Find("TaskGuide").gameObject.SetActive(false);
                            }
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 选择的副本是否可以进入
    /// </summary>
    /// <param name="fbid"></param>
    /// <returns></returns>
    private bool getCanIntoFb(int fbid)
    {
        // Compares against m_checkFbId rather than fbid. In the guide search the two are equal, so
        // the answer is for the stage being tried.
        ChapterDetail chapter = FBManage.getInitialize().getNowChapterDetail(10, chooseChapter);
        for (int i = 0; i != chapter.fbDetail.Count; i++)
        {
            FBDetail fb = chapter.fbDetail[i];
            if (m_checkFbId == fb.Id)
            {
                if (fb.fbSection != null && fb.fbSection.canEnter == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        // A stage id that is not in the current chapter counts as not enterable.
        return false;
    }

    void BtnClick_Skill()
    {
        // Skill and pet buttons hand off to the main UI's system-button handler.
        UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_SKILL);
    }

    void BtnClick_Pet()
    {
        UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_PET);
    }
}
