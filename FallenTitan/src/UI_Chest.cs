/*
 * Drives one chest in a chest shop panel. It shows the single-draw price or a free label, and
 * counts down each second to the next free single draw. It also shows the ten-draw price and any
 * discount badges, and switches button colliders for a guide shared with a sibling chest. InitOne
 * and InitTen must run before Start, which reads their costs. Init must run before any collider
 * method, because it is the only place the colliders are found.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;
using FallenTitan;

public class UI_Chest : MonoBehaviour 
{
    /// <summary>
    /// A discount factor only shows a sale badge when it lies strictly between 0 and 1. A value of
    /// 1, 0 or anything outside that range shows no badge.
    /// </summary>
    public float oneDiscount = 1;
    public float tenDiscount = 1;
    public int chestId;
    public UILabel timeLabel1;
    public UILabel timeLabel2;

    /// <summary>
    /// Holds 1 while a free single draw is available and 0 otherwise. InitOne sets it,
    /// FreeOpenChest spends it, and TimeDown restores it to 1 when the countdown passes zero.
    /// </summary>
    int oneLeftCount;  //免费剩余次数
    /// <summary>
    /// Seconds left until the next free draw. TimeDown lowers it by one on each tick.
    /// </summary>
    int oneLeftTime;   //单抽倒计时

    int oneCostType;
    int oneCostNumber;
    int tenCostType;
    int tenCostNumber;

    /// <summary>
    /// Sibling chest set by Init. FinishBuyGuide uses it to hand the guide over or to unlock both
    /// chests.
    /// </summary>
    UI_Chest otherChest;
    Collider lookCollider;
    Collider returnCollider;
    Collider buyOneCollider;
    Collider buyTenCollider;

    /// <summary>
    /// Assigning a value redraws at once: 0 or less shows the free state, and anything higher
    /// restarts the countdown. oneLeftCount is left unchanged.
    /// </summary>
    public int OneLeftTime
    {
        set
        {
            oneLeftTime = value;
            ShowCurrentState();
        }
    }

    public bool FirstGuide
    {
        get;
        set;
    }

    public int OneCostType
    {
        get
        {
            return oneCostType;
        }
    }

    public int OneCostNumber
    {
        get
        {
            return oneCostNumber;
        }
    }

    public int TenCostType
    {
        get
        {
            return tenCostType;
        }
    }

    public int TenCostNumber
    {
        get
        {
            return tenCostNumber;
        }
    }

    /// <summary>
    /// Any positive remaining time means no free draw is available now. For example, InitOne(3600,
    /// ...) gives a count of 0 and a one-hour countdown, while 0 gives one free draw.
    /// </summary>
    public void InitOne(int oneLeftTime,int oneCostType,int oneCostNumber,float oneDiscount)
    {
        oneLeftCount = oneLeftTime > 0 ? 0 : 1;
        this.oneLeftTime = oneLeftTime;
        this.oneCostType = oneCostType;
        this.oneCostNumber = oneCostNumber;
        this.oneDiscount = oneDiscount;
    }

    public void InitTen(int tenCostType,int tenCostNumber,float tenDiscount)
    {
        this.tenCostType = tenCostType;
        this.tenCostNumber = tenCostNumber;
        this.tenDiscount = tenDiscount;
    }

    /// <summary>
    /// Caches the detail root and the look, return, buy-one and buy-ten colliders that the guide
    /// methods toggle.
    /// </summary>
    public void Init(UI_Chest chest)
    {
        otherChest = chest;
        detailTrans = transform.Find("body/detail");
        lookCollider = detailTrans.Find("page1/Button (look)").collider;
        returnCollider = detailTrans.Find("page2/Sprite (icon_7)").collider;
        buyOneCollider = detailTrans.Find("page2/Button1").collider;
        buyTenCollider = detailTrans.Find("page2/Button2").collider;
    }

    public bool IsFree()
    {
        if (oneLeftCount > 0)
        {
            return true;
        }
        return false;
    }

    Transform detailTrans;

    /// <summary>
    /// detailTrans may already be set by Init. Otherwise it is looked up here so that Start also
    /// works without Init.
    /// </summary>
    void Start()
    {
        if (detailTrans == null)
        {
            detailTrans = transform.Find("body/detail");
        }

        string oneName = GetNameByCurrency(oneCostType);
        Transform oneTrans = detailTrans.Find("page1/one/Sprite");
        Transform oneBuyTrans = detailTrans.Find("page2/one/Sprite");
        Transform tenTrans = detailTrans.Find("page2/ten/Sprite");

        SetSprite(oneTrans,oneName);
        SetSprite(oneBuyTrans,oneName);
        SetSprite(tenTrans, GetNameByCurrency(tenCostType));
        oneTrans.gameObject.SetActive(true);

        ShowCurrentState();
        // The ten-draw label always shows its price, because only the single draw has a free
        // state.
        FTFunctionClass.ChangeLabeText(detailTrans, "page2/ten/Label", tenCostNumber.ToString());
        ShowDiscount();
    }

    void ShowDiscount()
    {
        // The factor times ten is put in front of the localized text. For example, 0.8 becomes "8"
        // followed by the "chest discount" string.
        string discount = Localization.Localize("chest discount");

        if (oneDiscount > 0 && oneDiscount < 1)
        {
            Transform discountTrans = detailTrans.Find("page2/Button1/sale");
            FTFunctionClass.ChangeLabeText(discountTrans, "Label", discount.Insert(0,(oneDiscount*10).ToString()));
            discountTrans.gameObject.SetActive(true);
        }

        if (tenDiscount > 0 && tenDiscount < 1)
        {
            Transform discountTrans = detailTrans.Find("page2/Button2/sale");
            FTFunctionClass.ChangeLabeText(discountTrans, "Label", discount.Insert(0, (tenDiscount * 10).ToString()));
            discountTrans.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Spends the free draw, and never lets the count drop below 0.
    /// </summary>
    public void FreeOpenChest()
    {
        if (oneLeftCount > 0)
        {
            oneLeftCount--;
        }
    }

    void ShowCurrentState()
    {
        if (oneLeftTime <= 0)
        {
            SwitchFreeState();
        }
        else
        {
            SwitchTimeDownState();
        }
    }

    void SwitchFreeState()
    {
        GameObjectEnable(detailTrans.Find("page1/one/freeTime"), false);
        GameObjectEnable(detailTrans.Find("page2/one/freeTime"), false);

        // The free text is built once: the localized "chest free" text followed by padding spaces.
        // It is then reused on later switches.
        if (string.IsNullOrEmpty(freeStr))
        {
            // This shares the builder field with TimeDown, which clears it before each use.
            Utility.InitStringBuilder(ref builder, new object[] { Localization.Localize("chest free"), "     " });
            freeStr = builder.ToString();
        }

        FTFunctionClass.ChangeLabeText(detailTrans, "page1/one/Label", freeStr);
        FTFunctionClass.ChangeLabeText(detailTrans, "page2/one/Label", freeStr);
    }

    string freeStr;

    void SwitchTimeDownState()
    {
        GameObjectEnable(detailTrans.Find("page1/one/freeTime"), true);
        GameObjectEnable(detailTrans.Find("page2/one/freeTime"), true);

        FTFunctionClass.ChangeLabeText(detailTrans, "page1/one/Label", oneCostNumber.ToString());
        FTFunctionClass.ChangeLabeText(detailTrans, "page2/one/Label", oneCostNumber.ToString());

        // Cancels any pending tick from an earlier countdown before starting a new chain. Without
        // this, two chains would each lower oneLeftTime every second.
        CancelInvoke("TimeDown");
        TimeDown();
    }

    StringBuilder builder;

    /// <summary>
    /// Formats the remaining seconds as HH:MM:SS and shows them on both optional labels, then
    /// schedules itself again one second later.
    /// </summary>
    void TimeDown()
    {
        if (builder == null)
        {
            builder = new StringBuilder();
        }
        else
        {
            builder.Remove(0, builder.Length);
        }

        TimeSpan time = MathOperation.SecondToTime(oneLeftTime);
        // Days are folded into hours, so 1 day, 1 h, 1 min, 1 s shows as 25:01:01. Hours of 100 or
        // more are shown in full.
        int hour = time.Days * 24 + time.Hours;

        if (hour < 10)
        {
            builder.Append(0);
        }
        builder.Append(hour);
        builder.Append(":");

        if (time.Minutes < 10)
        {
            builder.Append(0);
        }
        builder.Append(time.Minutes);
        builder.Append(":");

        if (time.Seconds < 10)
        {
            builder.Append(0);
        }
        builder.Append(time.Seconds);
        string timeStr = builder.ToString();

        if (timeLabel1 != null)
        {
            timeLabel1.text = timeStr;
        }

        if (timeLabel2 != null)
        {
            timeLabel2.text = timeStr;
        }

        // The value is lowered after it is shown. The last tick therefore shows 00:00:00, then
        // drops below zero, makes the draw free and stops rescheduling.
        oneLeftTime--;

        if (oneLeftTime >= 0)
        {
            Invoke("TimeDown", 1f);
        }
        else
        {
            if (oneLeftCount <= 0)
            {
                oneLeftCount = 1;
            }
            
            SwitchFreeState();
        }
    }

    /// <summary>
    /// Maps a currency type to an icon sprite name. Any type other than the two named ones gets the
    /// third icon.
    /// </summary>
    string GetNameByCurrency(int type)
    {
        if (type == (int)GoldType.NG_CASH)
        {
            return "shitou";
        }
        else if (type == (int)GoldType.NG_COIN)
        {
            return "icon_5";
        }
        else
        {
            return "icon_4";
        }
    }

    void GameObjectEnable(Transform t,bool enable)
    {
        if (t != null)
        {
            t.gameObject.SetActive(enable);
        }
    }

    /// <summary>
    /// Does nothing if the transform or its UISprite is missing. Otherwise it resizes the sprite to
    /// its pixel size.
    /// </summary>
    void SetSprite(Transform t,string spriteName)
    {
        if (t == null)
        {
            return;
        }

        UISprite s = t.GetComponent<UISprite>();
        if (s == null)
        {
            return;
        }

        s.spriteName = spriteName;
        s.MakePixelPerfect();
    }

    /// <summary>
    /// Points the guide at this chest's look button. SetBuyGuide and this method use the same guide
    /// id when closing.
    /// </summary>
    public void SetLookGuide(bool enable)
    {
        if (enable)
        {
            Transform lookTrans = transform.Find("body/detail/page1/SystemGuide/1");
            GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_GOLBINSHOP, lookTrans, Vector3.zero);
        }
        else
        {
            GuideManage.GetInterface().CloseGuide(NewGuidelines.NG_GOLBINSHOP);
        }
    }

    public void SetBuyGuide(bool enable)
    {
        Transform buyTrans = transform.Find("body/detail/page2/SystemGuide/1");

        if (enable)
        {
            GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_GOLBINSHOP, buyTrans, Vector3.zero);
        }
        else
        {
            GuideManage.GetInterface().CloseGuide(NewGuidelines.NG_GOLBINSHOP);
        }
    }

    public void SetLook(bool enable)
    {
        lookCollider.enabled = enable;
    }

    /// <summary>
    /// While the buy guide runs, only the single-draw button takes clicks. Return and ten-draw stay
    /// disabled.
    /// </summary>
    public void ShowBuyOneCollider()
    {
        returnCollider.enabled = false;
        buyOneCollider.enabled = true;
        buyTenCollider.enabled = false;
    }

    void HideBuyCollider()
    {
        returnCollider.enabled = false;
        buyOneCollider.enabled = false;
        buyTenCollider.enabled = false;
    }

    void ShowAllCollider()
    {
        lookCollider.enabled = true;
        returnCollider.enabled = true;
        buyOneCollider.enabled = true;
        buyTenCollider.enabled = true;
    }

    /// <summary>
    /// If the sibling still has its first guide, this chest's buy buttons are locked and the guide
    /// moves to the sibling's look button. It then returns without enabling this chest's colliders.
    /// Otherwise both chests get all four colliders enabled, or only this one when there is no
    /// sibling.
    /// </summary>
    public void FinishBuyGuide()
    {
        if (otherChest != null)
        {
            if (otherChest.FirstGuide)
            {
                HideBuyCollider();
                otherChest.SetLookGuide(true);
                otherChest.SetLook(true);
                return;
            }
            else
            {
                otherChest.ShowAllCollider();
            }
        }
        
        ShowAllCollider();
    }

    /// <summary>
    /// A null or empty name hides the badge. If the transform or sprite is missing, nothing
    /// changes.
    /// </summary>
    public void ShowSpriteInform(string spriteName)
    {
        Transform trans = transform.Find("body/detail/page1/Sprite (inform)");
        if (trans == null)
        {
            return;
        }

        if (string.IsNullOrEmpty(spriteName))
        {
            trans.gameObject.SetActive(false);
            return;
        }

        UISprite sprite = trans.GetComponent<UISprite>();
        if (sprite == null)
        {
            return;
        }

        sprite.spriteName = spriteName;
        sprite.enabled = true;
        trans.gameObject.SetActive(true);
    }
}
