/*
 * Turns a UI button into a guide shortcut. Init uses a guide id, or an explicit guide type, to
 * decide which click method NGUI's UIEventListener calls. A click path-finds the local player to
 * an NPC, opens a dungeon, elite or fatigue window, notifies the main UI of a system button, or
 * jumps to a second-level view. Most successful paths end in ExcuteDelegate, which closes the
 * first forward window, clears the close delegate and calls the optional handler. Window openings
 * defer this to their open callback, so the handler fires once the window exists. guideId,
 * guideType and guideLevel are stored for the click methods to read later.
 */
using System;
using UnityEngine;
using FallenTitan;
using ZalveFen;

//点击对跳转处理
public class UI_GuideBtn : MonoBehaviour
{
    #region 私有字段
    /// <summary>
    /// guideId means different things on each click path: a system enum value, a dungeon id, an
    /// NPC-route id, an activity id or a second-view enum value.
    /// </summary>
    private int guideId;

    private int guideType;

    /// <summary>
    /// Set only by the four-argument Init, and passed on as the dungeon difficulty.
    /// </summary>
    private int guideLevel;

    private EventHandler handler;
    #endregion

    #region 属性
    public int GuideType
    {
        get { return guideType; }
    }
    #endregion


    #region 内部接口

    /// <summary>
    /// Classifies the id by integer division by 100. -1 buys fatigue, and other ids below 200 (e.g.
    /// 150 gives 1) open a system. 200 to 299 path-find, and 300 or more open a second view. Each
    /// call replaces the previous onClick.
    /// </summary>
    public void Init(int guideId)
    {
        UIEventListener uiListener = UIEventListener.Get(gameObject);
        if (guideId == -1)
        {
            this.guideType = (int)GuideEnum.openSecondView;
            this.guideId = guideId;
            uiListener.onClick = new UIEventListener.VoidDelegate(ClickBuyFatigue);
            return;
        }
        int temp = guideId / 100;
        if (temp < 2)
        {
            this.guideType = (int)GuideEnum.openSecondView;
            uiListener.onClick = new UIEventListener.VoidDelegate(OpenSystem);
        }
        else if (temp == 2)
        {
            // Within 200 to 299 only 206 sets guideType; other ids keep whatever guideType already
            // held.
            if (guideId == 206)
            {
                this.guideType = (int)GuideEnum.openActivityOnlyMask;
            }
            uiListener.onClick = new UIEventListener.VoidDelegate(ClickPathFindingView);
        }
        else
        {
            this.guideType = (int)GuideEnum.openArchaicalSecondView;
            uiListener.onClick = new UIEventListener.VoidDelegate(ClickSecondView);
        }
        this.guideId = guideId;
    }

    /// <summary>
    /// Only stores the handler; no click method is assigned here.
    /// </summary>
    public void Init(EventHandler handler)
    {
        this.handler = handler;
    }

    public void Init(int guideId, EventHandler handler)
    {
        Init(guideId);
        Init(handler);
    }

    public void Init(int guideId, int guideType, EventHandler handler)
    {
        // Passes -1 as guideLevel.
        Init(guideId, guideType, -1, handler);
    }

    public void Init(int guideId, int guideType,int guideLevel, EventHandler handler)
    {
        this.guideId = guideId;
        this.guideType = guideType;
        this.guideLevel = guideLevel;
        this.handler = handler;
        UIEventListener uiListener = UIEventListener.Get(gameObject);
        // openSecondView reclassifies through Init(int), which overwrites guideType from the id
        // but keeps guideLevel and handler. Types not listed leave onClick as it was.
        switch ((GuideEnum)guideType)
        {
            case GuideEnum.findNpc:
                uiListener.onClick = new UIEventListener.VoidDelegate(FindNpc);
                break;
            case GuideEnum.findFb:
                uiListener.onClick = new UIEventListener.VoidDelegate(FindFb);
                break;
            case GuideEnum.eliteFb:
                uiListener.onClick = new UIEventListener.VoidDelegate(FindEliteFb);
                break;
            case GuideEnum.devilFb:
                uiListener.onClick = new UIEventListener.VoidDelegate(FindDevilFb);
                break;
            case GuideEnum.openSystem:
                uiListener.onClick = new UIEventListener.VoidDelegate(OpenSystem);
                break;
            case GuideEnum.openSecondView:
                Init(guideId);
                break;
        }
    }
    #endregion


