/*
 * Lazily created singleton that caches activity state received from server messages for the UI. It
 * keeps the set of open activity types, per-type counts of claimable rewards, three charge
 * activities built from a GM_ChargeInfo, gift and online bags keyed by activity id, the online
 * reward list and festival dates. AddGiftActive and AddOnlineActive seed their dictionaries with
 * null values, which the matching Update methods later replace. As a result, a Get call can return
 * null for a known id. ClearCache leaves hasReceiveDic, onlineRewardList and onlineTime, which
 * have their own clear methods.
 */
using System;
using System.Collections.Generic;
using PBMessage;

/// <summary>
/// 活动数据类
/// </summary>
public class ActiveManager
{
    /// <summary>
    /// Set only by UpdateCharge and zeroed by ClearCache.
    /// </summary>
    private int totalChargerMoney; //总充值金额
    private int onlineTime;

    private Dictionary<int, GiftBagInfo> onlineDic;
    private List<int> onlineIdList;
    private Dictionary<int, ChargeActive> chargeActiveDic; //key:充值活动ID   value: RewardInfo
    private Dictionary<int, GiftBag> giftActiveDic;
    private Dictionary<int, GiftBag> onlineActiveDic;
    private List<ActivityEnum> allActiveList;
    /// <summary>
    /// Maps activity type to its claimable count. It is created on the first
    /// UpdateHasReceiveActive, so until then it is null and every reader treats that as no entries;
    /// stored counts are never negative.
    /// </summary>
    private Dictionary<int, int> hasReceiveDic;
    private List<DateTime> festivalList;
    /// <summary>
    /// Stays null until the first AddOnlineReward, so the OnlineRewardList property can return
    /// null.
    /// </summary>
    private List<RewardObj> onlineRewardList;
    private static ActiveManager instance;

    #region 构造方法

    /// <summary>
    /// Private, so the only instance comes from GetInstance; hasReceiveDic and onlineRewardList are
    /// left null here and built on first use.
    /// </summary>
    private ActiveManager()
    {
        onlineDic = new Dictionary<int, GiftBagInfo>();
        onlineIdList = new List<int>();
        chargeActiveDic = new Dictionary<int, ChargeActive>();
        giftActiveDic = new Dictionary<int, GiftBag>();
        onlineActiveDic = new Dictionary<int, GiftBag>();
        festivalList = new List<DateTime>();
        if (allActiveList == null)
            allActiveList = new List<ActivityEnum>();
    }

    #endregion


    #region 属性

    /// <summary>
    /// 总共的充值金额
    /// </summary>
    public int TotalChargeMoney
    {
        get { return totalChargerMoney; }
    }

    public int OnlineTime
    {
        get { return onlineTime; }
        set { onlineTime = value; }
    }

    /// <summary>
    /// 在线礼包信息
    /// </summary>
    public Dictionary<int, GiftBagInfo> OnlineDic
    {
        get { return onlineDic; }
    }

    public List<int> OnlineIdList
    {
        get { return onlineIdList; }
    }

    /// <summary>
    /// 所有活动List 添加进入
    /// </summary>
    public List<ActivityEnum> AllActiveList
    {
        get { return allActiveList; }
    }

    /// <summary>
    /// 节日List 1号到31号  自动转为数字1到31
    /// </summary>
    public List<DateTime> FestivalList
    {
        get { return festivalList; }
    }

    /// <summary>
    /// 在线奖励
    /// </summary>
    public List<RewardObj> OnlineRewardList
    {
        get { return onlineRewardList; }
    }

    #endregion

    #region 方法

    /// <summary>
    /// 清掉所有领取记录缓存
    /// </summary>
    public void ClearAllReceiveActive()
    {
        // The null check is needed because hasReceiveDic is created lazily.
        if (hasReceiveDic != null)
            hasReceiveDic.Clear();
    }

    /// <summary>
    /// 清除到缓存
    /// </summary>
    public void ClearCache()
    {
        // Per-type counts in hasReceiveDic, the online reward list and onlineTime survive this
        // call; use ClearAllReceiveActive and ClearOnLineData for those.
        ClearChargeCache();
        ClearGiftCache();
        ClearOnlineCache();
        totalChargerMoney = 0;
        festivalList.Clear();
        if (allActiveList != null)
            allActiveList.Clear();
    }

    /// <summary>
    /// 清除充值缓存
    /// </summary>
    public void ClearChargeCache()
    {
        chargeActiveDic.Clear();
    }

