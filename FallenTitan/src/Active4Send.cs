/*
 * Holds client-side gift-bag activity data. A GiftBag groups one activity's id, texts, countdown
 * and its GiftBagInfo entries. Each GiftBagInfo extends Active, adding a bag id, name, level and
 * claim count to the inherited reward objects.
 */
using System.Collections.Generic;
using PBMessage;

public class GiftBag
{
    public int activityID;
    public int count;
    public List<GiftBagInfo> activityReward;
    public string activityTime;
    public string activityDescribe;
    public int downTime;

    public GiftBag()
    {
        // The list starts non-null, so GetGiftNum returns 0 for a new bag rather than relying on
        // its null check.
        activityReward = new List<GiftBagInfo>();
    }

    public int GetGiftNum()
    {
        if (activityReward == null)
            return 0;

        return activityReward.Count;
    }

    public bool NeedStartTimer()
    {
        // A positive downTime is the only case that asks for a countdown; zero or negative means
        // none.
        if (downTime > 0)
            return true;

        return false;
    }
}
public class GiftBagInfo : Active
{
    public long giftBagId; //GiftBagInfo 唯一ID
    public string bagName;
    public int level;
    public long num;        //领取礼包的次数
    public int getRewardTime;

    //根据ID返回物品在包里面的位置
    public int GetObjectAtGiftPos(int objectId)
    {
        // Returns the zero-based index of the first match, or -1 when there is no match.
        int count = -1;

        // rewardObjList comes from Active and must be non-null here; count starts at -1 so the
        // first increment yields index 0.
        foreach (RewardObj obj in rewardObjList)
        {
            count++;
            if (objectId == obj.TypeId)
                return count;
        }
        return -1;
    }
}
