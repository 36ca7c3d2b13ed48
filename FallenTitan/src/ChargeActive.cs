/*
 * Plain data holders for activity rewards. Active supplies a reward object list and a charge
 * state, RewardInfo extends it into one charge tier and ChargeActive groups tiers with their
 * display texts. RewardObj pairs an item type id with a count; the remaining classes carry a
 * reward request and phone-binding data.
 */
using System.Collections.Generic;
using PBMessage;

public class Active
{
    public List<RewardObj> rewardObjList;
    public int chargeState;                //0,未完成，1，已完成2已领取  充值
    /// <summary>
    /// Returns the number of reward objects, or 0 when the list is null; derived classes may
    /// override it.
    /// </summary>
    public virtual int GetGoodsType()
    {
        int result = 0;
        if (rewardObjList != null)
            result += rewardObjList.Count;
        return result;
    }
}

public class ChargeActive
{
    public string activityTime;
    public string activityDescribe;
    public List<RewardInfo> list;

}
public class OtherActive
{ //com from serve
    public string activityTime;
    public string activityDescribe;
}
public class RewardInfo:Active
{   
    public int id;
    public ActivityEnum rewardType;
    public int chargeCount;
    public int giftBagId;
    

    public RewardInfo()
    {
        // Starts with an empty list, so reward lists built by ActiveManager are never null even
        // when a tier has no objects.
        rewardObjList = new List<RewardObj>();
    }
}

public class RewardObj
{
    private int typeId;
    private int count;

    public RewardObj() { }
    public RewardObj(int typeId, int count)
    {
        this.typeId = typeId;
        this.count = count;
    }

    public int TypeId
    {
        get { return typeId; }
        set { typeId = value; }
    }

    /// <summary>
    /// Count has no setter; only the two-argument constructor assigns it, so the parameterless
    /// constructor leaves it at 0.
    /// </summary>
    public int Count
    {
        get { return count; }
    }
}

public class RequestGetReward
{
    public int type;
    public int whichOne;    //index of offer
    public uint remainCount;
    public int result;      //determine whether it success to get
    public long giftBagId;

    public RequestGetReward()
    {
        type = 0;
        remainCount = 0;
    }
}

/// <summary>
/// 绑定手机
/// </summary>
public class BindPhone
{
    private  bool isBind;
    private  OtherActive oa;
    private  List<RewardObj> roList;

    /// <summary>
    /// Fields are set only here and exposed read-only; the list reference is kept as passed, not
    /// copied.
    /// </summary>
    public BindPhone(bool isBind, OtherActive oa, List<RewardObj> roList)
    {
        this.isBind = isBind;
        this.oa = oa;
        this.roList = roList;
    }

    public bool IsBind
    {
        get { return isBind; }
    }

    public OtherActive Oa
    {
        get { return oa; }
    }

    public List<RewardObj> RewardObjList
    {
        get { return roList; }
    }
}