    /// <summary>
    /// 清除礼包缓存
    /// </summary>
    public void ClearGiftCache()
    {
        giftActiveDic.Clear();
    }

    /// <summary>
    /// 清除在线缓存
    /// </summary>
    public void ClearOnlineCache()
    {
        onlineDic.Clear();
        // The id list and both online dictionaries are cleared together so they stay consistent
        // with each other.
        onlineIdList.Clear();
        onlineActiveDic.Clear();
    }

    /// <summary>
    /// 清除在线礼包数据
    /// </summary>
    public void ClearOnLineData()
    {
        // The property returns the field itself, so the existing list is emptied in place rather
        // than replaced.
        if (OnlineRewardList != null)
            OnlineRewardList.Clear();
        this.onlineTime = 0;
    }

    /// <summary>
    /// 获取单列对象
    /// </summary>
    /// <returns></returns>
    public static ActiveManager GetInstance()
    {
       
        // The first call builds the instance; every later call returns that same object, and there
        // is no locking.
        if (instance == null)
        {
            instance = new ActiveManager();
        }

        
        return instance;
    }

    #endregion


    #region 所有活动方法

    /// <summary>
    /// 找到活动
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public bool FindActive(ActivityEnum request)
    {
        if (!allActiveList.Contains(request))
            return false;
        return true;
    }

    /// <summary>
    /// 添加活动
    /// </summary>
    /// <param name="request"></param>
    public void AddActive(ActivityEnum request)
    {
        // An already present type is ignored, so the list holds each type at most once.
        if (!allActiveList.Contains(request))
        {
            allActiveList.Add(request);
        }
    }

    /// <summary>
    /// 查询可领取的活动
    /// </summary>
    /// <param name="request">活动类型</param>
    /// <returns>true有可领取的活动 false 无可领取的活动</returns>
    public bool FindHasReceiveActive(int request)
    {
        // Returns false when the dictionary is missing or empty, when the type is absent and when
        // its count is zero.
        if (hasReceiveDic == null || hasReceiveDic.Count == 0)
        {
            return false;
        }
        if (!hasReceiveDic.ContainsKey(request))
        {
            return false;
        }
        if (hasReceiveDic[request] <= 0)
            return false;
        return true;
    }

    /// <summary>
    /// Totals the claimable counts of all types except the first-charge type and keys 301 and 402.
    /// Example: {301: 1, 402: 2, 7: 3} yields 3.
    /// </summary>
    public int FindAllHasReceiveActiveNum()
    {
        if (hasReceiveDic == null || hasReceiveDic.Count == 0)
        {
            return 0;
        }

        int resultCount = 0;

        foreach (var item in hasReceiveDic)
        {
            if (item.Key == (int)ActivityEnum.FIRSTCHARGE_REQUEST || item.Key == 301 || item.Key == 402)
                continue;

            resultCount += item.Value;
        }
        

        return resultCount;
    }
    /// <summary>
    /// 从活动缓存中查找可领取的活动的数量
    /// </summary>
    /// <param name="request">活动类型</param>
    /// <returns>可领取活动数量 为0时无可领取的活动</returns>
    public int FindHasReceiveActiveNum(int request)
    {
        if (hasReceiveDic == null || hasReceiveDic.Count == 0)
        {
            return 0;
        }
        if (!hasReceiveDic.ContainsKey(request))
        {
            return 0;
        }
        // An absent type reads as 0, which lets the Add and Reduce methods below treat it as a
        // starting count of zero.
        return hasReceiveDic[request];
    }

    /// <summary>
    /// 添加可领取的活动数量
    /// </summary>
    /// <param name="request">活动类型</param>
    /// <param name="num">数量</param>
    public void AddHasReceiveActive(int request, int num)
    {
        // Example: a stored count of 2 plus num 3 writes 5; an absent type simply stores num.
        num += FindHasReceiveActiveNum(request);
        UpdateHasReceiveActive(request, num);
    }

    /// <summary>
    /// 减少活动的数量
    /// </summary>
    /// <param name="request">类型</param>
    /// <param name="num">数量</param>
    public void ReduceHasReceiveActive(int request, int num)
    {
        // Example: stored 2 minus num 5 gives -3, which UpdateHasReceiveActive clamps to 0; the
        // entry stays in the dictionary with 0 rather than being removed.
        num = FindHasReceiveActiveNum(request) - num;
        UpdateHasReceiveActive(request, num);
    }

