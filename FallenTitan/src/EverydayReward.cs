/*
 * Plain data holder for one daily activity entry, with auto-properties for its ID, icon path,
 * name, description, state, claim method, reward text and reward items, and no logic or
 * validation.
 */
using System.Collections.Generic;

//每日奖励数据
public class EverydayReward
{
    //活动ID
    public int ActiveID
    {
        get;
        set;
    }

    //Icon路径
    public string IconPath
    {
        get;
        set;
    }

    //活动名
    public string ActiveName
    {
        get;
        set;
    }

    //活动简介
    public string ActiveDes
    {
        get;
        set;
    }

    //活动状态
    public int ActiveState
    {
        get;
        set;
    }

    //领取奖励的方式
    public int GoDireciton
    {
        get;
        set;
    }
    
    //奖励字符串
    public string RewardStr
    {
        get;
        set;
    }

    //奖励物品类
    public List<RewardObj> RoList
    {
        // Not initialized here, so it stays null until a caller assigns a list.
        get;
        set;
    }
}