    #region 内部方法
    private void FindNpc(GameObject go)
    {
        // The coroutine runs on the scene manager rather than on this button, so it is not tied to
        // this object's lifetime.
        FTSceneManager.GetManager().StartCoroutine(FTPlayerLocal.Instance().FindPathNpc(guideId));
        FindPathExcuteDelegate();
    }

    private void FindFb(GameObject go)
    {
        // A missing detail counts as unlocked; only unlockstate 0 shows the prompt and stops.
        FBDetail fbDetail = FBManage.getInitialize().getNowChooseFBDetail(10, 1, guideId);
        if (fbDetail != null)
        {
            if (fbDetail.unlockstate == 0)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("dungeon ret 5"));//提示和关卡未解锁
                return;
            }
        }
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        // The handler runs in OpenSimpleFbCallback, after the window is open and its fields are
        // set.
        GTWindowManager.OpenWindow(scene, "ui/scene_chooseFB/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowsChooseFB), OpenSimpleFbCallback);
    }

    private void OpenSimpleFbCallback(GTWindow win)
    {
        FTWindowsChooseFB script = (FTWindowsChooseFB)win;
        script.chapterId = 1;
        script.nowFB_Id = guideId;
        script.diffcultLv = guideLevel;
        script.is_go = true;

        ExcuteDelegate();
    }

    private void FindEliteFb(GameObject go)
    {
        //精英副本
        bool isUnlock = Guide_Model.SystemIsUnlock((int)SYSTEM_UNLOCK_LIST.NPG_ELITECOPY, true);
        if (!isUnlock)
        { return; }
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_chooseFB/elite", GTWindow.WindowLayer.SubWindow, typeof(FTWindowsElite), OpenEliteCallback);
    }

    private void FindDevilFb(GameObject go)
    {
        // Uses the same FTWindowsElite type and OpenEliteCallback as the elite path; only the
        // prefab differs.
        bool isUnlock = Guide_Model.SystemIsUnlock((int)SYSTEM_UNLOCK_LIST.NPG_MAGICCOPY, true);
        if (!isUnlock)
        { return; }
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_chooseFB/Prince", GTWindow.WindowLayer.SubWindow,typeof(FTWindowsElite),OpenEliteCallback);
    }

    private void OpenSystem(GameObject go)
    {
        // guideId is cast straight to the enum; IsUnLock then returns false for undefined values.
        SYSTEM_UNLOCK_LIST dir = (SYSTEM_UNLOCK_LIST)guideId;
        ClickOneView(dir);
    }

    private void ClickOneView(SYSTEM_UNLOCK_LIST unlockEnum)
    {
        UIMain main = UIMain.getInstance();
        // Needs both a registered main-UI delegate and an unlocked system; otherwise the click
        // does nothing.
        if (main.HasDelegate(unlockEnum) && IsUnLock(unlockEnum))
        {
            if (unlockEnum != SYSTEM_UNLOCK_LIST.NPG_PAY)
            {
                // The handler runs before the button notification, so the forward window is closed
                // first.
                ExcuteDelegate();
                main.notifyButtonClick(unlockEnum);
            }
            else
            {
                ShopModle shopModle = (ShopModle)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop);
                if (shopModle != null)
                {
                    // For the pay system the charge view opens even when ChargePublic is false,
                    // but the handler runs only when it is true.
                    if (shopModle.ChargePublic)
                    {
                        ExcuteDelegate();
                    }
                    shopModle.OpenChargeView();
                }
            }
        }
    }


    private void FindPathExcuteDelegate()
    {
        // Outside battle the windows are closed, including non-main ones through CloseNoMain, but
        // the handler is not called. In battle, ExcuteDelegate closes only the first forward
        // window and calls the handler.
        BattleBase battle = BattleBase.singleton();
        if (battle == null)
        {
            GTWindowManager.CloseFirstForwardWindow();
            GTWindowManager.SetCloseDelegate(null);
            GTWindowManager.CloseNoMain();
        }
        else
        {
            ExcuteDelegate();
        }
    }

    private void ExcuteDelegate()
    {
        GTWindowManager.CloseFirstForwardWindow();
        // The close delegate is cleared after closing; the handler receives this button's
        // GameObject.
        GTWindowManager.SetCloseDelegate(null);
        if (handler != null)
        {
            handler(gameObject);
        }
    }

    private bool IsUnLock( SYSTEM_UNLOCK_LIST dir)
    {
        try
        {
            // An undefined value returns false without calling SystemIsUnlock; a caught
            // ArgumentException is logged and also gives false.
            if (Enum.IsDefined(typeof(SYSTEM_UNLOCK_LIST), dir))
            {
                SYSTEM_UNLOCK_LIST unlock = dir;
                return Guide_Model.SystemIsUnlock((int)unlock, true);
            }
        }
        catch (ArgumentException e)
        {
            Helper.LogError( e.Message);
        }
        return false;
    }
    #endregion

    private void ClickGemView(GameObject go)
    {
        if (!IsUnLock( SYSTEM_UNLOCK_LIST.NPG_GEM))
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("System Lock"));
            return;
        }
        GemstoneModel gemModle = (GemstoneModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Gemstone);
        if (gemModle != null)
        {
            try
            {
                // An undefined GemstoneUIType does nothing. Only an ArgumentException falls back
                // to the GemstoneBeset page, after running the handler.
                GemstoneUIType gemUI = (GemstoneUIType)guideId;
                if (Enum.IsDefined(typeof(GemstoneUIType), gemUI))
                {
                    ExcuteDelegate();
                    gemModle.OpenGenstoneUI(gemUI);
                }
            }
            catch (ArgumentException e)
            {
                Helper.LogError( e.Message);
                ExcuteDelegate();
                gemModle.OpenGenstoneUI(GemstoneUIType.GemstoneBeset);
            }
        }
    }

    private void ClickActiveView(GameObject go)
    {
        // Ids below 500 choose which welfare page shows first. 500 and above open the limited
        // activity with that id, after a lock check.
        if (guideId < 500)
        {
            ActiveModel active = (ActiveModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Active);
            if (active != null)
            {
                active.welfareFirstShow = guideId;
                ExcuteDelegate();
                active.OpenMoreActiveWindow();
            }
        }
        else
        {
            if (!IsUnLock( SYSTEM_UNLOCK_LIST.NPG_ACTIVITY))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("System Lock"));
                return;
            }
            ExcuteDelegate();
            LimitedActivityManager.GetManager().OpenLimitActivityWindow(guideId);
        }
    }


    private void ClickPathFindingView(GameObject go)
    {
        // Only ids 200 to 205 act; any other id, 206 included, does nothing.
        switch (guideId)
        {
            case 200:
                FindPocketNPC();//寻径宠物NPc
                break;
            case 201:
                FindExchangeNPC();//寻径兑换NPC
                break;
            case 202:
                FindGemNPC();//寻径晶石NPC
                break;
            case 203:
                //找rernie NPC
                FindVipErnie();
                break;
            case 204:
                //找死亡之塔
                FindDeathTower();
                break;
            case 205:
                FindSimpleFb();
                break;
        }
    }

    private void FindPocketNPC()
    {
        FTSceneMain main = FTSceneManager.GetManager().getMainScene();
        // Only main scenes 10 and 11 pick an NPC; in any other scene nothing happens and the
        // handler is not called.
        if (main.id == 10)
        {
            FTSceneManager.GetManager().StartCoroutine(FTPlayerLocal.Instance().FindPathNpc(1105015));
            FindPathExcuteDelegate();
        }
        else if (main.id == 11)
        {
            FTSceneManager.GetManager().StartCoroutine(FTPlayerLocal.Instance().FindPathNpc(1106014));
            FindPathExcuteDelegate();
        }
    }

    private void FindExchangeNPC()
    {
        FTSceneMain main = FTSceneManager.GetManager().getMainScene();
        if (main.id == 10)
        {
            FTSceneManager.GetManager().StartCoroutine(FTPlayerLocal.Instance().FindPathNpc(1105010));
            FindPathExcuteDelegate();
        }
        else if (main.id == 11)
        {
            FTSceneManager.GetManager().StartCoroutine(FTPlayerLocal.Instance().FindPathNpc(1106013));
            FindPathExcuteDelegate();
        }
    }

    private void FindGemNPC()
    {
        FTSceneMain main = FTSceneManager.GetManager().getMainScene();
        if (main.id == 10)
        {
            FTSceneManager.GetManager().StartCoroutine(FTPlayerLocal.Instance().FindPathNpc(1105010));
            FindPathExcuteDelegate();
        }
        else if (main.id == 11)
        {
            FTSceneManager.GetManager().StartCoroutine(FTPlayerLocal.Instance().FindPathNpc(1106009));
            FindPathExcuteDelegate();
        }
    }


    private void FindVipErnie()
    {
        // No scene check here, so the same NPC id is used in every scene.
        FTSceneManager.GetManager().StartCoroutine(FTPlayerLocal.Instance().FindPathNpc(1106028));
        FindPathExcuteDelegate();
    }

    private void FindDeathTower()
    {
        ClickOneView( SYSTEM_UNLOCK_LIST.NPG_DOOMTOWER);
    }

    private void FindSimpleFb()
    {
        //副本更改为预加载  不能是findnpc方式
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        // Opens on the Window layer rather than SubWindow as FindFb does. The callback takes the
        // dungeon id from the player's current path-finding target, not from guideId.
        GTWindowManager.OpenWindow(scene, "ui/scene_chooseFB/ui", GTWindow.WindowLayer.Window, typeof(FTWindowsChooseFB), OpenSimpleFb2Callback);
    }

    private void OpenSimpleFb2Callback(GTWindow win)
    {
        FTWindowsChooseFB script = (FTWindowsChooseFB)win;
        script.chapterId = 1;
        script.nowFB_Id = FTPlayerLocal.Instance().GetFindingDungeon();

        ExcuteDelegate();
    }

    private void OpenEliteCallback(GTWindow wind)
    {
        // The handler still runs when the window has no FTWindowsElite component.
        FTWindowsElite dataScript = wind.transform.GetComponent<FTWindowsElite>();
        if (dataScript != null)
        {
            dataScript.fbId = guideId;
            dataScript.is_go = true;
        }
        ExcuteDelegate();
    }
    private void ClickBuyFatigue(GameObject go)
    {
        // This path never calls the handler; the fatigue dialog opens only when TiredValueIsEnough
        // returns true.
        bool enough = ChooseFBModel.TiredValueIsEnough();
        if (enough)
        {
            GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
            GTWindowManager.OpenWindow(scene, "ui/scene_chooseFB/fatigue", GTWindow.WindowLayer.Dialog, typeof(FTWindowsFatigue));
        }
    }

    #region 二级界面手风琴
    private void ClickSecondView(GameObject go)
    {
        try
        {
            SecondSystem secondDir = (SecondSystem)guideId;
            // The handler runs only when the cast value is a defined SecondSystem and NotifyJump
            // reports success.
            if (Enum.IsDefined(typeof(SecondSystem), secondDir))
            {
                if (SecondUI.getInstance().NotifyJump(secondDir))
                {
                    ExcuteDelegate();
                }
            }
        }
        catch (ArgumentException e)
        {
            Helper.LogError( e.Message);
        }
    }
    #endregion
}