    /// <summary>
    /// 强制更新活动次数
    /// </summary>
    /// <param name="request">活动类型</param>
    /// <param name="num">强制更新后的数量</param>
    public void UpdateHasReceiveActive(int request, int num)
    {
        if (hasReceiveDic == null)
        {
            hasReceiveDic = new Dictionary<int, int>();
        }
        // Counts are clamped at zero before storing, so a reduction never leaves a negative value.
        if (num < 0) num = 0;

        if (!hasReceiveDic.ContainsKey(request))
        {
            hasReceiveDic.Add(request, num);
        }
        else
        {
            hasReceiveDic[request] = num;
        }

        //此活动可领取永远为1
        if (request == 301)
        {
            // The cap is applied after the write. For example, Update(301, 4) stores 1, while 0
            // and 1 pass through unchanged.
            if (num > 1)
                hasReceiveDic[request] = 1;
        }
    }

    /// <summary>
    /// 删除可领取的活动
    /// </summary>
    /// <param name="request">活动类型</param>
    public void DeleteHasReceiveActive(int request)
    {
        // Does nothing when nothing has been recorded yet; it removes the key entirely, unlike a
        // zero update.
        if (hasReceiveDic == null)
        {
            return;
        }
        if (hasReceiveDic.ContainsKey(request))
        {
            hasReceiveDic.Remove(request);
        }
    }

    #endregion

    #region 充值活动

    /// <summary>
    /// 找到充值活动
    /// </summary>
    /// <param name="request">有效请求</param>
    /// <returns>null 没有找到</returns>
    public ChargeActive GetChargeActive(int request)
    {
        // Returns null when nothing is cached or the type has no entry.
        if (chargeActiveDic == null || chargeActiveDic.Count == 0)
        {
            return null;
        }
        if (chargeActiveDic.ContainsKey(request))
        {
            return chargeActiveDic[request];
        }
        return null;
    }

    public void AddChargeActive(GM_ChargeInfo pdata)
    {
        // The dictionary is emptied first because the three Add calls below would throw on keys
        // that are already present.
        chargeActiveDic.Clear();  

        //首充
        List<RewardInfo> firstList = new List<RewardInfo>();
        // id counts only the non-null entries processed so far, so it is each tier's position in
        // the resulting list.
        int id = 0;

        foreach (GM_RewardInfo info in pdata.firstcharge)
        {
            if (info != null)
            {
                RewardInfo ri = new RewardInfo();
                ri.id = id;
                ri.rewardType = ActivityEnum.FIRSTCHARGE_REQUEST;
                // First-charge tiers all share the single firstchargedata status value, unlike the
                // other two groups, which take a status per tier.
                ri.chargeState = pdata.firstchargedata;
                ri.chargeCount = info.chargecount;
                ri.giftBagId = info.giftbag_objid;

                id++;
                List<RewardObj> list = new List<RewardObj>();

                foreach (GM_RewardObj obj in info.objs)
                {
                    if (obj != null)
                    {
                        RewardObj ro = new RewardObj(obj.objid, obj.count);
                        list.Add(ro);
                        // The list is assigned only when a reward object is non-null; otherwise
                        // the empty list from RewardInfo's constructor stays in place.
                        ri.rewardObjList = list;
                    }
                }

                firstList.Add(ri);
            }
        }

        ChargeActive mfirst = new ChargeActive();
        mfirst.activityTime = pdata.firsttxt1;
        mfirst.activityDescribe = pdata.firsttxt2;
        mfirst.list = firstList;
        chargeActiveDic.Add((int)ActivityEnum.FIRSTCHARGE_REQUEST, mfirst);

        //单笔
        List<RewardInfo> onceList = new List<RewardInfo>();
        id = 0;
        foreach (GM_RewardInfo info in pdata.oncecharge)
        {
            if (info != null)
            {
                RewardInfo ri = new RewardInfo();
                ri.id = id;
                ri.rewardType = ActivityEnum.ONECHAGE_REQUEST;
                // The status array is indexed by the non-null tier count, so oncechargedata needs
                // at least as many elements as there are non-null oncecharge entries.
                ri.chargeState = pdata.oncechargedata[id];
                ri.chargeCount = info.chargecount;
                ri.giftBagId = info.giftbag_objid;
                
                
                id++;
                List<RewardObj> list = new List<RewardObj>();

                foreach (GM_RewardObj obj in info.objs)
                {
                    if (obj != null)
                    {
                        RewardObj ro = new RewardObj(obj.objid, obj.count);
                        list.Add(ro);
                        ri.rewardObjList = list;
                    }
                }

                onceList.Add(ri);
            }
        }

        ChargeActive moncecharge = new ChargeActive();
        moncecharge.activityTime = pdata.oncetxt1;
        moncecharge.activityDescribe = pdata.oncetxt2;
        moncecharge.list = onceList;
        chargeActiveDic.Add((int)ActivityEnum.ONECHAGE_REQUEST, moncecharge);

        //总充
        List<RewardInfo> totalList = new List<RewardInfo>();
        id = 0;
        foreach (GM_RewardInfo info in pdata.totalcharge)
        {
            if (info != null)
            {
                RewardInfo ri = new RewardInfo();
                ri.id = id;
                ri.rewardType = ActivityEnum.SUMCHARGE_REQUEST;
                // The same indexing rule applies here: totalchargedata must cover every non-null
                // totalcharge entry.
                ri.chargeState = pdata.totalchargedata[id];
                ri.chargeCount = info.chargecount;
                ri.giftBagId = info.giftbag_objid;
                id++;

                List<RewardObj> list = new List<RewardObj>();

                foreach (GM_RewardObj obj in info.objs)
                {
                    if (obj != null)
                    {
                        RewardObj ro = new RewardObj(obj.objid, obj.count);
                        list.Add(ro);
                        ri.rewardObjList = list;
                    }
                }

                totalList.Add(ri);
            }
        }

        ChargeActive mtotal = new ChargeActive();
        mtotal.activityTime = pdata.totaltxt1;
        mtotal.activityDescribe = pdata.totaltxt2;
        mtotal.list = totalList;
        chargeActiveDic.Add((int)ActivityEnum.SUMCHARGE_REQUEST, mtotal);
    }

