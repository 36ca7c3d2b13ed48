using System;
using System.Collections.Generic;
using FallenTitan;
using PBMessage;

/// <summary>
/// The wish pond as the server last sent it: its lands and trees, counted down each second until
/// they are ripe, and the discounts on its costs; with the guide state of its windows and the
/// phone notices of when the trees are ripe.
/// </summary>
public class TreeManager
{
    /// <summary>
    /// Land states of GM_WishPondInfo.m_WishState.
    /// </summary>
    private const int StateRipe = 2;
    private const int StateGrowing = 3;

    private static TreeManager m_instance;

    public Dictionary<int, CCountDownTime> m_timeManager = new Dictionary<int, CCountDownTime>();
    public bool m_now_guide = false;
    public bool m_isSendMsg = false;
    public int m_curLandId;

    private List<GM_WishPondInfo> m_trees = new List<GM_WishPondInfo>();
    private GM_WishPond_Discount m_discount;

    private TreeManager()
    {
    }

    public static TreeManager GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new TreeManager();
        }
        return m_instance;
    }

    public void SetTreeList(List<GM_WishPondInfo> trees)
    {
        m_trees = new List<GM_WishPondInfo>(trees);
        UnregistTimeFunc();
        FTServerTimer.Instance().registerClockFun(1, CountDown);
    }

    public List<GM_WishPondInfo> GetTreeList()
    {
        return m_trees;
    }

    public GM_WishPondInfo GetTreeByLandId(int landId)
    {
        return m_trees.Find(tree => tree.m_WishId == landId);
    }

    /// <summary>
    /// Puts a changed land in place of the one with its id.
    /// </summary>
    public void SetTree(GM_WishPondInfo info)
    {
        int index = m_trees.FindIndex(tree => tree.m_WishId == info.m_WishId);
        if (index >= 0)
        {
            m_trees[index] = info;
        }
        else
        {
            m_trees.Add(info);
        }
    }

    public void SetWishPondDiscount(GM_WishPond_Discount discount)
    {
        m_discount = discount;
    }

    public float GetRefreshDiscount()
    {
        return m_discount == null ? 1f : m_discount.m_refresh;
    }

    public float GetSpeedUpDiscount()
    {
        return m_discount == null ? 1f : m_discount.m_speedup;
    }

    public float GetExtendDiscount()
    {
        return m_discount == null ? 1f : m_discount.m_Extend;
    }

    public float GetSeedCostDiscount()
    {
        return m_discount == null ? 1f : m_discount.m_SeedCost;
    }

    public float GetHarvestDiscount()
    {
        return m_discount == null ? 1f : m_discount.m_Harvest;
    }

    /// <summary>
    /// A cost or gain with its discount factor, rounded: 100 with 1.2 gives 120.
    /// </summary>
    public int ActiveDiscountResult(int src, float discount)
    {
        return (int)Math.Round(src * discount);
    }

    public void SetGuideShow(bool show, UnityEngine.Transform root, string path)
    {
        Helper.SetVisible(root, path, show);
    }

    /// <summary>
    /// The player went through the wish pond guide: it is reported done.
    /// </summary>
    public void EndGuide()
    {
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Guide);
        if (model != null)
        {
            model.notifyfunction("requestFinishGuide", (int)NewGuidelines.NG_Tree);
        }
    }

    public void UnregistTimeFunc()
    {
        FTServerTimer.Instance().unregisterClockFun(CountDown);
    }

    /// <summary>
    /// Sets the phone notices again, the ripe trees' among them.
    /// </summary>
    public void RegisterShortMsg()
    {
        LimitedActivityManager.GetManager().StartAddLoalTips();
    }

    /// <summary>
    /// A phone notice for when each growing tree is ripe.
    /// </summary>
    public void AddLocalTreeTips()
    {
        foreach (GM_WishPondInfo tree in m_trees)
        {
            if (tree.m_WishState != StateGrowing || tree.m_LeftTime <= 0)
            {
                continue;
            }
            DateTime ripe = DateTime.Now.AddSeconds(tree.m_LeftTime);
            string notice = string.Format(Localization.Localize("WishPond_notice"), Localization.Localize("WishPond_SeedName " + tree.m_WishSeedType));
            GameApplicationInformation.getInstance().AddLocalNotification(ripe.Minute, ripe.Hour, ripe.Day, ripe.Month, ripe.Year, notice, false);
        }
    }

    private void CountDown()
    {
        foreach (GM_WishPondInfo tree in m_trees)
        {
            if (tree.m_WishState != StateGrowing)
            {
                continue;
            }
            tree.m_LeftTime = Math.Max(0, tree.m_LeftTime - 1);
            if (tree.m_LeftTime == 0)
            {
                tree.m_WishState = StateRipe;
            }
        }
    }
}
