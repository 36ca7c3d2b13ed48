/*
 * Holds the client-side records for several reward activities: seven-day sign-in, feature
 * descriptions, and hero investment projects with rewards at each position. Each activity record
 * offers bNeedAttention for a red-dot check. The sign-in and investment records recompute each
 * reward item's Wonderful_State from their counters in UpdataItemState, so those counters must be
 * set before it is called. Investment item states come from list order, not from the items' m_Pos
 * field.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 七日签到数据
/// </summary>
public class SignDayInfo
{
    public int curSignDay;//已经签到了的天数
    public bool bSignToday = true;//今天已经签到过了
    public List<SignItemOneDay> rewardItemList = new List<SignItemOneDay>();

    public bool bNeedAttention()
    {
        return (!bSignToday);
    }

    public void UpdataItemState()
    {
        // Example: curSignDay 3 with bSignToday false gives days 1 and 2 HadAch, day 3 CanAch, and
        // days 4 and later NotAch; with bSignToday true, day 3 becomes HadAch as well.
        for (int i = 0; i < rewardItemList.Count; i++)
        {
            SignItemOneDay itemInfo = rewardItemList[i];
            if (itemInfo.m_days == curSignDay)//今天,这里要区分
            {
                if (bSignToday)//已经签到
                {
                    itemInfo.m_state = Wonderful_State.WonderfulState_HadAch;
                }
                else
                {
                    itemInfo.m_state = Wonderful_State.WonderfulState_CanAch;
                }
                
            }
            else if (itemInfo.m_days < curSignDay)//小于今天的算过去的天数
            {
                itemInfo.m_state = Wonderful_State.WonderfulState_HadAch;
            }
            else//大于今天的算未来
            {
                itemInfo.m_state = Wonderful_State.WonderfulState_NotAch;
            }
        }
    }
}
/// <summary>
/// 功能介绍的数据结构
/// </summary>
public class MoreWealData
{
    public int m_guideId;
    public string m_WonderfulName = string.Empty;//名称
    public string m_WonderfulRule = string.Empty;//详细规则
    public string m_WonderfulTime = string.Empty;//游戏时间，eg:7天
    public bool bNeedAttention()
    {
        // This record never raises attention.
        return false;
    }
}

public class SignItemOneDay
{
    public Wonderful_State m_state = Wonderful_State.WonderfulState_NotAch;//显示状态，是否领取等等等等
    public int m_days;//物品的获取天数
    public int m_objid;//物品id
    public int m_objNum;//物品的数目
    public int AddNum;
    public int needVipLevel;//领取需要的vip等级
}


public class HeroInvestData
{
    private bool bNeedShowRed;//设置银两可提取的时候显示红点
    public string DesStr = string.Empty;//一些描述信息
    public int buyInvestID = -1;//买了商业投资的那一天ID,不是买了商业投资就是-1，买了以后就是商业投资领了多少天的
    public List<OneHeroInvest> allInvestArr = new List<OneHeroInvest>();

    public void SetNeedShowRed(bool bNeed)
    {
        bNeedShowRed=bNeed;
    }
    public bool bNeedAttention()
    {
        // The manual flag takes precedence; otherwise any project whose CanReceivePos exceeds
        // ReceivedPos counts, whether or not bBuyInvest is set.
        if (bNeedShowRed)
        {
            return bNeedShowRed;
        }
        for (int i = 0; i < allInvestArr.Count; i++)
        {
            OneHeroInvest oneHeroInvest = allInvestArr[i];
            if (oneHeroInvest.CanReceivePos>oneHeroInvest.ReceivedPos)//可以领取的比已经领取的大
            {
                return true;
            }
        }
        return false;
    }
    public void UpdataItemState()
    {
        // Delegates to each project; this record keeps no item state of its own.
        for (int i = 0; i < allInvestArr.Count; i++)
        {
            OneHeroInvest oneHeroInvest = allInvestArr[i];
            oneHeroInvest.UpdataItemState();
        }
    }
}

public class OneHeroInvest
{
    public int m_projectid;//项目的id
    public bool bBuyInvest = false;//是否购买了此项目
    public int m_cost;//购买所花的元宝,如果是领取全部的话这个值是已经领取的天数,买了这个Pos就是1呢.
    public int CanReceivePos;//当前能领取的最高等级
    public int ReceivedPos;//当前已经领取的最大位置
    public List<HeroInvestItem> m_objInfo = new List<HeroInvestItem>(); 

    public void UpdataItemState()
    {
        // Positions are the 1-based list indices. Example: CanReceivePos 3, ReceivedPos 1 and five
        // items give position 1 HadAch, positions 2 and 3 CanAch, and positions 4 and 5 NotAch; an
        // unbought project marks every item NotAch.
        for (int i = 0; i < m_objInfo.Count; i++)
        {
            HeroInvestItem itemInfo = m_objInfo[i];
            if (bBuyInvest)
            {
                if (i + 1 > CanReceivePos)//当前可领取位置
                {
                    itemInfo.m_state = Wonderful_State.WonderfulState_NotAch;
                }
                else if (i + 1 <= CanReceivePos && i + 1 > ReceivedPos)//可以领取,而且还没有领取
                {
                    itemInfo.m_state = Wonderful_State.WonderfulState_CanAch;
                }
                else//那就是小于已经领取的最大值了 
                {
                    itemInfo.m_state = Wonderful_State.WonderfulState_HadAch;
                }
            }
            else//没有购买的话全部都不能领取
            {
                itemInfo.m_state = Wonderful_State.WonderfulState_NotAch;
            }
        }
    }
}

public class HeroInvestItem
{
    /// <summary>
    /// 0--位置本天不可领取
    /// 1--本天可领取
    /// 2--位置已领取
    /// </summary>
    public Wonderful_State m_state = Wonderful_State.WonderfulState_NotAch;//显示状态，是否领取等等等等
    public int m_projectid;
    public int m_Pos;//领取位置
    public int m_objid;//物品id
    public int m_objcount;//物品数目
    public int m_NeedLevel;//领取的vip等级
}



/// <summary>
/// 目前最多支持一种福利奖励，如果多了还要做修改
/// </summary>
public class RewardItemData
{
    public int m_objID;//物品id
    public int m_objCount;//物品数目
}

public class WonderfulDataSet
{
}