    #endregion

    #region 礼包活动

    /// <summary>
    /// 查找可领取的礼包
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public GiftBag GetGiftActive(int request)
    {
        // Returns null both for an unknown id and for an id that AddGiftActive seeded but
        // UpdateGiftActive has not yet filled.
        if (giftActiveDic == null || giftActiveDic.Count == 0)
        {
            return null;
        }
        if (giftActiveDic.ContainsKey(request))
        {
            return giftActiveDic[request];
        }
        return null;
    }

    /// <summary>
    /// Replaces the whole set with null placeholders, one per distinct activity id; repeated ids
    /// are skipped and the list must be non-null.
    /// </summary>
    public void AddGiftActive(List<GM_OtherActivity> list)
    {
        giftActiveDic.Clear();
        foreach (GM_OtherActivity info in list)
        {
            int id = info.activityid;
            if (!giftActiveDic.ContainsKey(id))
            {
                giftActiveDic.Add(id, null);
            }
        }
    }

    /// <summary>
    /// 更新活动礼包
    /// </summary>
    /// <param name="bag"></param>
    public void UpdateGiftActive(GiftBag bag)
    {
        // A null bag is ignored, so it can never overwrite an existing entry.
        if (bag == null)
        {
            return;
        }
        if (giftActiveDic == null)
        {
            giftActiveDic = new Dictionary<int, GiftBag>();
        }
        int id = bag.activityID;
        // A bag for an existing id replaces that entry; otherwise it is added, even when
        // AddGiftActive never seeded that id.
        if (giftActiveDic.ContainsKey(id))
        {
            giftActiveDic[id] = bag;
        }
        else
        {
            giftActiveDic.Add(id, bag);
        }
    }

    #endregion

    #region 精彩活动（onLine活动)

    /// <summary>
    /// 查找可领取的活动
    /// </summary>
    /// <param name="request">类型</param>
    /// <returns></returns>
    public GiftBag GetOnlineActive(int request)
    {
        // Like GetGiftActive, returns null for an unknown id or for a seeded entry that has not
        // been filled yet.
        if (onlineActiveDic == null || onlineActiveDic.Count == 0)
        {
            return null;
        }
        if (onlineActiveDic.ContainsKey(request))
        {
            return onlineActiveDic[request];
        }
        return null;
    }

    public void AddOnlineActive(List<GM_OtherActivity> list)
    {
        // Same seeding as AddGiftActive, but for the online dictionary, which ClearOnlineCache
        // also empties.
        onlineActiveDic.Clear();
        foreach (GM_OtherActivity info in list)
        {
            int id = info.activityid;
            if (!onlineActiveDic.ContainsKey(id))
            {
                onlineActiveDic.Add(id, null);
            }
        }
    }

