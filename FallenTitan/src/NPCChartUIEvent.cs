/*
 * Drives the NPC dialogue window: on Start it binds to the task model, opens the local game
 * database and asks the model for the task list. When the list arrives, LoadUI picks one of two
 * layouts for the NPC id read from the sibling FTWindowNPCChart. One is plain chat or a
 * shop-button panel, built from type_npc rows. The other is a task panel showing the accept or
 * commit text page by page, plus rewards and an accept or commit button. Buttons are rewired at
 * runtime by handler name, so the Click methods run through UIButtonMessage. Model replies to
 * accept or commit requests close the window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PBMessage;
using FallenTitan;

public class NPCChartUIEvent : MonoBehaviour
{
    //定义NPC所有任务的数组

    List<GMTask> listTasks;
    /// <summary>
    /// The task being shown in the task panel; once set, ShowTaskChart leaves its text and rewards
    /// as they are on later calls.
    /// </summary>
    GMTask m_current_task;
    /// <summary>
    /// Maps readable colour tags such as "[red]" to NGUI hex colour codes; filled by InitColor and
    /// used by addcolorToString and GetColorByFlag.
    /// </summary>
    Dictionary<string, string> colordict;

    /// <summary>
    /// Pages of the current task text, produced by splitting on '$' (or '|'); showchartIndex points
    /// into it.
    /// </summary>
    string[] chartcontent;
    /// <summary>
    /// Index of the page on screen; ClickNextChart keeps incrementing it past the last page, and
    /// each click after that re-sends the chart notification.
    /// </summary>
    int showchartIndex;
    /// <summary>
    /// NPC id copied from FTWindowNPCChart by GetNPCID; every type_npc style lookup keys its SQL on
    /// this value, so it must be set before those helpers run.
    /// </summary>
    int currentnpcid;
    /// <summary>
    /// GMID of the task shown, sent with SendAcceptTask or SendCommitTask.
    /// </summary>
    long currenttaskid;
    /// <summary>
    /// Holds the E_TASK_STATUS value of the shown task; ShowBottomButtonByTaskStatus and the page
    /// choice in ShowTaskChart both branch on it.
    /// </summary>
    int currenttaskstatus; //任务状态 0 可用，1 已完成，2 完成不可重复

    /// <summary>
    /// The task model; stays null if the manager has no task model, in which case Start stops
    /// before any registration.
    /// </summary>
    BaseModel model;
    /// <summary>
    /// Becomes true once LoadUI has found a task for this NPC; after that, a refresh with no
    /// matching task closes the window instead of falling back to plain chat.
    /// </summary>
    bool bDialogClose;

    /// <summary>
    /// Shared easing curve for the slide and fade tweens: it starts at 0 with slope 3 and ends at 1
    /// with slope 0, so motion is fast at first and settles at the end.
    /// </summary>
    static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));
    // Use this for initialization
    void Start()
    {
        // Starts empty so the task lookups can iterate before ReceiveData supplies the model's
        // list.
        listTasks = new List<GMTask>(); //初始化

        // The model is fetched only if the manager reports it exists; otherwise model stays null
        // and Start returns below.
        bool checkmodel = ModelManager.GetModelManager().CheckModelByName(Model_Type.Model_Task);
        if (checkmodel)
        {
            model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Task);
        }

        if (model == null)
        {
            return;
        }

        // The returned flag is not checked here; later lookups go through the same LocalConifg
        // singleton and simply find no row if the open failed.
        LoadDataFromDB();
        // Must run before any page is shown, because addcolorToString iterates colordict.
        InitColor(); //初始化字体的颜色
        //变化处理注册
        model.RegisterViewObject("ReceiveData", gameObject);
        // Each registered name matches a handler method of this class (ReceiveData,
        // updateAcceptTask, ReceiveTaskResoult, ReceiveCommitTaskResoult, isPlayVideo).
        model.RegisterViewObject("updateAcceptTask", gameObject);
        model.RegisterViewObject("ReceiveTaskResoult", gameObject);
        model.RegisterViewObject("ReceiveCommitTaskResoult", gameObject);
        model.RegisterViewObject("isPlayVideo", gameObject);
        // The task list is requested only after all registrations, so its reply is delivered to
        // ReceiveData, which then builds the UI.
        model.notifyfunction("SendData", null);

        // Stretches the black backing sprite of each of the three panels vertically by the screen
        // scale; run once, since a second call would scale again.
        setButtomScale("Camera/AnchorBottom/Panel/npc-chart/bk/Sprite (black)");
        setButtomScale("Camera/AnchorBottom/Panel/npc-store/bk/Sprite (black)");
        setButtomScale("Camera/AnchorBottom/Panel/npc-task/bk/Sprite (black)");
    }

    /// <summary>
    /// Runs whenever this component is disabled, including when the window closes. It restores
    /// camera control and sends ClickNpcReturn. The move type is set before the state change is
    /// requested.
    /// </summary>
    void OnDisable()
    {
        FTCameraControlManage.m_move_type = FTTRigger.Attribute.CameraMoveType.SmoothMove;
        FTCameraControlManage.GetInstance().gotoState(1);
        ClientEvent.singleton().sendEvent(EventId.ClickNpcReturn, null);
    }

    /// <summary>
    /// Copies the NPC id from the FTWindowNPCChart on the same object; if that component is
    /// missing, currentnpcid keeps its previous value, which is 0 at first.
    /// </summary>
    public void GetNPCID()
    {
        FTWindowNPCChart windchart = gameObject.GetComponent<FTWindowNPCChart>();
        if (windchart != null)
        {
            currentnpcid = windchart.GetNPCID();
        }
    }

    /// <summary>
    /// Handler for the model's task data. A non-null payload is treated as TaskData, and its task
    /// list replaces listTasks only when that list is non-null. LoadUI runs in every case, so a
    /// null payload still redraws from the list already held.
    /// </summary>
    void ReceiveData(object objTasks)
    {
        if (objTasks != null)
        {
            TaskData task = (TaskData)objTasks;

            if (task != null && task.m_all_task != null)
            {
                listTasks = task.m_all_task;
            }
        }
        LoadUI();
    }

    /// <summary>
    /// Multiplies only the y scale of the node at path by FTSceneManager.screenScale; for example,
    /// y 1 with screenScale 1.2 becomes 1.2 while x and z stay. A missing path is ignored.
    /// </summary>
    void setButtomScale(string path)
    {
        Transform trans = transform.Find(path);
        if (trans != null)
        {
            Vector3 localscale = trans.localScale;
            trans.localScale = new Vector3(localscale.x, localscale.y * FTSceneManager.screenScale, localscale.z);
        }
    }

    /// <summary>
    /// A null result is ignored and the window stays open. A result with m_byte 2 is reset to 0 in
    /// place, so any other holder of that object sees 0. The window is then closed through
    /// FTFunctionClass.
    /// </summary>
    void ReceiveTaskResoult(TaskResult resoult)
    {
        if (resoult == null)
        {
            return;
        }

        if (resoult.m_byte == 2u)
        {
            resoult.m_byte = 0u;
        }

        FTFunctionClass.CloseWindow(transform);
    }

    /// <summary>
    /// The window closes whatever the commit result value is.
    /// </summary>
    void ReceiveCommitTaskResoult(uint result)
    {
        GuideType npctap = GuideType.TaskNpc;
        if (NewGuidanceManage.GetInterface().is_RunGuide(npctap))
        {
 
        }

        CloseWindow();
    }

    /// <summary>
    /// Closes the window after an accept reply regardless of the result code.
    /// </summary>
    void updateAcceptTask(int result)
    {
        CloseWindow();
    }

    /// <summary>
    /// Decides which layout to show. It refreshes the NPC id and sends SendChartWithSever with it,
    /// even when the id is 0. With no id it draws nothing. Otherwise GetTaskByNPCID picks the
    /// layout: no task gives plain chat, or a close if a task was shown before. A task in
    /// ETS_UNREWARD also gets the chat layout; any other task state gets the task panel.
    /// </summary>
    void LoadUI()
    {
        GetNPCID();
        model.notifyfunction("SendChartWithSever", currentnpcid);
        if (currentnpcid != 0)
        {
            GMTask task = GetTaskByNPCID(currentnpcid);

            if (task == null)
            {
                if (this.bDialogClose)
                {
                    CloseWindow();
                    return;
                }
                else
                {
                    ShowNoTaskChart(); //同时读表 显示相关功能接口
                }
            }
            else
            {
                this.bDialogClose = true;
                if (task.m_State == (uint)E_TASK_STATUS.ETS_UNREWARD)
                {
                    ShowNoTaskChart(); //同时读表 显示相关功能接口 预留
                }
                else
                {
                    ShowTaskChart(); //同时读表 显示任务板面
                }
            }
        }
    }


    /// <summary>
    /// Opens "game.db" through LocalConifg and logs on failure; returns whether the open succeeded.
    /// </summary>
    bool LoadDataFromDB()
    {
        bool result = LocalConifg.getInstance().open("game.db");
        if (!result)
        {
            Helper.LogError("open database failed");
        }
        return result;
    }

    /// <summary>
    /// Builds the non-task layout from the NPC's type_npc row. Missing rows give npc_type -1, so
    /// such NPCs take the plain chat branch. Both branches load the NPC head icon in a coroutine,
    /// hide the other panels, and fill the name and chat labels. If the row is missing, both text
    /// values are null and SetLabelContent leaves the prefab text in place.
    /// </summary>
    void ShowNoTaskChart()
    {
        //先读表显示文字对话框
        //根据NPC_Type 显示不同的界面
        //1商店 2任务 4强化 8游侠公会 16打造 32工会 64组队集结区
        int npc_type = GetIntFieldValueByFieldName("npc_type", "type_npc");

        string npcicon = GetFieldValueByFieldName("npcicon", "type_npc");

        // Slides and fades the bottom panel in; nothing animates if it is already active.
        PanelOutInMove("AnchorBottom/Panel", "Panel", new Vector3(10, 0, 0), new Vector3(50f, 0, 0), true);
        // Only type 1 gets the shop layout, with its button strip, whose buttons
        // ShowDifferentNpcStore then configures per NPC id.
        if (npc_type == 1)
        {
            //加载NPC头图
            StartCoroutine(LoadTexture("Camera/AnchorBottom/Panel/npc-store/AnchorBottomLeft/Texture", "icon/" + npcicon));
            //隐藏其他两个UI块
            ShowHideGameobject("Camera/AnchorBottom/Panel/npc-task", false);
            ShowHideGameobject("Camera/AnchorBottom/Panel/npc-chart", false);
            ShowHideGameobject("Camera/AnchorBottom/Panel/npc-store/header/lb-task-name", false);
            //显示商店的UI块
            ShowHideGameobject("Camera/AnchorBottom/Panel/npc-store", true);
            ShowHideGameobject("Camera/AnchorBottom/Panel-Store-btn", true);

            //读表获取文字并显示
            string strNpcChart = null;
            string npcname = null;
            // npcname and npc_chart come from one row read, so both are null together when the row
            // is missing.
            GetTwoFieldByFieldName("type_npc", "npcname", out npcname, "npc_chart", out strNpcChart);
            SetLabelContent("Camera/AnchorBottom/Panel/npc-store/header/header-name", npcname);
            SetLabelContent("Camera/AnchorBottom/Panel/npc-store/AnchorBottomLeft/lb-content", (strNpcChart));

            //显示打开商店的界面名字以及打开商店的图片和跳转界面
            ShowDifferentNpcStore();

        }
        else //其通的对话
        {
            StartCoroutine(LoadTexture("Camera/AnchorBottom/Panel/npc-chart/AnchorBottomLeft/Texture", "icon/" + npcicon));
            ShowHideGameobject("Camera/AnchorBottom/Panel/npc-task", false);
            ShowHideGameobject("Camera/AnchorBottom/Panel/npc-store", false);
            ShowHideGameobject("Camera/AnchorBottom/Panel/npc-store/header/lb-task-name", false);

            ShowHideGameobject("Camera/AnchorBottom/Panel/npc-chart", true);
            ShowHideGameobject("Camera/AnchorBottom/Panel-Store-btn", false);

            string strNpcChart = null;
            string npcname = null;
            GetTwoFieldByFieldName("type_npc", "npcname", out npcname, "npc_chart", out strNpcChart);
            SetLabelContent("Camera/AnchorBottom/Panel/npc-chart/header/header-name", npcname);
            SetLabelContent("Camera/AnchorBottom/Panel/npc-chart/AnchorBottomLeft/lb-content", (strNpcChart));
        }
    }

    //规范的方法
    void ShowHideGameobject(string objectpath, bool bSH)
    {
        Transform objTrans = this.transform.Find(objectpath);
        if (objTrans == null)
        {
            return;
        }

        objTrans.gameObject.SetActive(bSH);
    }

    void PocketPotGuide()
    {
    }

    void ConsumableGuide()
    {
    }

    /// <summary>
    /// Configures the shop button strip by NPC id, with two ids per layout. Most branches reskin
    /// btn-weapon and rewire its click to a Click handler by name, and some also hide btn-defense.
    /// The first pair instead opens the VIP machine window and closes this one. For ids in no
    /// branch, the buttons keep whatever the prefab set.
    /// </summary>
    void ShowDifferentNpcStore()
    {
        //按npcid 来显示各个功能
        int npcid = currentnpcid;

        if (npcid == 1105017 || npcid == 1106028)
        {
            GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
            // Opened on the SubWindow layer of the current scene, then this window closes.
            ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_vip_machine/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowVipMachine));
            CloseWindow();
        }
        else if (npcid == 1105012 || npcid == 1106011)
        {
            // ChangeSprite also activates the parent of the sprite, so these calls make btn-weapon
            // visible.
            ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/sp", "42");
            ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/icon", "25");

            ShowHideGameobject("Camera/AnchorBottom/Panel-Store-btn/btn-defense", false);

            // UIButtonMessage calls the method with this name when the button is clicked, so the
            // name must match a method of this class exactly.
            SetButtonFunnctionName("Camera/AnchorBottom/Panel-Store-btn/btn-weapon", "ClickConsumeStore");

            ConsumableGuide();
        }
        else if (npcid == 1105013 || npcid == 1106012)
        {
            ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/sp", "43");
            ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/icon", "26");

            ShowHideGameobject("Camera/AnchorBottom/Panel-Store-btn/btn-defense", false);
            SetButtonFunnctionName("Camera/AnchorBottom/Panel-Store-btn/btn-weapon", "ClickjewelryStore");
        }
        else if (npcid == 1105014 || npcid == 1106013)
        {
            ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/sp", "46");
            ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/icon", "29");

            SetButtonFunnctionName("Camera/AnchorBottom/Panel-Store-btn/btn-weapon", "ClickMegicStore");

            PocketPotGuide();
        }
        else if (npcid == 1105015 || npcid == 1106014)
        {
            ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/sp", "35");
            ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/icon", "34");

            ShowHideGameobject("Camera/AnchorBottom/Panel-Store-btn/btn-defense", false);
            SetButtonFunnctionName("Camera/AnchorBottom/Panel-Store-btn/btn-weapon", "ClickZhenguanStore");
        }
        else if (npcid == 1106009 || npcid == 1105010)
        {
            // These branches relabel the button from a localisation key instead of swapping its
            // background sprite.
            Helper.ChangeLabeText(transform, "Camera/AnchorBottom/Panel-Store-btn/btn-weapon/title", Localization.Localize("npc_btn_name 0"));
            ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/icon", "30");

            SetButtonFunnctionName("Camera/AnchorBottom/Panel-Store-btn/btn-weapon", "ClickSuiPianStore");
            NpcShopGemstoreGuide();
        }
        else if (npcid == 1105018 || npcid == 1106029)
        {
            Helper.ChangeLabeText(transform, "Camera/AnchorBottom/Panel-Store-btn/btn-weapon/title", Localization.Localize("npc_btn_name 1"));
            ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/icon", "79");

            SetButtonFunnctionName("Camera/AnchorBottom/Panel-Store-btn/btn-weapon", "ClickStorage");
        }
        else if (npcid == 1106003)
        {

            Helper.ChangeLabeText(transform, "Camera/AnchorBottom/Panel-Store-btn/btn-weapon/title", Localization.Localize("npc_btn_name 2"));
            ChangeSprite("Camera/AnchorBottom/Panel-Store-btn/btn-weapon/icon", "79");

            SetButtonFunnctionName("Camera/AnchorBottom/Panel-Store-btn/btn-weapon", "ClickBlackMarket");

        }

    }

    void NpcShopGemstoreGuide()
    {
    }

    /// <summary>
    /// Builds the task layout. Panels are switched, action buttons are hidden and the head icon
    /// loads on every call. The task text, rewards and buttons are filled only while no task is
    /// current. A task waiting at this NPC for commit wins over one to accept. The status chooses
    /// which description is paged: the accept text for ETS_TAKEN and ETS_INREPETABLE, the task text
    /// for ETS_UNREWARD.
    /// </summary>
    void ShowTaskChart()
    {

        // Targets "Camera/Panel" because PanelOutInMove prefixes "Camera/".
        PanelOutInMove("Panel", "Panel", new Vector3(10, 0, 0), new Vector3(50f, 0, 0), true);

        //显示任务对话栏面
        ShowHideGameobject("Camera/AnchorBottom/Panel/npc-task", true);
        //隐藏文字面板
        ShowHideGameobject("Camera/AnchorBottom/Panel/npc-chart", false);
        //隐藏商店面板
        ShowHideGameobject("Camera/AnchorBottom/Panel/npc-store", false);
        ShowHideGameobject("Camera/AnchorBottom/Panel-Store-btn", false);

        //默认按钮都是隐藏的
        ShowHideBottomButton("Camera/AnchorBottom/Panel/npc-task/AnchorBottomLeft/BottomPanel/bottom/operation-double-exp", false);
        ShowHideBottomButton("Camera/AnchorBottom/Panel/npc-task/AnchorBottomLeft/BottomPanel/bottom/operation-drop", false);
        ShowHideBottomButton("Camera/AnchorBottom/Panel/npc-task/AnchorBottomLeft/BottomPanel/bottom/operation-do", false);
        ShowHideGameobject("CameraCamera/Panel/npc-store/header/lb-task-name", true);
        string npcicon = GetFieldValueByFieldName("npcicon", "type_npc");
        //加载NPC头图
        StartCoroutine(LoadTexture("Camera/AnchorBottom/Panel/npc-task/AnchorBottomLeft/Texture", "icon/" + npcicon));
        // Guards against rebuilding the text and rewards for the same window once a task is
        // already on screen.
        if (m_current_task != null)
        {
            return;
        }

        // These lists filter by NPC only, not by state, so any task naming this NPC as accept or
        // commit NPC can be chosen.
        List<GMTask> listAcceptTasks = GetAcceptTasksByNPCID(currentnpcid);
        List<GMTask> listCommitTasks = GetCommitTasksByNPCID(currentnpcid);

        //优先级处理 有可提交的先处理提交
        GMTask task = null;
        if (listCommitTasks.Count > 0)
        {
            task = listCommitTasks[0];
        }
        if (listCommitTasks.Count == 0 && listAcceptTasks.Count != 0)
        {
            task = listAcceptTasks[0];
        }

        if (task != null)
        {
            m_current_task = task;
            string tasktypename;
            string strtitle;
            string strdesc;
            string taskname;

            // One read of the NPC's type_npc row; only strtitle is used below, for the header.
            GetFourFieldByFieldName("type_npc", "npcname", out strtitle, "functin_desc", out strdesc, "operation", out tasktypename, "npc_chart", out taskname);

            //添加类型和状态
            SetLabelContent("Camera/AnchorBottom/Panel/npc-task/header/header-name", strtitle);

            // Status and id are stored before the buttons are wired, because
            // ShowBottomButtonByTaskStatus and the accept and commit handlers read them.
            currenttaskstatus = (int)task.m_State;

            currenttaskid = task.m_GMID;
            //添加对话内容
            if (currenttaskstatus == (int)E_TASK_STATUS.ETS_TAKEN)
            {
                // Splits the text on '$' into chartcontent; a status matching none of these
                // branches leaves chartcontent as it was.
                splitChartStringByS(task.m_AcceptTaskDescribe);
            }
            else if (currenttaskstatus == (int)E_TASK_STATUS.ETS_UNREWARD)
            {
                splitChartStringByS(task.m_TaskDescribe);
            }
            else if (currenttaskstatus == (int)E_TASK_STATUS.ETS_INREPETABLE)
            {
                splitChartStringByS(task.m_AcceptTaskDescribe);
            }

            SetLabelContent("Camera/AnchorBottom/Panel/npc-task/HeaderPanel/AnchorBottomLeft/lb-task-name", task.m_Name);


            if (chartcontent != null)
            {
                showchartIndex = 0;
                // The first page is shown with colour tags converted to NGUI codes; later pages
                // come from ClickNextChart.
                SetLabelContent("Camera/AnchorBottom/Panel/npc-task/HeaderPanel/AnchorBottomLeft/lb-content", addcolorToString(chartcontent[showchartIndex]));
            }

            ShowBottomButtonByTaskStatus();

            //添加奖励
            SetLabelContent("Camera/AnchorBottom/Panel/npc-task/AnchorBottomLeft/BottomPanel/bottom/reward-exp/lb-exp", task.m_EXP.ToString());
            SetLabelContent("Camera/AnchorBottom/Panel/npc-task/AnchorBottomLeft/BottomPanel/bottom/reward-money/lb-money", task.m_Money.ToString());

            // Each finish object fills reward slot btn(i+1), so the first goes to btn1. An object
            // whose type is unknown, or whose icon node is missing, leaves its slot as it was.
            for (int i = 0; i < task.m_FinishObject.Count; i++)
            {

                Type_Object objtype = Local_Type_Object.getInstance().GetObj(task.m_FinishObject[i].m_ObjectTypeID);
                if (objtype == null)
                {
                    continue;
                }
                string itemconname = objtype.m_objecticon;
                uint itemnum = task.m_FinishObject[i].m_ObjectRepeat;
                Transform objIcon = FTFunctionClass.ChangeTexture(transform, "Camera/AnchorBottom/Panel/npc-task/AnchorBottomLeft/BottomPanel/bottom/reward-items/btn" + (i + 1) + "/Texture", itemconname);

                if (objIcon == null)
                {
                    continue;
                }

                UITexture uitexture = objIcon.GetComponent<UITexture>();
                if (uitexture != null)
                {
                    uitexture.shader = Shader.Find("Unlit/Transparent Colored");
                }

                Transform numberTrans = objIcon.parent.Find("Count");

                if (numberTrans != null)
                {
                    UILabel uilabel = numberTrans.GetComponent<UILabel>();
                    // The count label is written only for more than one item; a single item keeps
                    // the label's prefab text.
                    if (uilabel != null && itemnum > 1)
                    {
                        uilabel.text = itemnum.ToString();
                    }
                }

                Transform colorTrans = objIcon.parent.Find("color");

                if (colorTrans != null)
                {
                    UISprite uisprite = colorTrans.GetComponent<UISprite>();
                    if (uisprite != null)
                    {
                        // The frame sprite name is built from the item's colour value, set to 57
                        // by 57, and then hidden.
                        uisprite.spriteName = "kuang-" + objtype.m_color.ToString();
                        colorTrans.localScale = new Vector3(57, 57, 1);
                        colorTrans.gameObject.SetActive(false);
                    }
                }


                // Storing the type id on the slot lets MoveRecieveGoodsInBag and
                // RecieveGoodsOnclicked read it later from the slot.
                ItemGoodsInfo iteminfo = objIcon.parent.GetComponent<ItemGoodsInfo>();

                if (iteminfo != null)
                {
                    ItemInfo info = new ItemInfo();
                    info.typeid = (int)objtype.m_id;
                    info.gimd = 0;
                    info.packid = 0;
                    iteminfo.SetGoodsInfo(info);
                }

                objIcon.parent.gameObject.SetActive(true);
            }


            GuideType npctap = GuideType.TaskNpc;
            // When the task guideline flag is set, the guide overlay is shown; CloseWindow hides
            // it again.
            bool temp_bool = Guide_Model.guide_num[(int)NewGuidelines.NG_Task];
            if (temp_bool)
            {
                GameObject task_guide = transform.Find("Camera/AnchorBottom/Panel/npc-task/TaskGuide").gameObject;
                task_guide.SetActive(true);
            }
            if (NewGuidanceManage.GetInterface().is_RunGuide(npctap))
            {
                // Moves the running TaskNpc guide on to step 2.
                NewGuidanceManage.GetInterface().task_step = 2;
            }
        }
    }

    /// <summary>
    /// Returns "icon/" plus the object's m_actobject, or a fixed fallback icon path when the type
    /// id is unknown.
    /// </summary>
    string GetIconNameByTypeID(uint ntypeid)
    {
        Type_Object obj = Local_Type_Object.getInstance().GetObj(ntypeid);
        if (obj != null)
        {
            return "icon/" + obj.m_actobject;
        }
        else
        {
            return "icon/" + 1000010001 + ".png";
        }
    }


    /// <summary>
    /// Same behaviour as ShowHideGameobject: sets the node active or inactive, ignoring a missing
    /// path.
    /// </summary>
    void ShowHideBottomButton(string btnpath, bool bSH)
    {
        Transform objTrans = this.transform.Find(btnpath);
        if (objTrans == null)
        {
            return;
        }

        objTrans.gameObject.SetActive(bSH);
    }



    /// <summary>
    /// Sets every state sprite of the first GTUIImageButton under btnpath to picname. With bSH
    /// false the button stops animating, its UIButtonMessage stops sending clicks, and, when a
    /// child sprite exists, the button component is disabled. The button then shows only a static
    /// image.
    /// </summary>
    void ChangeImageButton(string btnpath, string picname, bool bSH)
    {
        Transform objTrans = this.transform.Find(btnpath);
        if (objTrans == null)
        {
            return;
        }

        //变更背景图
        GTUIImageButton pictemp = objTrans.gameObject.GetComponentInChildren<GTUIImageButton>();
        if (pictemp == null)
        {
            return;
        }
        pictemp.normalSprite = picname;
        pictemp.hoverSprite = picname;
        pictemp.pressedSprite = picname;
        //disable button motion
        pictemp.EnableAnim(bSH);

        //变更图片div
        UISprite newPic = pictemp.GetComponentInChildren<UISprite>();
        if (newPic != null)
        {
            newPic.spriteName = picname;
            newPic.MakePixelPerfect();
            pictemp.enabled = bSH;
        }

        UIButtonMessage msg = pictemp.GetComponent<UIButtonMessage>();
        if (msg != null)
        {
            msg.enabled = bSH;
        }
    }

    /// <summary>
    /// Sets the UILabel text at gamepath. A missing node, a missing label or null content leaves
    /// the label unchanged, so failed table reads keep the prefab text.
    /// </summary>
    void SetLabelContent(string gamepath, string content)
    {
        Transform objTransform = this.transform.Find(gamepath);
        if (objTransform == null)
        {
            return;
        }

        UILabel uiLabel = objTransform.gameObject.GetComponent<UILabel>();
        if (uiLabel == null)
        {
            return;
        }

        if (content != null) uiLabel.text = content;
    }

    /// <summary>
    /// Coroutine that loads iconpath from the pak into the UITexture at texturepath and sizes it
    /// pixel-perfect. The load happens before the first yield, so it completes in the frame it is
    /// started. A missing node or pak manager ends it early.
    /// </summary>
    IEnumerator LoadTexture(string texturepath, string iconpath)
    {
        Transform transTexture = this.transform.Find(texturepath);
        if (transTexture == null)
        {
            yield break;
        }

        UITexture texture = transTexture.gameObject.GetComponent<UITexture>();
        if (texture != null)
        {
            if (PakFileManager.getInstance() == null)
            {
                yield break;
            }
            //从Pak中读取对应头像
            texture.mainTexture = PakFileManager.getInstance().getTextureFromPak(iconpath);
            texture.MakePixelPerfect();
        }

        yield return 0;
    }

    /// <summary>
    /// Opens the NPC shop for the current NPC with the shop type read from type_npcshop. The store
    /// handlers below that call OpenNpcShopUI all work this same way.
    /// </summary>
    void ClickMeterialStore()
    {
        FTWindowNPCChart windchart = gameObject.GetComponent<FTWindowNPCChart>();
        if (windchart != null)
        {
            int npcid = currentnpcid;
            int shoptype = GetNpcTypeIntable(npcid);
            windchart.OpenNpcShopUI(npcid, shoptype);
        }
    }

    void ClickMeterialUpgradeStore()
    {
        FTWindowNPCChart windchart = gameObject.GetComponent<FTWindowNPCChart>();
        if (windchart != null)
        {

            GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
            if (scene != null)
            {
                //打开材料强化的界面
                ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_material_produce/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowSmithy));
                CloseWindow();
            }
        }
    }

    void ClickJobPaperStore()
    {
        FTWindowNPCChart windchart = gameObject.GetComponent<FTWindowNPCChart>();
        if (windchart != null)
        {
            int npcid = currentnpcid;
            int shoptype = GetNpcTypeIntable(npcid);
            windchart.OpenNpcShopUI(npcid, shoptype);
        }
    }

    void ClickInhertPaperStore()
    {
        FTWindowNPCChart windchart = gameObject.GetComponent<FTWindowNPCChart>();
        if (windchart != null)
        {
            int npcid = currentnpcid;
            int shoptype = GetNpcTypeIntable(npcid);
            windchart.OpenNpcShopUI(npcid, shoptype);
        }
    }

    void ClickConsumeStore()
    {
        FTWindowNPCChart windchart = gameObject.GetComponent<FTWindowNPCChart>();
        if (windchart != null)
        {
            int npcid = currentnpcid;
            int shoptype = GetNpcTypeIntable(npcid);
            windchart.OpenNpcShopUI(npcid, shoptype);
        }
    }
    void ClickjewelryStore()
    {
        FTWindowNPCChart windchart = gameObject.GetComponent<FTWindowNPCChart>();
        if (windchart != null)
        {
            int npcid = currentnpcid;
            int shoptype = GetNpcTypeIntable(npcid);
            windchart.OpenNpcShopUI(npcid, shoptype);
        }
    }

    void ClickMegicStore()
    {
        FTWindowNPCChart windchart = gameObject.GetComponent<FTWindowNPCChart>();
        if (windchart != null)
        {
            int npcid = currentnpcid;
            int shoptype = GetNpcTypeIntable(npcid);
            windchart.OpenNpcShopUI(npcid, shoptype);
        }
    }

    /// <summary>
    /// The shop type lookup runs but its value is not used; this opens the seal-release window
    /// instead.
    /// </summary>
    void ClickShenQiStore()
    {
        FTWindowNPCChart windchart = gameObject.GetComponent<FTWindowNPCChart>();
        if (windchart != null)
        {
            int npcid = currentnpcid;
            GetNpcTypeIntable(npcid);
            windchart.OpenRelieveSeal();
        }
    }

    void ClickZhenguanStore()
    {
        FTWindowNPCChart windchart = gameObject.GetComponent<FTWindowNPCChart>();
        if (windchart != null)
        {
            int npcid = currentnpcid;
            int shoptype = GetNpcTypeIntable(npcid);
            windchart.OpenNpcShopUI(npcid, shoptype);
        }
    }

    /// <summary>
    /// Opens the equipment shop through the smithy model, then closes this window through the
    /// window manager. That skips CloseWindow, so no close sound plays and the guide overlay is not
    /// touched.
    /// </summary>
    void ClickSuiPianStore()
    {
        Smithy_Model model = (Smithy_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Smithy);


        model.OpenEquipShopWindow();

        ZalveFen.GTWindowManager.closeWindow(this.gameObject);

    }

    /// <summary>
    /// Asks the main UI to act on the mystery shop button; this window closes only when that call
    /// returns true.
    /// </summary>
    void ClickBlackMarket()
    {
       
        //神秘商店
        bool result = UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_MYSTERYSHOP);
        if (result)
        {
            ZalveFen.GTWindowManager.closeWindow(this.gameObject);
        }
        
    }



    /// <summary>
    /// Sets the bag model's outfit flag before opening the Package window, which gets OpenStorage
    /// as its callback; then this window closes.
    /// </summary>
    void ClickStorage()
    {
        FTWindowNPCChart windchart = gameObject.GetComponent<FTWindowNPCChart>();
        if (windchart != null)
        {
            GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
            if (scene != null)
            {
                bag_info_model bagmodel = (bag_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
                bagmodel.notifyfunction("SetIfOpenOutfit", true);
                ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_role_info/Package", GTWindow.WindowLayer.SubWindow, typeof(FTwindowforopen), OpenStorage);
                CloseWindow();
            }
        }
    }

    /// <summary>
    /// Callback from the Package window open; opens the Storage window on the character manager's
    /// scene.
    /// </summary>
    void OpenStorage(GTWindow wind)
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_role_info/Storage", GTWindow.WindowLayer.SubWindow, typeof(FTWindowNPCShop));
    }

    /// <summary>
    /// Reads shoptype from the type_npcshop row for npcid; returns -1 when there is no row, and
    /// also when the row lacks the column.
    /// </summary>
    int GetNpcTypeIntable(int npcid)
    {
        int sType = -1;

        string sql = "select * from type_npcshop where npcid =" + (npcid) + ";";
        localItem item = null;
        bool bInit = LocalConifg.getInstance().getLocalItem(sql, out item);

        if (!bInit || item == null || !item.read())
        {
            return -1;

        }

        sType = item.getByColumnName("shoptype", (int)-1);
        if (item != null) item.close();

        return sType;
    }

    /// <summary>
    /// Closes the dialogue first, then opens the VIP machine on the Window layer, not the SubWindow
    /// layer used by the other opens.
    /// </summary>
    void ClickTestVipStore()
    {
        //隐藏对话的板面
        CloseWindow();
        GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_vip_machine/ui", GTWindow.WindowLayer.Window, typeof(FTWindowVipMachine));
    }

    /// <summary>
    /// Advances one page. For example, with pages ["A","B"], page 0 shows first, one click shows
    /// "B", and the next click sends SendChartWithSever and re-shows the action buttons. A click
    /// sound plays every time.
    /// </summary>
    void ClickNextChart()
    {
        showchartIndex++;

        if (chartcontent != null && showchartIndex < chartcontent.Length)
        {
            SetLabelContent("Camera/AnchorBottom/Panel/npc-task/HeaderPanel/AnchorBottomLeft/lb-content", addcolorToString(chartcontent[showchartIndex]));
        }
        else
        {
            model.notifyfunction("SendChartWithSever", currentnpcid);
            ShowBottomButtonByTaskStatus();
        }

        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }


    /// <summary>
    /// Shows the next button and the operation-do button for the current status. ETS_TAKEN wires
    /// operation-do to ClickAccetpTask with sprite "19_1". ETS_UNREWARD and ETS_INREPETABLE wire it
    /// to ClickCommitTask. Any other status leaves the buttons as they were.
    /// </summary>
    void ShowBottomButtonByTaskStatus()
    {
        if (currenttaskstatus == (int)E_TASK_STATUS.ETS_TAKEN)
        {
            ShowHideBottomButton("Camera/AnchorBottom/Panel/npc-task/HeaderPanel/opeerator-next", true);
            //前面可能存在commit 按钮，进行更改
            FTFunctionClass.ChangeImageButton(transform, "Camera/AnchorBottom/Panel/npc-task/AnchorBottomLeft/BottomPanel/AnchorBottomRight/operation-do", "19_1");
            ShowHideBottomButton("Camera/AnchorBottom/Panel/npc-task/AnchorBottomLeft/BottomPanel/AnchorBottomRight/operation-do", true);

            SetButtonFunnctionName("Camera/AnchorBottom/Panel/npc-task/AnchorBottomLeft/BottomPanel/AnchorBottomRight/operation-do", "ClickAccetpTask");

        }

        if (currenttaskstatus == (int)E_TASK_STATUS.ETS_UNREWARD || currenttaskstatus == (int)E_TASK_STATUS.ETS_INREPETABLE)
        {
            ShowHideBottomButton("Camera/AnchorBottom/Panel/npc-task/HeaderPanel/opeerator-next", true);
            ShowHideBottomButton("Camera/AnchorBottom/Panel/npc-task/AnchorBottomLeft/BottomPanel/AnchorBottomRight/operation-do", true);
            SetButtonFunnctionName("Camera/AnchorBottom/Panel/npc-task/AnchorBottomLeft/BottomPanel/AnchorBottomRight/operation-do", "ClickCommitTask");
        }
    }

    /// <summary>
    /// Rewrites the handler name of the first UIButtonMessage under the node, which changes which
    /// method a click invokes; a missing node or component is ignored.
    /// </summary>
    void SetButtonFunnctionName(string gameobjectpath, string funcname)
    {
        Transform objTrans = this.transform.Find(gameobjectpath);
        if (objTrans == null)
        {
            return;
        }


        UIButtonMessage teyp = objTrans.GetComponentInChildren<UIButtonMessage>();
        if (teyp == null)
        {
            return;
        }

        teyp.functionName = funcname;

    }

    void ClickDropTask()
    {
        FTWindowNPCChart windchart = gameObject.GetComponent<FTWindowNPCChart>();
        if (windchart != null)
        {
            windchart.FuntionNotOpenPromotion();
        }
    }

    /// <summary>
    /// Asks the model to accept currenttaskid; the window closes later, when the model calls
    /// updateAcceptTask.
    /// </summary>
    void ClickAccetpTask()
    {
               
        if (model != null)
        {
            model.notifyfunction("SendAcceptTask", currenttaskid);
        }

        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    /// <summary>
    /// Asks the model to commit currenttaskid; the window closes when ReceiveCommitTaskResoult
    /// arrives.
    /// </summary>
    void ClickCommitTask()
    {

        if(model != null){
            model.notifyfunction("SendCommitTask",currenttaskid);
        }


        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }



    /// <summary>
    /// Walks reward slots btn1 to btn5 and hands each slot holding an item type id above 0 to
    /// Utility.MoveToBag, with its texture and count nodes. Slots without ItemGoodsInfo or without
    /// both child nodes are skipped.
    /// </summary>
    void MoveRecieveGoodsInBag()
    {
        for (int i = 0; i < 5; i++)
        {
            //如果入背包失败，移动到外框显示
            Transform goodsIcon = transform.Find("Camera/AnchorBottom/Panel/npc-task/AnchorBottomLeft/BottomPanel/bottom/reward-items/btn" + (i + 1));
            if (goodsIcon == null)
            {
                continue;
            }

            ItemGoodsInfo goodsInfo = goodsIcon.GetComponent<ItemGoodsInfo>();
            if (goodsInfo != null)
            {
                ItemInfo info = goodsInfo.GetGoodsInfo();
                if (info != null && info.typeid > 0)
                {
                    Transform texture = goodsIcon.Find("Texture");
                    Transform numberTrans = goodsIcon.Find("Count");
                    if (texture != null && numberTrans != null)
                    {
                        Utility.MoveToBag(texture, numberTrans, null, (uint)info.typeid);
                    }
                }
            }
        }

    }

    void ClickDoubleExp()
    {
        FTWindowNPCChart windchart = gameObject.GetComponent<FTWindowNPCChart>();
        if (windchart != null)
        {
            windchart.FuntionNotOpenPromotion();
        }
    }

    void ClickOpenWeapenStore()
    {
        FTWindowNPCChart windchart = gameObject.GetComponent<FTWindowNPCChart>();
        if (windchart != null)
        {
            int npcid = currentnpcid;

            int shoptype = GetNpcTypeIntable(npcid);
            windchart.OpenNpcShopUI(npcid, shoptype);
        }

        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    void ClickOpenDefenseStore()
    {
        FTWindowNPCChart windchart = gameObject.GetComponent<FTWindowNPCChart>();
        if (windchart != null)
        {
            int npcid = currentnpcid;
            int shoptype = GetNpcTypeIntable(npcid);
            windchart.OpenNpcShopUI(npcid, shoptype);
        }

        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    /// <summary>
    /// Hides the guide overlay if it is showing, then closes through FTWindowNPCChart. The close
    /// sound plays even when that component is absent.
    /// </summary>
    void CloseWindow()
    {

        FTWindowNPCChart windchart = gameObject.GetComponent<FTWindowNPCChart>();
        if (windchart != null)
        {
            
            GameObject task_guide = transform.Find("Camera/AnchorBottom/Panel/npc-task/TaskGuide").gameObject;
            if (task_guide.activeSelf)
            {
                task_guide.SetActive(false);
            }
            windchart.CloseWindow();
        }

        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
    }

    /// <summary>
    /// Closes through FTWindowNPCChart without the sound or the guide hide done by CloseWindow.
    /// </summary>
    void AutoLookRoad()
    {
        FTWindowNPCChart windchart = gameObject.GetComponent<FTWindowNPCChart>();
        if (windchart != null)
        {
            windchart.CloseWindow();
        }
    }
    //从table中获取值



    int GetIntFieldValueByFieldName(string strFieldName, string tablename)
    {
        // Reads the first row of tablename for currentnpcid. It returns -1 when no row exists, and
        // also when the column is absent; callers treat -1 as "no value".
        string sql = "select * from " + (tablename) + " where npcid =" + (this.currentnpcid) + ";";
        localItem item = null;
        bool bInit = LocalConifg.getInstance().getLocalItem(sql, out item);

        if (!bInit || item == null || !item.read())
        {
            return -1;

        }

        int result = item.getByColumnName(strFieldName, (int)-1);
        if (item != null) item.close();

        return result;
    }

    /// <summary>
    /// Same lookup as the int version; returns null for a missing row and an empty string for a
    /// missing column.
    /// </summary>
    string GetFieldValueByFieldName(string strFieldName, string tablename)
    {
        string sql = "select * from " + (tablename) + " where npcid =" + (this.currentnpcid) + ";";
        localItem item = null;
        bool bInit = LocalConifg.getInstance().getLocalItem(sql, out item);

        if (!bInit || item == null || !item.read())
        {
            return null;
        }

        string result = item.getByColumnName(strFieldName, string.Empty);
        if (item != null) item.close();

        return result;
    }

    /// <summary>
    /// One row read fills both outputs. They start as empty strings, become null if there is no
    /// row, and become empty strings for a missing column. The name parameters are reused to hold
    /// the read values before they are copied out.
    /// </summary>
    void GetTwoFieldByFieldName(string tableName, string firstFieldName, out string firstFieldValue, string secondFieldName, out string secondFiledValue)
    {
        firstFieldValue = string.Empty;
        secondFiledValue = string.Empty;
        string sql = "select * from " + (tableName) + " where npcid =" + (this.currentnpcid) + ";";
        localItem item = null;
        bool bInit = LocalConifg.getInstance().getLocalItem(sql, out item);

        if (!bInit || item == null || !item.read())
        {
            firstFieldValue = null;
            secondFiledValue = null;
            return;
        }

        firstFieldName = item.getByColumnName(firstFieldName, string.Empty);
        secondFieldName = item.getByColumnName(secondFieldName, string.Empty);

        firstFieldValue = firstFieldName;
        secondFiledValue = secondFieldName;

        if (item != null) item.close();
    }

    /// <summary>
    /// Three-column version of the same single-row read, with the same null and empty-string
    /// results.
    /// </summary>
    void GetThreeFieldByFieldName(string tableName, string firstFieldName, out string firstFieldValue, string secondFieldName, out string secondFiledValue, string thirdFieldName, out string thirdFieldValue)
    {
        firstFieldValue = string.Empty;
        secondFiledValue = string.Empty;
        thirdFieldValue = string.Empty;
        string sql = "select * from " + (tableName) + " where npcid =" + (this.currentnpcid) + ";";
        localItem item = null;
        bool bInit = LocalConifg.getInstance().getLocalItem(sql, out item);

        if (!bInit || item == null || !item.read())
        {
            firstFieldValue = null;
            secondFiledValue = null;
            thirdFieldValue = null;
            return;
        }

        firstFieldName = item.getByColumnName(firstFieldName, string.Empty);
        secondFieldName = item.getByColumnName(secondFieldName, string.Empty);
        thirdFieldName = item.getByColumnName(thirdFieldName, string.Empty);

        firstFieldValue = firstFieldName;
        secondFiledValue = secondFieldName;
        thirdFieldValue = thirdFieldName;


        if (item != null) item.close();
    }

    /// <summary>
    /// Four-column version; unlike the two- and three-column ones, the outputs start as null rather
    /// than empty strings.
    /// </summary>
    void GetFourFieldByFieldName(string tableName, string firstFieldName, out string firstFieldValue, string secondFieldName, out string secondFiledValue, string thirdFieldName, out string thirdFieldValue, string forthFileName, out string forthFieldValue)
    {
        firstFieldValue = null;
        secondFiledValue = null;
        thirdFieldValue = null;
        forthFieldValue = null;
        string sql = "select * from " + (tableName) + " where npcid =" + (this.currentnpcid) + ";";
        localItem item = null;
        bool bInit = LocalConifg.getInstance().getLocalItem(sql, out item);

        if (!bInit || item == null || !item.read())
        {
            firstFieldValue = null;
            secondFiledValue = null;
            thirdFieldValue = null;
            forthFieldValue = null;
            return;
        }

        firstFieldName = item.getByColumnName(firstFieldName, string.Empty);
        secondFieldName = item.getByColumnName(secondFieldName, string.Empty);
        thirdFieldName = item.getByColumnName(thirdFieldName, string.Empty);
        forthFileName = item.getByColumnName(forthFileName, string.Empty);

        firstFieldValue = firstFieldName;
        secondFiledValue = secondFieldName;
        thirdFieldValue = thirdFieldName;
        forthFieldValue = forthFileName;

        if (item != null) item.close();
    }

    /// <summary>
    /// Switches to the right-hand chat panel and hides the left one. It writes the current page
    /// with a two-space prefix and the NPC's name. Each missing node ends the method early, so the
    /// later steps are skipped.
    /// </summary>
    void ShowRightChart()
    {
        Transform trans = this.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right");
        if (trans == null)
        {
            return;
        }

        trans.gameObject.SetActive(true);

        Transform leftChartTrans = this.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Left");
        if (leftChartTrans == null)
        {
            return;
        }
        leftChartTrans.gameObject.SetActive(false);

        Transform rightChartTrans = this.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right/Panel-Chart");
        if (rightChartTrans == null)
        {
            return;
        }

        UILabel labelRight = rightChartTrans.gameObject.GetComponentInChildren<UILabel>();
        if (labelRight == null)
        {
            return;
        }

        // A page is written only while showchartIndex is within the page array.
        if (showchartIndex < chartcontent.Length && chartcontent.Length > 0)
        {
            labelRight.text = "  " + (addcolorToString(chartcontent[showchartIndex]));
        }

        string npcname = GetFieldValueByFieldName("npcname", "type_npc");

        Transform rightPanelTrans = this.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right/Panel-Name");
        if (rightPanelTrans == null)
        {
            return;
        }

        UILabel labelName = rightPanelTrans.gameObject.GetComponentInChildren<UILabel>();
        if (labelName == null || npcname == null)
        {
            return;
        }
        labelName.text = (npcname);
    }

    /// <summary>
    /// Mirror of ShowRightChart for the left panel; the name label shows the local player's role
    /// name instead of the NPC name.
    /// </summary>
    void ShowLeftChart()
    {
        Transform trans = this.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right");
        if (trans == null)
        {
            return;
        }

        trans.gameObject.SetActive(false);

        Transform leftChartTrans = this.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Left");
        if (leftChartTrans == null)
        {
            return;
        }
        leftChartTrans.gameObject.SetActive(true);

        Transform rightChartTrans = this.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Left/Panel-Chart-Left");
        if (rightChartTrans == null)
        {
            return;
        }

        UILabel labelRight = rightChartTrans.gameObject.GetComponentInChildren<UILabel>();
        if (labelRight == null)
        {
            return;
        }

        if (showchartIndex < chartcontent.Length && chartcontent.Length > 0)
        {
            labelRight.text = "  " + (addcolorToString(chartcontent[showchartIndex]));
        }

        Transform leftPanelTrans = this.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Left/Panel-Name-Left");
        if (leftPanelTrans == null)
        {
            return;
        }

        UILabel labelName = leftPanelTrans.gameObject.GetComponentInChildren<UILabel>();
        if (labelName == null)
        {
            return;
        }

        labelName.text = (FTPlayerLocal.roleInfo.m_Name);
    }

    /// <summary>
    /// Shows the accept panel and hides the next button, the chat text and the reward detail, in
    /// that order; a missing node stops the sequence. Exp and money fill the third and fourth
    /// labels, but only when exactly four labels are found. For ETS_UNREWARD the first image button
    /// is reskinned to "13-1" and wired to "CommitTask".
    /// </summary>
    void ShowBottomRewardPanel(int taskstatus)
    {
        Transform btmPanelTrans = this.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right/Panel-Task-Accept");
        if (btmPanelTrans == null)
        {
            return;
        }
        btmPanelTrans.gameObject.SetActive(true);

        Transform btnChartTransNext = this.gameObject.transform.Find("Camera/Panel-Scene-Chart/btn-nextchart");
        if (btnChartTransNext == null)
        {
            return;
        }

        btnChartTransNext.gameObject.SetActive(false);

        Transform chartTrans = this.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right/Panel-Chart");
        if (chartTrans == null)
        {
            return;
        }
        chartTrans.gameObject.SetActive(false);

        Transform btmRewardTrans = this.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right/Panel-Task-Accept/Panel-reward-detail");
        if (btmRewardTrans == null)
        {
            return;
        }
        btmRewardTrans.gameObject.SetActive(false);
        Transform taskRewardTrans = this.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right/Panel-Task-Accept/npc-task");
        if (taskRewardTrans == null)
        {
            return;
        }


        GMTask task = GetTaskByNPCID(currentnpcid);

        UILabel[] labels = taskRewardTrans.gameObject.GetComponentsInChildren<UILabel>();
        if (labels.Length == 4)
        {
            labels[2].text = task.m_EXP.ToString();
            labels[3].text = task.m_Money.ToString();
        }

        if (taskstatus == (int)E_TASK_STATUS.ETS_UNREWARD) //如果只有任务接取
        {
            //变更按钮的资源
            GTUIImageButton[] newimage = taskRewardTrans.gameObject.GetComponentsInChildren<GTUIImageButton>();
            if (newimage.Length > 0)
            {
                newimage[0].normalSprite = "13-1";
                newimage[0].hoverSprite = "13-1";
                newimage[0].pressedSprite = "13-1";
                UISprite uisp = newimage[0].gameObject.GetComponentInChildren<UISprite>();
                if (uisp)
                {
                    uisp.spriteName = "13-1";
                }

                UIButtonMessage uibtn = newimage[0].GetComponent<UIButtonMessage>();
                if (uibtn != null)
                {
                    uibtn.functionName = "CommitTask";
                }
            }


        }


    }

    /// <summary>
    /// Shows the task selection panel for the NPC's current task and hides the next button. The job
    /// button gets its label from the NPC's "operation" field and is renamed "btnjob" plus
    /// GetSTRNPCByINT(currentnpcid). It returns early if no task matches or a node is missing.
    /// </summary>
    void ShowBottomTaskPanel()
    {
        GMTask task = GetTaskByNPCID(currentnpcid);
        if (task == null)
        {
            return;
        }

        Transform btmPanelTrans = this.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right/Panel-Task-Selection");
        if (btmPanelTrans == null)
        {
            return;
        }
        btmPanelTrans.gameObject.SetActive(true);

        Transform btnChartTransNext = this.gameObject.transform.Find("Camera/Panel-Scene-Chart/btn-nextchart");
        if (btnChartTransNext == null)
        {
            return;
        }
        btnChartTransNext.gameObject.SetActive(false);

        Transform acceptTaskTrans = this.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right/Panel-Task-Selection/npc-task");
        if (acceptTaskTrans == null)
        {
            return;
        }

        string buttonName = GetFieldValueByFieldName("operation", "type_npc");

        Transform btnAcceptTrans = this.gameObject.transform.Find("Camera/Panel-Scene-Chart/Panel-Change-Right/Panel-Task-Selection/npc-job");
        if (btnAcceptTrans == null)
        {
            return;
        }


        UIButton uibtn = btnAcceptTrans.gameObject.GetComponentInChildren<UIButton>();
        if (uibtn != null)
        {
            UILabel uilabel = uibtn.GetComponentInChildren<UILabel>();
            if (uilabel)
            {
                uilabel.text = (buttonName);
            }

            uibtn.name = "btnjob" + GetSTRNPCByINT(currentnpcid);
        }

    }

    /// <summary>
    /// Sets the sprite at sppath and makes it pixel-perfect, then activates its parent whether or
    /// not a UISprite was found. A missing path changes nothing.
    /// </summary>
    void ChangeSprite(string sppath, string spname)
    {
        Transform trans = this.transform.Find(sppath);
        if (trans == null)
        {
            return;
        }

        UISprite uisprite = trans.gameObject.GetComponent<UISprite>();
        if (uisprite != null)
        {
            uisprite.spriteName = spname;
            uisprite.MakePixelPerfect();
        }

        trans.parent.gameObject.SetActive(true);
    }

    /// <summary>
    /// Creates a new dictionary on each call, so calling it again does not collide on Add. The tags
    /// map to the hex colours written next to them.
    /// </summary>
    void InitColor()
    {
        colordict = new Dictionary<string, string>();
        if (colordict == null)
        {
            return;
        }
        colordict.Add("[white]", "[FFFFFF]");
        colordict.Add("[yellow]", "[FFFF00]");
        colordict.Add("[green]", "[00FF33]");
        colordict.Add("[red]", "[990033]");
        colordict.Add("[blue]", "[0000CC]");
        colordict.Add("[orange]", "[FF6600]");
        colordict.Add("[purple]", "[FF33CC]");
    }

    /// <summary>
    /// Replaces every known colour tag with its hex code and each "[/]" with NGUI's "[-]" closer;
    /// for example, "[red]Go[/]" becomes "[990033]Go[-]". It requires InitColor to have run first.
    /// </summary>
    string addcolorToString(string targetString)
    {
        foreach (var item in colordict)
        {
            bool hascolor = targetString.Contains(item.Key);
            if (hascolor)
            {
                targetString = targetString.Replace(item.Key, item.Value);
            }
        }
        targetString = targetString.Replace("[/]", "[-]");
        return targetString;
    }

    /// <summary>
    /// Returns the hex code for a tag, for example "[yellow]" gives "[FFFF00]"; an unknown tag
    /// gives null.
    /// </summary>
    string GetColorByFlag(string flag)
    {
        if (colordict.ContainsKey(flag))
        {
            return colordict[flag];
        }

        return null;
    }

    /// <summary>
    /// Prefixes "NPC000" to the decimal id; for example, 42 gives "NPC00042".
    /// </summary>
    string GetSTRNPCByINT(int npcid)
    {
        return "NPC000" + npcid.ToString();
    }

    /// <summary>
    /// Returns the first task that waits at this NPC: one this NPC hands out in state ETS_TAKEN, or
    /// one it takes back in ETS_UNREWARD or ETS_INREPETABLE. It returns null when there is no such
    /// task or the list is null.
    /// </summary>
    GMTask GetTaskByNPCID(int npcid)
    {
        if (listTasks == null)
        {
            return null;
        }

        foreach (GMTask item in listTasks)
        {
            if ((((int)(item.m_AcceptNPC) == npcid && item.m_State == (uint)E_TASK_STATUS.ETS_TAKEN)
                || ((int)(item.m_CommitNPC) == npcid && (item.m_State == (uint)E_TASK_STATUS.ETS_UNREWARD || item.m_State == (uint)E_TASK_STATUS.ETS_INREPETABLE))))
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Linear search by GMID; returns the first match or null.
    /// </summary>
    GMTask GetTaskByTaskGMID(long gmid)
    {
        foreach (GMTask item in listTasks)
        {
            if (item.m_GMID == gmid)
            {
                return item;
            }
        }

        return null;
    }

    /// <summary>
    /// Same filter as GetTaskByNPCID, but collects every matching task in list order.
    /// </summary>
    List<GMTask> GetAllTasksByNPCID(int npcid)
    {
        List<GMTask> tasklist = new List<GMTask>();
        foreach (GMTask item in listTasks)
        {
            if ((((int)(item.m_AcceptNPC) == npcid && item.m_State == (uint)E_TASK_STATUS.ETS_TAKEN)
                || ((int)(item.m_CommitNPC) == npcid && (item.m_State == (uint)E_TASK_STATUS.ETS_UNREWARD || item.m_State == (uint)E_TASK_STATUS.ETS_INREPETABLE))))
            {
                tasklist.Add(item);
            }
        }

        return tasklist;
    }



    /// <summary>
    /// Tasks whose accept NPC is npcid, in any state; an empty list when none match.
    /// </summary>
    List<GMTask> GetAcceptTasksByNPCID(int npcid)
    {
        List<GMTask> tasklist = new List<GMTask>();
        foreach (GMTask item in listTasks)
        {
            if ((int)(item.m_AcceptNPC) == npcid)
            {
                tasklist.Add(item);
            }
        }

        return tasklist;
    }

    /// <summary>
    /// Tasks whose commit NPC is npcid, in any state.
    /// </summary>
    List<GMTask> GetCommitTasksByNPCID(int npcid)
    {
        List<GMTask> tasklist = new List<GMTask>();
        foreach (GMTask item in listTasks)
        {
            if ((int)(item.m_CommitNPC) == npcid)
            {
                tasklist.Add(item);
            }
        }

        return tasklist;
    }


    /// <summary>
    /// State of the first task naming npcid as accept or commit NPC, or -1 when none does.
    /// </summary>
    int GetNPCTaskStatus(int npcid)
    {
        foreach (GMTask item in listTasks)
        {
            if ((int)(item.m_AcceptNPC) == npcid || (int)(item.m_CommitNPC) == npcid)
            {
                return (int)(item.m_State);
            }
        }

        return -1;
    }

    /// <summary>
    /// Builds a coloured status line from the "promotion" table's content field. ETS_TAKEN uses key
    /// P0001, and the whole line is yellow. Any other status uses key P0002, with the kind and name
    /// in yellow and the promotion text in green.
    /// </summary>
    string AddTaskKindAndStatus(int taskStatus, string taskkind, string taskname)
    {
        if (taskStatus == (int)E_TASK_STATUS.ETS_TAKEN)
        {
            List<string> strKeyList = new List<string>();
            strKeyList.Clear();
            strKeyList.Add("P0001");
            string Text = ZalveFen.GTCsvManager.GetCsvManaer().GetFieldNameByKeys("promotion", "content", ref strKeyList);
            return GetColorByFlag("[yellow]") + taskkind + "  " + taskname + "  " + Text + "[-]";
        }
        else
        {
            List<string> strKeyList = new List<string>();
            strKeyList.Clear();
            strKeyList.Add("P0002");
            string Text = ZalveFen.GTCsvManager.GetCsvManaer().GetFieldNameByKeys("promotion", "content", ref strKeyList);

            return GetColorByFlag("[yellow]") + taskkind + "  " + taskname + "[-]" + GetColorByFlag("[green]") + "  " + Text + "[-]";
        }
    }

    /// <summary>
    /// Splits on '|' into chartcontent and returns it. A non-null string always yields at least one
    /// element, so an empty input gives one empty page; null input leaves chartcontent unchanged.
    /// </summary>
    string[] splitChartString(string strCharacter)
    {
        if (strCharacter == null)
        {
            return null;
        }

        chartcontent = strCharacter.Split('|');

        if (chartcontent.Length == 0)
        {
            return null;
        }
        return chartcontent;
    }

    /// <summary>
    /// Same as splitChartString but splits on '$'; for example, "Hello$Bye" gives two pages.
    /// </summary>
    string[] splitChartStringByS(string strCharacter)
    {
        if (strCharacter == null)
        {
            return null;
        }

        chartcontent = strCharacter.Split('$');

        if (chartcontent.Length == 0)
        {
            return null;
        }
        return chartcontent;
    }
    /// <summary>
    /// The query keys on currentnpcid, not on the argument; a missing row or column (-1) is
    /// reported as 0.
    /// </summary>
    int CheckBeforeChart(int npcid)
    {
        int chartflag = GetIntFieldValueByFieldName("chartflag", "type_npc_before_chart");
        if (chartflag == -1)
        {
            return 0;
        }
        return chartflag;
    }

    /// <summary>
    /// Returns the NPC's npc_type for currentnpcid, with -1 mapped to 0; the argument is not used
    /// in the lookup.
    /// </summary>
    int CheckNPCFunction(int npcid)
    {

        int npc_type = GetIntFieldValueByFieldName("npc_type", "type_npc");

        if (npc_type == -1)
        {
            return 0;
        }

        return npc_type;
    }

    string GetTaskFieldValueByFieldName(string strFieldName, string taskID, string tablename)
    {
        // Doubles single quotes so the id stays inside the quoted SQL literal; for example, "a'b"
        // becomes "a''b".
        string safeTaskID = taskID == null ? null : taskID.Replace("'", "''");
        string sql = "select * from " + (tablename) + " where task_id ='" + (safeTaskID) + "';";
        localItem item = null;
        bool bInit = LocalConifg.getInstance().getLocalItem(sql, out item);

        if (!bInit || item == null || !item.read())
        {
            return null;
        }

        string result = item.getByColumnName(strFieldName, string.Empty);

        if (item != null) item.close();

        return result;
    }

    /// <summary>
    /// Reads the task_status column of three fixed rows of type_task_status_type into the three
    /// outputs; each is null when its row is missing.
    /// </summary>
    void TaskStatus(out string strMainTask, out string strOhterTask, out string strjinyingtask)
    {
        strMainTask = string.Empty;
        strOhterTask = string.Empty;
        strjinyingtask = string.Empty;

        strMainTask = GetTaskFieldValueByFieldName("task_status", "10004", "type_task_status_type");
        strOhterTask = GetTaskFieldValueByFieldName("task_status", "10005", "type_task_status_type");
        strjinyingtask = GetTaskFieldValueByFieldName("task_status", "10006", "type_task_status_type");


    }

    /// <summary>
    /// Model callback; the id is not used. It looks at the first reward of the task on screen and
    /// runs MoveRecieveGoodsInBag only when the bag is not full for that reward's kind.
    /// </summary>
    private void isPlayVideo(long id)
    {
        GMTask task = this.m_current_task;
        if (task != null && task.m_FinishObject != null && task.m_FinishObject.Count > 0 && task.m_FinishObject[0] != null && task.m_FinishObject[0].m_ObjectTypeID > 0)
        {
            Type_Object targetObj = Local_Type_Object.getInstance().GetObj(task.m_FinishObject[0].m_ObjectTypeID);
            //检查背包中是否有满的，而且满的不是接的装备
            if (targetObj != null && !PlayerBagManager.getInstance().IsFull(targetObj.m_kind))
            {
                MoveRecieveGoodsInBag();
            }
        }
    }

    /// <summary>
    /// Starts a 0.5 s slide on "Camera/" plus panelName, then always runs the fade in PanelOutIn.
    /// Sliding out from an active panel goes start to end, and sliding in to an inactive one goes
    /// end to start. For example, start (10,0,0) and end (50,0,0) slide in from x 50 to x 10. Any
    /// other combination skips the slide.
    /// </summary>
    void PanelOutInMove(string panelName, string obj_name, Vector3 start, Vector3 end, bool isIn)
    {
        Transform rootTrans = gameObject.transform.Find("Camera/" + panelName);
        if (rootTrans == null)
        {
            return;
        }

        GameObject obj = rootTrans.gameObject;

        if (obj.activeSelf)
        {

            if (!isIn)
            {
                TweenPosition tween = obj.GetComponent<TweenPosition>();
                // Any earlier position tween is destroyed before a new one is added, so the new
                // tween's from and to are the ones applied.
                if (tween != null) Destroy(tween);
                tween = obj.AddComponent<TweenPosition>();
                tween.from = start;
                tween.to = end;
                tween.duration = 0.5f;
                tween.animationCurve = mTweenCurve;
                tween.transform.localPosition = tween.from;
            }
        }
        else
        {
            if (isIn)
            {
                TweenPosition tween = obj.GetComponent<TweenPosition>();
                if (tween != null) { Destroy(tween); Helper.Log(tween); }
                tween = obj.AddComponent<TweenPosition>();
                tween.from = end;
                tween.to = start;
                tween.duration = 0.5f;
                tween.animationCurve = mTweenCurve;
                tween.transform.localPosition = tween.from;
            }
        }

        PanelOutIn(panelName, isIn);
    }

    /// <summary>
    /// Fades every UIPanel under the root, including inactive ones. Fading out goes from alpha 1 to
    /// 0, and each panel's object is deactivated when its tween finishes. Fading in activates each
    /// panel's object and goes from 0 to 1. As with the slide, the active state of the root decides
    /// whether anything happens.
    /// </summary>
    void PanelOutIn(string panelName, bool isIn)
    {
        Transform rootTrans = gameObject.transform.Find("Camera/" + panelName);
        if (rootTrans == null)
        {
            return;
        }

        GameObject obj = rootTrans.gameObject;
        if (obj.activeSelf)
        {
            if (!isIn)
            {
                UIPanel[] panels = obj.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel p in panels)
                {
                    TweenAlpha tween = p.gameObject.GetComponent<TweenAlpha>();
                    if (tween != null) Destroy(tween);
                    tween = p.gameObject.AddComponent<TweenAlpha>();
                    tween.from = 1;
                    tween.to = 0;
                    tween.duration = 0.5f;
                    tween.animationCurve = mTweenCurve;
                    tween.onFinished = OnPanelOutFinished;
                    p.alpha = tween.from;
                }
            }
        }
        else
        {
            if (isIn)
            {
                UIPanel[] panels = obj.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel p in panels)
                {
                    p.gameObject.SetActive(true);
                    TweenAlpha tween = p.gameObject.GetComponent<TweenAlpha>();
                    if (tween != null) Destroy(tween);
                    tween = p.gameObject.AddComponent<TweenAlpha>();
                    tween.from = 0;
                    tween.to = 1;
                    tween.duration = 0.5f;
                    tween.animationCurve = mTweenCurve;
                    p.alpha = tween.from;
                }
            }
        }
    }

    /// <summary>
    /// Shows the goods dialog for the clicked slot's item type at a fixed screen position, with
    /// count 1; slots without an item type id do nothing.
    /// </summary>
    void RecieveGoodsOnclicked(GameObject item)
    {
        ItemGoodsInfo goodsInfo = item.GetComponent<ItemGoodsInfo>();
        if (goodsInfo != null)
        {
            ItemInfo info = goodsInfo.GetGoodsInfo();
            if (info != null && info.typeid != 0)
            {
                Type_Object typeobj = Local_Type_Object.getInstance().GetObj((uint)info.typeid);
                UtilityDialogFactory.pos = new Vector3(55, -110, 0);
                UtilityDialogFactory.ShowGoodsDialog(typeobj, 1, null, false);
            }
        }
    }

    /// <summary>
    /// Fade-out completion callback: deactivates the object whose alpha tween finished.
    /// </summary>
    static void OnPanelOutFinished(UITweener t)
    {
        t.gameObject.SetActive(false);
    }


    /// <summary>
    /// Maps a task type to a guide type: 1, 4 and 8 give TaskNpc; 2, 3, 5, 6 and 7 give TaskFight;
    /// 9 gives TaskShop. Any other value falls back to TaskNpc, so 3 gives TaskFight and 0 gives
    /// TaskNpc.
    /// </summary>
    GuideType GetGuideType(int type)
    {
        if (type == 1 || type == 4 || type == 8)
        {
            return GuideType.TaskNpc;
        }
        else if (type == 2 || type == 3 || type == 5 || type == 6 || type == 7)
        {
            return GuideType.TaskFight;
        }
        else if (type == 9)
        {
            return GuideType.TaskShop;
        }
        else
        {
            return GuideType.TaskNpc;
        }
    }
}
