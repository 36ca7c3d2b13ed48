/*
 * Drives a limited-activity window: on Start it loads two sprite atlases, registers with the
 * limited activity model and builds one clone of a template row per activity, ordered so
 * activities with Isever 0 come first, then those with activity_start set, then the rest, each
 * timed group sorted by duration. The first build lays rows 400 units apart, checks the first row,
 * fills timers, join counts, button state, icon and rewards read from the local game.db, then may
 * show a tutorial hand and springs the table to centre one row. Later calls to
 * DisplayCurrentLayerActivityInfo only restart each row's timer and refresh the current activity's
 * details. Rows are named by activity id, and every lookup, click handler and guide finds a row by
 * that name. LimitedActivityManager's ActivityID is shared state: guides and list clicks set it,
 * centring reads it, and the end of the spring resets it to zero.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using FallenTitan;
using ZalveFen;
public class LimitedAcitvity_UpdateView : MonoBehaviour
{
    /// <summary>
    /// Per-layer maps of activity id to detail, replaced from the manager on every
    /// DisplayCurrentLayerActivityInfo call.
    /// </summary>
    private Dictionary<LimitedActivity_Layer, Dictionary<int, LimitedActivity_Detail>> m_activity_data_list;
    /// <summary>
    /// Holds the limited-activity model after InitialData; while it is null, join and test requests
    /// are skipped.
    /// </summary>
    private BaseModel model = null;
    /// <summary>
    /// Row clones made on the first build; an empty list selects the build path, a non-empty one
    /// the refresh path.
    /// </summary>
    private List<GameObject> m_manager_item;
    /// <summary>
    /// Activity whose details are refreshed on the refresh path; set to the first row on build, by
    /// the guides and by list clicks.
    /// </summary>
    private int currentid;
    /// <summary>
    /// Cached TaskGuide transform, looked up lazily by ShowGuideObjActive.
    /// </summary>
    private Transform tran_guide = null;
    /// <summary>
    /// Sprite name per activity type; ids without an entry keep the template row's icon.
    /// </summary>
    private Dictionary<ActivityEnum, string> iconlist;
    /// <summary>
    /// Default atlas for activity icons; ChangeSpriteName switches named sprites to the second
    /// atlas.
    /// </summary>
    private UIAtlas p_Atlas1;
    private UIAtlas p_Atlas2;

    void Start()
    {
        p_Atlas1 = Resources.Load("ui/scene_limited_activity/newActivity1", typeof(UIAtlas)) as UIAtlas;
        p_Atlas2 = Resources.Load("ui/scene_limited_activity/newActivity2", typeof(UIAtlas)) as UIAtlas;
        // The same guidance notification is sent again in OnDestroy.
        NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_ACTIVITY);
        // Order matters: InitialData creates m_manager_item and AddActivityEvent fills iconlist,
        // both of which the display call reads; a null iconlist would throw in
        // SetActivityDisplayInfo.
        InitialData();
        AddActivityEvent();
        DisplayCurrentLayerActivityInfo();
    }

    private void AddActivityEvent()
    {
        iconlist = new Dictionary<ActivityEnum, string>();
        iconlist.Add(ActivityEnum.AE_LAFUER, "label_lover");
        iconlist.Add(ActivityEnum.AE_QUNPI, "label_mowang");
        iconlist.Add(ActivityEnum.AE_BOSSFIGHT, "label_boss");
        iconlist.Add(ActivityEnum.AE_THREE_VS_THREE, "label_3v3");
        iconlist.Add(ActivityEnum.AE_GLOBIN_ATTACK, "label_gebulin");
        iconlist.Add(ActivityEnum.AE_FACTIONBATTLE, "label_HD_10");
        iconlist.Add(ActivityEnum.AE_TRAP_HOLD, "label_HD_9");
    }

    #region Initial Data
    private void InitialData()
    {
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Achievement);

        // The title label is set whether or not any model is found.
        FTFunctionClass.ChangeLabeText(transform, "Camera/Anchor/background/Label", Localization.Localize("activityName"));
        // Registration only happens when the achievement model exists; otherwise model stays null.
        // On success model is replaced by the limited-activity model, and two of the registered
        // names match methods of this component.
        if (model != null)
        {
            model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_LimitedActivity);
            model.RegisterViewObject("OnClickJoinButtonReturn", gameObject);
            model.RegisterViewObject("DisplayCurrentLayerActivityInfo", gameObject);
            model.RegisterViewObject("UpdateCurrentActivityInfo", gameObject);
        }

        m_activity_data_list = new Dictionary<LimitedActivity_Layer, Dictionary<int, LimitedActivity_Detail>>();
        m_manager_item = new List<GameObject>();
    }
    
    /// <summary>
    /// Guide the limited activity
    /// </summary>
    private void GuideIsExist()
    {
        int myID = LimitedActivityManager.GetManager().ActivityID;
        ActivityEnum tempid = ActivityEnum.AE_BOSSFIGHT;
        // Zero means no activity is pending for guidance.
        if (myID == 0)
        {
            return;
        }

        try
        {
            tempid = (ActivityEnum)myID;
        }
        catch
        {
            Helper.LogError("LimitActivity_UpdateView ActivityType change error!");
            return;
        }

        // Only the branch matching the pending id runs; each guide writes that same id back on
        // success.
        if (tempid == ActivityEnum.AE_GLOBIN_ATTACK)
        {
            GuideGoblin();
        }


        if (tempid == ActivityEnum.AE_TRAP_HOLD)
        {
            GuideTrap();
        }
        
        if (tempid == ActivityEnum.AE_LAFUER)
        {
            GuideLover();
        }

    }

    /// <summary>
    /// Guide the goblin activity
    /// </summary>
    /// <returns></returns>
    private bool GuideGoblin()
    {
        // A guide shows only if the activity system is unlocked and its guide flag is set; on
        // success ActivityID and currentid point at this row, so the MoveActivityShowCenter call
        // right after the build centres it.
        UnLockSystem info = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_ACTIVITY);
        bool isopen = info.is_open;
        bool guideFlag = Guide_Model.guide_num[(int)NewGuidelines.NG_ACTIVITYFB_GOBLIN];
        if (isopen && guideFlag)
        {
            int id = (int)ActivityEnum.AE_GLOBIN_ATTACK;
            LimitedActivityManager.GetManager().ActivityID = id;
            currentid = id;
            AddGuideHands(NewGuidelines.NG_ACTIVITYFB_GOBLIN, id);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Guide the trap activity
    /// </summary>
    /// <returns></returns>
    private bool GuideTrap()
    {
        // Same checks as GuideGoblin, using the trap guide flag and trap activity id.
        UnLockSystem info = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_ACTIVITY);
        bool isopen = info.is_open;
        bool guideFlag = Guide_Model.guide_num[(int)NewGuidelines.NG_ACTIVITYFB_TRAP];
        if (isopen && guideFlag)
        {
            int id = (int)ActivityEnum.AE_TRAP_HOLD;
            LimitedActivityManager.GetManager().ActivityID = id;
            currentid = id;
            AddGuideHands(NewGuidelines.NG_ACTIVITYFB_TRAP, id);
            return true;
        }
        return false;
    }


    /// <summary>
    /// Guide the love activity
    /// </summary>
    /// <returns></returns>
    private bool GuideLover()
    {
        // Same checks as GuideGoblin, using the NG_LimitActivity flag and the AE_LAFUER id.
        UnLockSystem info = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_ACTIVITY);
        bool isopen = info.is_open;
        bool guideFlag = Guide_Model.guide_num[(int)NewGuidelines.NG_LimitActivity];
        if (isopen && guideFlag)
        {
            int id = (int)ActivityEnum.AE_LAFUER;
            LimitedActivityManager.GetManager().ActivityID = id;
            currentid = id;
            AddGuideHands(NewGuidelines.NG_LimitActivity, id);
            return true;
        }
        return false;
    }

    private void AddGuideHands(NewGuidelines guidetype, int id)
    {
        // Rows are named by activity id, so this finds the clone made in
        // DisplayCurrentLayerActivityInfo; before the build it returns null and no hand is shown.
        Transform tran_guideTarget = transform.Find("Camera/Anchor/panel_activity/panel/table/" + id);
        if (tran_guideTarget != null)
        {
            // The hand is placed with a fixed offset from the target row.
            GuideManage.GetInterface().ShowGuide(guidetype, tran_guideTarget, new Vector3(-524f, -260f, -20f));
        }
    }

    /// <summary>
    /// Finish guide
    /// </summary>
    /// <param name="id"></param>
    private void FinishiGuide(int id)
    {
    }

    /// <summary>
    /// Show guide object active
    /// </summary>
    /// <param name="flag"></param>
    private void ShowGuideObjActive(bool flag)
    {
        // The lookup is repeated until the child is found, and the label is localized only on that
        // first successful find.
        if (tran_guide == null)
        {
            tran_guide = transform.Find("Camera/Anchor/TaskGuide");
            if (tran_guide != null)
            {
                FTFunctionClass.ChangeLabeText(tran_guide, "Label", Localization.Localize("limited_activity_guide"));
            }
        }

        if (tran_guide != null)
        {
            tran_guide.gameObject.SetActive(flag);
        }
    }
    #endregion


    #region Sort Query for sub activity

    /// <summary>
    /// Let Activity ID In an order
    /// </summary>
    /// <param name="pdata"></param>
    /// <returns></returns>
    public Dictionary<int, LimitedActivity_Detail> LetActivityByOrder(Dictionary<LimitedActivity_Layer, Dictionary<int, LimitedActivity_Detail>> pdata)
    {
        // Null input gives null; the only caller has already rejected a null or empty map.
        if (pdata == null)
        {
            return null;
        }

        Dictionary<int, LimitedActivity_Detail> result = new Dictionary<int, LimitedActivity_Detail>();
        Dictionary<int, LimitedActivity_Detail> unLimitTimeList = new Dictionary<int, LimitedActivity_Detail>();
        Dictionary<int, LimitedActivity_Detail> FutureTimeList = new Dictionary<int, LimitedActivity_Detail>();
        Dictionary<int, LimitedActivity_Detail> InUseTimeList = new Dictionary<int, LimitedActivity_Detail>();
        
        DateTime serverDateTime = FTServerTimer.Instance().getServerDataTime();
        // Shifts the 1970 epoch by the local zone offset, so when the server time is local clock
        // time the difference is Unix seconds; in a UTC+8 zone the epoch becomes 08:00 local.
        DateTime utcTime = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        long now = (long)(serverDateTime - utcTime).TotalSeconds;

        
        // Separate activity into different lists
        foreach (var layer in pdata)
        {
            foreach (var value in layer.Value)
            {
                // Isever 0 goes to the first group, otherwise activity_start decides between the
                // second and third; within a group the first occurrence of an id across layers
                // wins.
                if (value.Value.Isever == 0)
                {
                    if (!unLimitTimeList.ContainsKey(value.Value.activity_id))
                    {
                        unLimitTimeList.Add(value.Value.activity_id, value.Value);
                    }
                }
                else if (value.Value.activity_start)
                {
                    if (!FutureTimeList.ContainsKey(value.Value.activity_id))
                    {
                        FutureTimeList.Add(value.Value.activity_id, value.Value);
                    }
                }
                else
                {
                    if (!InUseTimeList.ContainsKey(value.Value.activity_id))
                    {
                        InUseTimeList.Add(value.Value.activity_id, value.Value);
                    }
                }
            }
        }

        // Sort the lists by remaining time
        FutureTimeList = OrderBytimes(FutureTimeList, now, true);
        // The started group is measured with isstart true and the other with false; both calls
        // also write each detail's tipstime, which the rows' timers read later.
        InUseTimeList = OrderBytimes(InUseTimeList, now, false);

        #region Add activity id into list

        // The caller lays rows out by enumerating the result, so the intended order is the order
        // of these Add calls: Isever-0 group, then started, then the rest; an id already placed by
        // an earlier group is not added again.
        if (unLimitTimeList != null)
        {
            foreach (var item in unLimitTimeList)
            {
                if (!result.ContainsKey(item.Value.activity_id))
                {
                    result.Add(item.Value.activity_id, item.Value);
                }
            }
        }

        if (FutureTimeList != null)
        {
            foreach (var item in FutureTimeList)
            {
                if (!result.ContainsKey(item.Value.activity_id))
                {
                    result.Add(item.Value.activity_id, item.Value);
                }
            }
        }

        if (InUseTimeList != null)
        {
            foreach (var item in InUseTimeList)
            {
                if (!result.ContainsKey(item.Value.activity_id))
                {
                    result.Add(item.Value.activity_id, item.Value);
                }
            }
        }

        #endregion

        return result;
    }
   
    
    /// <summary>
    /// Order by time list
    /// </summary>
    /// <param name="pdata"></param>
    /// <returns></returns>
    private Dictionary<int, LimitedActivity_Detail> OrderBytimes(Dictionary<int, LimitedActivity_Detail
        > pdata, long nowtime, bool isstart)
    {
        // Null input gives null; the caller always passes a new, non-null map.
        if (pdata != null)
        {
            Dictionary<int, LimitedActivity_Detail> result = new Dictionary<int, LimitedActivity_Detail>();

            List<limtactivetyorder> orderlist = new List<limtactivetyorder>();
            foreach (var v in pdata)
            {
                // The computed duration is kept both for sorting and on the detail as tipstime.
                long timedur = LimitedActivityManager.GetManager().Getdurtime(v.Value.Timelist, nowtime, isstart);
                limtactivetyorder p = new limtactivetyorder();
                p.activityid = v.Value.activity_id;
                p.timedur = timedur;
                v.Value.tipstime = timedur;
                orderlist.Add(p);
            }
            int count = orderlist.Count;
            // Exchange sort, ascending by duration: [30, 10, 20] swaps to [10, 30, 20] at p=0,
            // then to [10, 20, 30] at p=1.
            for (int p = 0; p < count - 1; p++)
            {
                for (int i = p + 1; i < count; i++)
                {
                    if (orderlist[p].timedur > orderlist[i].timedur)
                    {
                        limtactivetyorder temp = orderlist[i];
                        orderlist[i] = orderlist[p];
                        orderlist[p] = temp;
                    }
                }
            }

            for (int i = 0; i < orderlist.Count; i++)
            {
                int actId = orderlist[i].activityid;
                // Values are re-fetched from the manager by id, so an id it cannot resolve is
                // dropped from the result.
                LimitedActivity_Detail info = LimitedActivityManager.GetManager().GetActivityDetailInfoByID(actId);
                if (info != null)
                {
                    if (!result.ContainsKey(info.activity_id))
                    {
                        result.Add(info.activity_id, info);
                    }
                }

            }
                return result;
        }
        return null;
    }

    #endregion

    #region Display Activity Info

    /// <summary>
    /// Displays the current layer activity info.
    /// </summary>
    public void DisplayCurrentLayerActivityInfo()
    {
        // Get all activity info
        m_activity_data_list = LimitedActivityManager.GetManager().GetActivityInfo();

        // With no data the method returns before touching existing rows.
        if (m_activity_data_list == null || m_activity_data_list.Count == 0)
        {
            return;
        }

        string itemParentPath = "Camera/Anchor/panel_activity/panel/table/item";
        string parentPath = "Camera/Anchor/panel_activity/panel/table";

        Transform itemTransform = transform.Find(itemParentPath);
        Transform parentTransform = transform.Find(parentPath);

        if (itemTransform == null || parentTransform == null)
        {
            return;
        }

        int currentLayerIndex = 0;

        // Keys of the ordered map are activity ids, used below as row names.
        Dictionary<int, LimitedActivity_Detail> limitLevelActivity = LetActivityByOrder(m_activity_data_list);

        // First call builds rows; later calls, such as those the model makes through the
        // registered name, only refresh.
        if (m_manager_item.Count == 0)
        {
            foreach (var v in limitLevelActivity)
            {
                GameObject itemObj = (GameObject)GameObject.Instantiate(itemTransform.gameObject);
                // The row name is the activity id, which every other lookup and click handler
                // depends on.
                itemObj.name = v.Key.ToString();
                itemObj.transform.parent = parentTransform;
                // Rows sit 400 units apart along x, so row index 3 is at x = 1200;
                // MoveActivityShowCenter uses the same spacing.
                itemObj.transform.localPosition = new Vector3(400 * (currentLayerIndex), 0, 0);
                itemObj.transform.localScale = Vector3.one;

                // The first row in order becomes currentid and starts checked.
                if (currentLayerIndex == 0)
                {
                    currentid = v.Value.activity_id;
                    UICheckbox checkbox = itemObj.GetComponent<UICheckbox>();
                    if (checkbox != null)
                    {
                        checkbox.isChecked = true;
                    }
                }

                // Runs before SetActivityDisplayInfo, so the join-button colour set there
                // overrides the one set here.
                DisplayActivityDetailInfo(v.Value.activity_id);

                SetActivityDisplayInfo(itemObj, v.Value);

                itemObj.SetActive(true);

                m_manager_item.Add(itemObj);

                ++currentLayerIndex;
            }

            // Guides run after all rows exist because AddGuideHands finds its target by row name;
            // centring comes last so it can use an id set by a guide.
            GuideIsExist();
            MoveActivityShowCenter();
        }
        else
        {

            // Only rows built on the first call are found; ids that appear later have no row and
            // are skipped.
            foreach (var v in limitLevelActivity)
            {
                Transform tempTransform = parentTransform.Find(v.Key.ToString());
                if (tempTransform != null)
                {
                    string path = "sprite_start";
                    Transform closedsprite = tempTransform.Find(path);
                    path = "leftTime";
                    Transform transleftTime = tempTransform.Find(path);
                    if (transleftTime != null)
                    {
                        LimitedActivityTime time = transleftTime.GetComponent<LimitedActivityTime>();
                        if (time != null)
                        {
                            time.ActivityStart = v.Value.activity_start;
                            time.SetTimeList = v.Value.Timelist;
                            time.SetSeconds = v.Value.tipstime;
                            // The timer is restarted from now with the recomputed tipstime from
                            // this refresh.
                            time.BeginTime = Time.time;
                            time.m_start = true;
                        }
                    }
                }
            }

            // Only the current activity's counts, button and rewards are refreshed.
            DisplayActivityDetailInfo(currentid);
        }
    }
    
    /// <summary>
    /// Move activity to Show Center
    /// </summary>
    private void MoveActivityShowCenter()
    {
        // Zero means nothing to centre.
        int myID = LimitedActivityManager.GetManager().ActivityID;
        if (myID == 0)
        {
            return;
        }

        Transform tempTransform = transform.Find("Camera/Anchor/panel_activity/panel/table/" + myID);
        if (tempTransform != null)
        {
            float extraoffset = 0f;
            // childCount counts every child of the table, including the hidden template row.
            int childrencount = tempTransform.parent.childCount;
            if (childrencount >= 4)
            {
                // Lower scroll limit, only applied with four or more children: with 6 children it
                // is -260 - 2*400 = -1060.
                extraoffset = -260 - (childrencount - 4) * 400;
            }

            // Scrolls so the row lands at x = 267: a row at x = 1200 gives 267 - 1200 = -933,
            // which lies within [-1060, 0] for 6 children and is kept; a row at x = 0 gives 267,
            // clamped to 0. With fewer than four children the lower limit is 0, so the table never
            // moves.
            float offset = 267f - tempTransform.localPosition.x;
            if (offset < extraoffset)
            {
                offset = extraoffset;
            }
            if (offset > 0)
            {
                offset = 0;
            }
            Vector3 position = new Vector3(offset, 0, 0);
            // The table's spring is reused across calls and added on first use.
            SpringPosition sp = tempTransform.parent.GetComponent<SpringPosition>();
            if (sp == null)
            {
                sp = tempTransform.parent.gameObject.AddComponent<SpringPosition>();
            }

            sp.target = position;
            sp.strength = 8f;
            sp.enabled = true;
            // When the spring settles, SpringFinish checks the row and clears ActivityID.
            sp.onFinished = SpringFinish;
        }
    }
    
    /// <summary>
    /// Spring Move Finish
    /// </summary>
    /// <param name="spring"></param>
    private void SpringFinish(SpringPosition spring)
    {
        // Uses the id that was pending when the spring started, unless another call changed it
        // meanwhile.
        int myID = LimitedActivityManager.GetManager().ActivityID;
        if (myID == 0)
        {
            return;
        }
        Transform tempTransform = transform.Find("Camera/Anchor/panel_activity/panel/table/" + myID);
        UICheckbox checkBox = tempTransform.GetComponent<UICheckbox>();
        if (checkBox != null)
        {
            checkBox.isChecked = true;
        }
        // Resetting to zero stops later builds from centring or guiding this activity again.
        LimitedActivityManager.GetManager().ActivityID = 0;
    }
    
    /// <summary>
    /// Updates the type of the activity state.
    /// </summary>
    /// <param name="activityid">Activityid.</param>
    private void UpdateActivityState(int activityid)
    {
        // Unknown ids leave the row unchanged.
        LimitedActivity_Detail info = LimitedActivityManager.GetManager().GetActivityDetailInfoByID(activityid);
        if (info != null)
        {
            UpdateActivityState(info);
        }
    }
    

    /// <summary>
    /// Updates the type of the activity state.
    /// </summary>
    /// <param name="data">Data.</param>
    private void UpdateActivityState(LimitedActivity_Detail data)
    {
        string path = "Camera/Anchor/panel_activity/panel/table";
        // Only a row built earlier can be updated; otherwise nothing happens.
        Transform tempTransform = transform.Find(path + "/" + data.activity_id.ToString());
        if (tempTransform != null)
        {
            SetActivityDisplayInfo(tempTransform.gameObject, data);
        }
    }

    
    /// <summary>
    /// 更新
    /// </summary>
    /// <param name="activityid"></param>
    private void UpdateCurrentActivityInfo(int activityid)
    {
        // Registered with the model by this name; it refreshes the row's timer, button colour,
        // name and icon, but not the counts or rewards.
        UpdateActivityState(activityid);
    }

    /// <summary>
    /// Sets the activity display info.
    /// </summary>
    /// <param name="obj">Object.</param>
    /// <param name="pdata">Pdata.</param>
    private void SetActivityDisplayInfo(GameObject obj, LimitedActivity_Detail pdata)
    {
        string path = "leftTime";
        Transform temp = obj.transform.Find(path);
        if (temp != null)
        {
            // Timed activities (Isever not 0) get a running timer; Isever 0 rows show the
            // whole-day text instead.
            if (pdata.Isever != 0)
            {
                LimitedActivityTime time = temp.GetComponent<LimitedActivityTime>();
                if (time == null)
                {
                    time = temp.gameObject.AddComponent<LimitedActivityTime>();
                }
                // The timer is disabled while its fields are set and enabled again afterwards.
                time.enabled = false;
                time.ActivityStart = pdata.activity_start;
                time.SetTimeList = pdata.Timelist;
                time.SetSeconds = pdata.tipstime;
                time.m_start = true;
                time.enabled = true;
            }
            else
            {
                UILabel itemlabel = temp.GetComponent<UILabel>();
                if (itemlabel != null)
                {
                    itemlabel.text = Localization.Localize("activityopenwholeday");
                }
            }
        }

        // The join button gets false when the activity has started and either maxtimes is 0 or
        // jointimes is above 0; it gets true when started with jointimes 0 or below, or when not
        // started.
        if (pdata.activity_start)
        {
            if (pdata.maxtimes == 0)
                FTFunctionClass.ChangeSpriteColor(obj.transform, "joinButton/Background", false);
            else
            {
                if (pdata.jointimes > 0)
                {
                    FTFunctionClass.ChangeSpriteColor(obj.transform, "joinButton/Background", false);
                }
                else
                {
                    FTFunctionClass.ChangeSpriteColor(obj.transform, "joinButton/Background", true);
                }
            }
        }
        else
        {
            FTFunctionClass.ChangeSpriteColor(obj.transform, "joinButton/Background", true);
        }

        // The activity id is read as an ActivityEnum to pick its icon.
        ActivityEnum type = (ActivityEnum)pdata.activity_id;
        path = "activityName";
        Transform trans_name = obj.transform.Find(path);
        UILabel itemlabelname = trans_name.GetComponent<UILabel>();
        if (itemlabelname != null)
        {
            itemlabelname.text = pdata.activity_name;
        }

        string spritename = string.Empty;
        // A failed icon change is only logged; ids with no iconlist entry are left as they are.
        bool sucess = iconlist.TryGetValue(type, out spritename);
        if (sucess && spritename != string.Empty)
        {
            if (!ChangeSpriteName(obj.transform, "activitypic", spritename))
            {
                Helper.LogError("error");
            }
        }
    }
    

    /// <summary>
    /// Displays the activity detail info.
    /// </summary>
    /// <param name="activity_id">Activity id.</param>
    public void DisplayActivityDetailInfo(int activity_id)
    {
        // Rewards are refreshed first, even when the detail or row lookup below fails.
        ShowActivityReward(activity_id);

        LimitedActivity_Detail data = LimitedActivityManager.GetManager().GetActivityDetailInfoByID(activity_id);
        if (data == null)
        {
            return;
        }
        Transform tran_act = transform.Find("Camera/Anchor/panel_activity/panel/table/" + activity_id);
        if (tran_act == null)
        {
            return;
        }

        // maxtimes 0 means the counter labels are blanked.
        if (data.maxtimes == 0)
        {
            Helper.ChangeLabeText(tran_act, "Counts/count", string.Empty);
            Helper.ChangeLabeText(tran_act, "Counts/leftCount", string.Empty);
        }
        else
        {
            string jointimestr = "0";
            if (data.isAdd)
            {
                // With jointimes 2 and addTimes 1 this gives "2(+1)" followed by the localized
                // suffix.
                jointimestr = data.jointimes + "(+" + data.addTimes + ")" + Localization.Localize("limited_activity 3");
            }
            else
            {
                jointimestr = data.jointimes + Localization.Localize("limited_activity 3");
            }
            // NGUI colour markup: red when jointimes + addTimes is 0 or less, such as 0 and 0,
            // green otherwise.
            if (data.jointimes + data.addTimes <= 0)
            {
                jointimestr = "[FF0000]" + jointimestr;
            }
            else
            {
                jointimestr = "[00FF00]" + jointimestr;
            }
            Helper.ChangeLabeText(tran_act, "Counts/count", jointimestr);
            Helper.ChangeLabeText(tran_act, "Counts/leftCount", Localization.Localize("limited_activity 10"));
        }

        // Shown first so that an AB_null button type below is the only case that hides it.
        Helper.SetVisible(tran_act, "joinButton", true);
        // Time setting
        Helper.ChangeLabeText(tran_act, "activityTime", data.timelist);
        // Here the colour depends only on activity_start, unlike the rule in
        // SetActivityDisplayInfo.
        if (data.activity_start)
        {
            FTFunctionClass.ChangeSpriteColor(tran_act, "joinButton/Background", false);
        }
        else
        {
            FTFunctionClass.ChangeSpriteColor(tran_act, "joinButton/Background", true);
        }

        // Types other than get, null and join keep the button's current label.
        if (data.Btn_type == ActivityButton.AB_get)
        {
            Helper.ChangeLabeText(tran_act, "joinButton/Label", Localization.Localize("limited_activity 8"));
        }
        else if (data.Btn_type == ActivityButton.AB_null)
        {
            Helper.SetVisible(tran_act, "joinButton", false);
        }
        else if (data.Btn_type == ActivityButton.AB_join)
        {
            Helper.ChangeLabeText(tran_act, "joinButton/Label", Localization.Localize("limited_activity 9"));
        }
    }
    
    #endregion

    #region Item Event

    private void OnClickActivityList(GameObject obj)
    {
        // The clicked row's name is its activity id; a name that is not an integer makes int.Parse
        // throw.
        int id = int.Parse(obj.name);

        currentid = id;
        // Sets the shared id that MoveActivityShowCenter reads and SpringFinish later clears.
        LimitedActivityManager.GetManager().ActivityID = id;
        MoveActivityShowCenter();
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }
    
    /// <summary>
    /// Moving the blue light
    /// </summary>
    /// <param name="item"></param>
    private void BlueLightMove(GameObject item)
    {
        Transform tranlight = transform.Find("Camera/Anchor/panel_activity/panel/table/BlueLight");
        if (tranlight != null)
        {
            // When the highlight is already visible it springs to the item; when hidden it is
            // snapped to the origin and shown, not moved to the item.
            if (tranlight.gameObject.activeSelf)
            {
                SpringPosition sp = tranlight.GetComponent<SpringPosition>();
                if (sp == null)
                {
                    sp = tranlight.gameObject.AddComponent<SpringPosition>();
                }
                sp.target = item.transform.localPosition;
                sp.strength = 20f;
                sp.enabled = true;
            }
            else
            {
                tranlight.transform.localPosition = Vector3.zero;
                tranlight.gameObject.SetActive(true);
            }
        }
    }
    
    /// <summary>
    /// Test activity
    /// </summary>
    /// <param name="id"></param>
    private void TestActivity(int id)
    {
        // Faction battle opens its UI directly, without needing the model; the two goblin ids send
        // difficulty 1 or 2.
        if (id == (int)ActivityEnum.AE_FACTIONBATTLE)
        {
            FactionBattleManager.GetInstance().OpenFactionBattleUI();
        }
        else if (model != null)
        {
            if (id == (int)ActivityEnum.AE_GOBLIN_FB_EASY)
            {
                model.notifyfunction("JoinActivity_fuben", 1);
            }
            if (id == (int)ActivityEnum.AE_GOBLIN_FB_HARD)
            {
                model.notifyfunction("JoinActivity_fuben", 2);
            }
        }
    }
    
    /// <summary>
    /// Sends the get/join request to the server.
    /// </summary>
    /// <param name="obj">Object.</param>
    private void OnClickJoinButton(GameObject obj)
    {
        if (model != null)
        {
            int id = 0;
            // The button's parent is the row, whose name is the activity id; TryParse skips any
            // other name without throwing.
            if (int.TryParse(obj.transform.parent.name, out id))
            {
                model.notifyfunction("RequestLimitActivity", id);
                FinishiGuide(id);
            }
        }

        // The sound plays even when no request is sent.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    #endregion

    #region Destory items

    /// <summary>
    /// Destory items
    /// </summary>
    private void ClearItems()
    {
        // Clearing the list makes the next DisplayCurrentLayerActivityInfo call take the build
        // path again.
        for (int i = 0; i < m_manager_item.Count; i++)
        {
            DestroyImmediate(m_manager_item[i]);
        }
        m_manager_item.Clear();
        Transform trancuasor = transform.Find("Camera/Anchor/panel_activity/panel/table/BlueLight");
        if (trancuasor != null)
        {
            // With the highlight hidden, the next BlueLightMove snaps it back to the origin.
            trancuasor.gameObject.SetActive(false);
        }
    }

    #endregion

    #region Common function

    /// <summary>
    /// Sets the state of the GameobjectActive.
    /// </summary>
    /// <returns><c>true</c>, if GameobjectActive state was set, <c>false</c> otherwise.</returns>
    /// <param name="tran">Tran.</param>
    /// <param name="path">Path.</param>
    /// <param name="flag">If set to <c>true</c> flag.</param>
    private bool SetGameobjectActiveState(Transform tran, string path, bool flag)
    {
        // Returns true only when the child exists and its active state was set.
        if (tran == null)
        {
            return false;
        }
        Transform tempTransform = tran.Find(path);
        if (tempTransform != null)
        {
            tempTransform.gameObject.SetActive(flag);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Changes the name of the sprite.
    /// </summary>
    /// <returns><c>true</c>, if sprite name was changed, <c>false</c> otherwise.</returns>
    /// <param name="tran">transform</param>
    /// <param name="path">path</param>
    /// <param name="spritename">spritename</param>
    private bool ChangeSpriteName(Transform tran, string path, string spritename)
    {
        if (tran == null)
        {
            return false;
        }
        Transform tempTransform = tran.Find(path);
        if (tempTransform != null)
        {
            UISprite temp = tempTransform.GetComponent<UISprite>();
            if (temp != null)
            {
                // These four icon names are taken from the second atlas, the rest from the first;
                // the atlas must be set before spriteName so the name resolves in it.
                if (spritename == "label_HD_10" || spritename == "label_mowang" || spritename == "label_HD_9" || spritename == "label_gebulin")
                {
                    temp.atlas = p_Atlas2;
                }
                else
                {
                    temp.atlas = p_Atlas1;
                }
                temp.spriteName = spritename;
                // Resizes the sprite to its source size in the atlas.
                temp.MakePixelPerfect();
                return true;
            }
        }
        return false;
    }

    private void ShowActivityReward(int id)
    {
        Transform mytransform = transform.Find("Camera/Anchor/panel_activity/panel/table");
        // Row parts are found by the activity id used as the row name.
        Transform reward = mytransform.Find(id.ToString() + "/rewardImage");
        UILabel l = mytransform.Find(id.ToString() + "/rewaeds/text").GetComponent<UILabel>();
        UILabel rewardLabel = mytransform.Find(id.ToString() + "/rewaeds/rewardText").GetComponent<UILabel>();
     
         // An empty text label gets a default localized string.
         if(l.text == string.Empty)
             l.text = Localization.Localize("limited_activity 11");
        if (reward == null)
        {
            return;
        }

        // Up to three slots, reward1 to reward3, are reset with an empty ItemInfo and cleared
        // textures, so switching activities leaves no icons from the previous one.
        for (int i = 1; i <= 3; i++)
        {
            Transform tran_item = reward.Find("reward" + i);
            if (tran_item != null)
            {
                ItemGoodsInfo ginfo = tran_item.GetComponent<ItemGoodsInfo>();
                ginfo.SetGoodsInfo(new ItemInfo());
                Transform tran_text = tran_item.Find("Texture");
                if (tran_text != null)
                {
                   
                    UITexture t = tran_text.GetComponent<UITexture>();
                    if (t != null)
                    {
                         t.mainTexture = null;
                        t.material = null;
                        
                    }
                    
                }
            }
        }

        // Rewards are read from the local database's type_activityaward table, one row per slot.
        LocalConifg.getInstance().open("game.db"); // Open local DB
        localItem itemInfo = null;

        string sql = "select * from type_activityaward where activity_id=" + id + " ;";
        bool ret = LocalConifg.getInstance().getLocalItem(sql, out itemInfo);
        Dictionary<int, string> rewarddic = new Dictionary<int, string>();
        while (ret && itemInfo != null && itemInfo.read())
        {
            int typeid = itemInfo.getByColumnName("object_id", 0);
            int reward_id = itemInfo.getByColumnName("position_id", 0);
            // Rows with object_id 0 leave their slot empty.
            if (typeid == 0)
            {
                continue;
            }

            // position_id selects the slot, so a value of 2 fills reward2.
            Transform tran_item = reward.Find("reward" + reward_id.ToString() + "/Texture");
            if (tran_item != null)
            {
                UITexture t = tran_item.GetComponent<UITexture>();
                if (t != null)
                {
                    // The item's name is kept for the text label and its icon loaded from the pak
                    // by icon file name.
                    Type_Object rewardObj = Local_Type_Object.getInstance().GetObj((uint)typeid);
                    if (rewardObj != null)
                    {
                        rewarddic.Add(reward_id, rewardObj.m_name);
                        string path = "icon/" + Local_Type_Object.getInstance().GetObj((uint)typeid).m_objecticon; 
                        t.mainTexture = PakFileManager.getInstance().getTextureFromPak(path);
                    }
                }

                // The slot keeps the type id so a click can open the item dialog; typeid 0 marks
                // an empty slot.
                ItemGoodsInfo gmanager = tran_item.parent.GetComponent<ItemGoodsInfo>();
                if (gmanager != null)
                {
                    ItemInfo info = new ItemInfo();
                    info.typeid = typeid;
                    info.gimd = 0;
                    info.packid = 0;
                    gmanager.SetGoodsInfo(info);
                }
            }
        }

        // The reward text is set only when its label exists.
        if(rewardLabel != null)
            rewardLabel.text = getRewardText(rewarddic);

        // The query result is closed after reading.
        if (itemInfo != null)
        {
            itemInfo.close();
        }
    }

    private string getRewardText(Dictionary<int, string> dic)
    {
        string result = string.Empty;
        // Joins slots 1 to 3 with a trailing space each; {1:"A", 3:"C"} gives "A  C " because slot
        // 2's missing value adds nothing.
        for (int i = 1; i <= 3; i++)
        {
            string temp = string.Empty;
            dic.TryGetValue(i, out temp);
            result = result + temp + " ";
        }
        return result;
    }

    private void ActivityRewardItemOnclicked(GameObject rewarditem)
    {
        ItemGoodsInfo manager = rewarditem.GetComponent<ItemGoodsInfo>();
        if (manager != null)
        {
            ItemInfo myinfo = manager.GetGoodsInfo();
            // Empty slots, reset to typeid 0, open no dialog, though the sound still plays.
            if (myinfo.typeid == 0)
            {
                return;
            }
            // The dialog position is set before the dialog is shown.
            UtilityDialogFactory.pos = new Vector3(250, 0, 0);
            UtilityDialogFactory.ShowGoodsDialog((uint)myinfo.typeid, 1, null, true);
        }

        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    #endregion

    #region UI Click

    private void Btn_exitOnclicked()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));

        // The close sound is started before the window is closed.
        GTWindowManager.closeWindow(gameObject);
    }

    #endregion

    void OnDestroy()
    {
        NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_ACTIVITY);

        if (model != null)
        {
            // Unregisters this object from the model it was registered with in InitialData.
            model.UngisterViewObject(gameObject);
        }

        // Only the references to the loaded atlases are dropped here.
        p_Atlas1 = null;
        p_Atlas2 = null;
    }

    private void Btn_helpOnclicked()
    {
        // Only plays the open sound.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }
}