    /// <summary>
    /// 更新OnLine活动
    /// </summary>
    /// <param name="bag"></param>
    public void UpdateOnlineActive(GiftBag bag)
    {
        if (bag == null)
        {
            return;
        }
        if (onlineActiveDic == null)
        {
            onlineActiveDic = new Dictionary<int, GiftBag>();
        }
        int id = bag.activityID;
        // Replaces or adds by the bag's activityID, as UpdateGiftActive does for gifts.
        if (onlineActiveDic.ContainsKey(id))
        {
            onlineActiveDic[id] = bag;
        }
        else
        {
            onlineActiveDic.Add(id, bag);
        }
    }

    #endregion

    /// <summary>
    /// 更新充值活动数据
    /// </summary>
    /// <param name="info"></param>
    public void UpdateCharge(GM_ChargeInfo info)
    {
        // Only the total charged amount is taken from the message; the activity tiers come from
        // AddChargeActive.
        totalChargerMoney = info.totalchargecount;
    }

    /// <summary>
    /// 在线礼包
    /// </summary>
    /// <param name="obj"></param>
    public void AddOnlineReward(GM_RewardObject obj)
    {
        // Null objects are skipped; every other object is appended, so the same type id can appear
        // more than once.
        if (obj != null)
        {
            if (onlineRewardList == null)
            {
                onlineRewardList = new List<RewardObj>();
            }
            RewardObj ro = new RewardObj(obj.objectid, (int) obj.count);
            onlineRewardList.Add(ro);
        }
    }

    /// <summary>
    /// Returns a 1-based position, with 0 meaning not found. Example: for [A(type 10), B(type 20)],
    /// typeId 20 returns 2; null entries are skipped but still count toward the position.
    /// </summary>
    public int FindIndexOnlineReward(int typeId)
    {
        if (onlineRewardList == null || onlineRewardList.Count == 0)
        {
            return 0;
        }
        for (int i = 0; i < onlineRewardList.Count; i++)
        {
            if (onlineRewardList[i] == null)
            {
                continue;
            }
            if (onlineRewardList[i].TypeId == typeId)
            {
                return i + 1;
            }
        }
        return 0;
    }

    /// <summary>
    /// Takes a 0-based index, so a value from FindIndexOnlineReward must be reduced by 1 first; it
    /// returns -1 for an empty list, an out-of-range index or a null entry.
    /// </summary>
    public int FindOnlineRewardCountByIndex(int index)
    {
        if (onlineRewardList == null || onlineRewardList.Count == 0)
        {
            return -1;
        }
        if (index < 0 || index >= onlineRewardList.Count)
        {
            Helper.Log("array is out of range!");
            return -1;
        }
        RewardObj go = onlineRewardList[index];
        if (go == null)
        {
            return -1;
        }
        return go.Count;
    }



    /// <summary>
    /// 往节日List里添加数据
    /// </summary>
    /// <param name="year">年</param>
    /// <param name="month">月</param>
    /// <param name="dayList">日列表</param>
    public void AddFestival(int year, int month, List<int> dayList)
    {
        if (dayList == null || dayList.Count == 0)
            return;
        for (int i = 0; i < dayList.Count; i++)
        {
            // The DateTime constructor throws for an invalid day, such as day 31 in a 30-day
            // month; every stored date is at midnight.
            DateTime dt = new DateTime(year, month, dayList[i]);
            if (!festivalList.Contains(dt))
                festivalList.Add(dt);
        }
    }

    /// <summary>
    /// 查找指定月份的节日
    /// </summary>
    /// <param name="year">年</param>
    /// <param name="month">月</param>
    /// <returns>日列表</returns>
    public List<int> FindFestival(int year, int month)
    {
        // Returns null when no festivals are stored at all, but an empty list when none fall in
        // the given month, so callers must handle both.
        if (festivalList == null || festivalList.Count == 0)
            return null;
        List<int> dayList = new List<int>();
       
        foreach (var item in festivalList)
        {
            if (year == item.Year && month == item.Month)
            {
                dayList.Add(item.Day);
            }
        }

        return dayList;
    }

    public bool FindFestival(DateTime dt)
    {
        if (festivalList.Count == 0)
            return false;
        // List.Contains compares the full DateTime, time of day included, so dt must be a midnight
        // date, such as DateTime.Now.Date, to match a stored festival.
        if (festivalList.Contains(dt))
            return true;
        return false;
    }
}
