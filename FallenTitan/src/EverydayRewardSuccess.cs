/*
 * Plain data holder pairing a description string with a list of RewardObj items;
 * EverydayRewardDialog displays both.
 */
using System.Collections.Generic;

//领取奖励后，返回的信息
public class EverydayRewardSuccess
{
    //说明
    public string Describe
    {
        get;
        set;
    }

    //领取的奖励物品
    public List<RewardObj> RoList
    {
        get;
        set;
    }

}
