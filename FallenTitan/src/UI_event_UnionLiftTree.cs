/*
 * Runs the guild life-tree window: it shows level, experience and remaining waterings, counts down
 * to the next allowed watering, and lays out the rewards of a watering. Start registers this
 * object with the union model for ShowLifeTreeBaseInfo and ShowRewardGoods and requests the tree
 * info. The watering button only sends a request, and ShowRewardGoods receives the watering data.
 * SetColudTime and Update share m_Start, m_begintime and m_couldtime: a positive wait locks the
 * button and starts the countdown, and Update calls SetColudTime(0) when the wait runs out.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System;
using PBMessage;
using ZalveFen;
using FallenTitan;
/// <summary>
/// 帮会生命树
/// </summary>
public class UI_event_UnionLiftTree : MonoBehaviour
{
    private string GuangGai_Path = "Camera/Anchor/Panel/Btn_guangai";
    private string CouldTime_Path = "Camera/Anchor/Panel/CouldTime";
    private string Progress_Path = "Camera/Anchor/Panel/Progress Bar";
    private string TimesLabel_Path = "Camera/Anchor/Panel/times";
    /// <summary>
    /// m_begintime is the Time.time at which the countdown started, m_couldtime is its length in
    /// seconds, and m_leavetime is the number of seconds still left.
    /// </summary>
    private float m_begintime;
    private float m_couldtime;
    private float m_leavetime;
    /// <summary>
    /// Remaining waterings, set from the max count minus the used count in each info reply, then
    /// lowered locally for each watering reply.
    /// </summary>
    int lefttimes;
    private bool m_Start=false;
    private UnionsModel m_model;
    private Dictionary<int, string> m_RewardPictures;
    private  Transform successShowTrans;
    /// <summary>
    /// Template reward slot named reward under SuccessShow; extra slots are cloned from it and
    /// placed relative to its x position.
    /// </summary>
    private Transform cloneReward;
    private StringBuilder builder;
    private string str_Tips=string.Empty;
    void Start()
    {
        successShowTrans = transform.Find("Camera/Anchor/Panel/SuccessShow");
        cloneReward = successShowTrans.Find("reward" );
        InitRewardPictures();
        str_Tips = Localization.Localize("union lifetree 1");
        m_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union) as UnionsModel;
        if (m_model != null)
        {
            m_model.RegisterViewObject("ShowLifeTreeBaseInfo", this.gameObject);
            m_model.RegisterViewObject("ShowRewardGoods", this.gameObject);
            m_model.notifyfunction("SendLifeTreeInfoRequest", null);
        }
    }
    #region init data
    void InitRewardPictures()
    {
        // Maps item ids to sprite names for reward icons; GetExtraRewardIcon returns nopicture for
        // any id missing here.
        this.m_RewardPictures =new  Dictionary<int, string>()
        {
             {1308030001,"icon_5"},
             {1308530001,"icon_4"},
             {1306530012,"icon_29"},
             {1307130003,"icon_31"},
             {1307130002,"shitou"},
             {1306520001,"icon_32"},
             {1306530013,"icon_33"},
             {1306540001,"icon_34"},
            {1309830001,"gongxianzhi"}
        };//贡献值是特定的物品
    }
    #endregion
    #region update time
    void Update()
    {
        if (m_Start)
        {
            // The remaining time is recomputed from the start time each frame rather than counted
            // down. Example: 60 seconds set at Time.time 100 gives 30 at 130 and turns negative
            // after 160, which ends the countdown.
            m_leavetime = m_couldtime - (Time.time - m_begintime);
            if (m_leavetime >= 0)
            {
                Helper.ChangeLabeText(transform,this.CouldTime_Path, string.Format(this.str_Tips, MathOperation.GetTextBySeconds((int)m_leavetime)));
            }
            else
            {
                m_leavetime = 0;
                SetColudTime(0);
            }
        }
    }
    #endregion
    #region open window
    public static void OpenWindow()
    {
        GTScene fTScene = FTSceneManager.GetManager().getMainScene();
        // Opens the LifeTree prefab as a dialog in the main scene; the union contribute panel
        // calls this for its item1 entry.
        GTWindowManager.OpenWindow(fTScene, "ui/scene_union/LifeTree", GTWindow.WindowLayer.Dialog, typeof(FTWindowUnionLifeTree));
    }
    void CloseWindow()
    {
        GTWindowManager.closeWindow(this.gameObject);
    }
    #endregion
    #region 浇灌
    void Btn_GuangaiOnclicked()
    {
        if (this.m_model != null)
            m_model.notifyfunction("SendLifeTreeWateringRequest", null);
    }
    #endregion
    #region 生命树信息
    void ShowLifeTreeBaseInfo(GM_LifeTreeInfo_Return data)
    {
        if (data == null)
            return;
        int level = data.m_LifeTreeLevel;
        
        // This can come out negative; SetLeftTimes shows a negative count as 0.
        this.lefttimes = data.m_MaxCount - data.m_NowCount;
        // Fill ratio for the progress bar. Example: 30 of 120 exp gives 0.25; a zero maximum or a
        // negative ratio is shown as 0.
        float process = (float)data.m_LifeTreeNowEXP / (float)data.m_LifeTreeMaxEXP;
        if (process < 0 || data.m_LifeTreeMaxEXP ==0)
            process = 0f;
        if (transform.Find(this.Progress_Path) != null)
        {
            Transform myTrans = this.transform.Find(this.Progress_Path);
            UISlider slider = myTrans.GetComponent<UISlider>();
            if (slider != null)
            {
                slider.sliderValue = process;
            }
            Helper.ChangeLabeText(myTrans,"Label", level.ToString());
        }
        // Builds the exp text as the current value in green, followed by /max.
        Utility.InitStringBuilder(ref builder, "[00FF00]",data.m_LifeTreeNowEXP,"[-]/", data.m_LifeTreeMaxEXP);
        Helper.ChangeLabeText(transform,"Camera/Anchor/Panel/exp",builder.ToString());
        SetLeftTimes(this.lefttimes);
        SetColudTime( data.m_LeftTime);
    }
    void SetLeftTimes(int times)
    {
        if (times < 0)
            times = 0;
        string result = Localization.Localize("union lifetree 2");
        result = string.Format(result, times.ToString());
        Helper.ChangeLabeText(transform, TimesLabel_Path, result);
    }
    /// <summary>
    /// icon id -->name
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    string GetExtraRewardIcon(int id)
    {
        // A null map and an unknown id both fall back to nopicture. TryGetValue sets the out value
        // to null on a miss, which is why it is reassigned.
        string rewardPicture = "nopicture";
        if (this.m_RewardPictures == null)
            return rewardPicture;
        if (!this.m_RewardPictures.TryGetValue(id, out rewardPicture))
            rewardPicture = "nopicture";
        return rewardPicture;

    }
    #endregion
    #region 显示浇灌的结果
    void ShowRewardGoods(GM_LifeTreeWatering_Return rdata)
    {
        if (rdata == null)
            return;
        // Uses the local count instead of asking the server again, and never lowers it below 0.
        if (this.lefttimes > 0)
            this.lefttimes -= 1;
        SetLeftTimes(this.lefttimes);
        List<GM_LifeTreeRewardInfo> list = rdata.m_ObjInfo;
        if (list == null)
            list = new List<GM_LifeTreeRewardInfo>();
        // The reply's contribution value is shown as an extra reward at the front, under the id
        // mapped to gongxianzhi.
        GM_LifeTreeRewardInfo item = new GM_LifeTreeRewardInfo();
        item.m_ObjId = 1309830001;
        item.m_ObjNum = rdata.m_DevoteVal;
        if (list.Count == 0)
            list.Add(item);
        else
            list.Insert(0, item);//0表示贡献值
        int index = 0;
        float offsetX = 0f;
        // index counts only non-null entries, so slots reward1, reward2 and so on stay contiguous;
        // a missing slot is cloned from the template.
        for (int i = 0; i < list.Count; i++)
        {
            GM_LifeTreeRewardInfo info = list[i];
            if (info == null) continue;
            index += 1;
            string pictureName = GetExtraRewardIcon(info.m_ObjId);
            Utility.InitStringBuilder(ref builder, "reward", index);
            Transform child = this.successShowTrans.Find(builder.ToString());
            if (child == null)
            {
                child = MathOperation.Clone(this.cloneReward, builder.ToString()).transform;
            }
            child.gameObject.SetActive(true);
            Vector3 vec = child.localPosition;
            // offsetX is the running width of earlier slots, so each slot sits to the right of the
            // previous one, starting at the template's x.
            vec.x = this.cloneReward.localPosition.x + offsetX;
            child.localPosition = vec;
            Transform iconTrans = child.Find("icon");
            if (iconTrans != null)
            {
                UISprite icon = iconTrans.GetComponent<UISprite>();
                icon.spriteName = pictureName;
                icon.MakePixelPerfect();
                float spaceX = 8f;
                // The label starts 8 units right of the icon, using the icon's local x scale as
                // its width after MakePixelPerfect.
                float labelX = iconTrans.localPosition.x + iconTrans.localScale.x + spaceX;
                Utility.InitStringBuilder(ref builder, "x", info.m_ObjNum);
                UILabel label = FallenTitan.FTFunctionClass.ChangeLabeText(child, "Label", builder.ToString());
                vec = label.transform.localPosition;
                vec.x = labelX;
                label.transform.localPosition = vec;
                // The gap is two spacings between slots and one after the last slot. Example: icon
                // scale 40 and label width 30 add 40+16+30 = 86 for a middle slot and 78 for the
                // last.
                if (i != list.Count - 1)
                    offsetX += iconTrans.localScale.x + 2 * spaceX + Utility.ComputeLabelSize(label ).x ;
                else
                    offsetX += iconTrans.localScale.x + 1 * spaceX + Utility.ComputeLabelSize(label ).x ;
            }
        }
        // Hides slots left over from an earlier, longer reward list, stopping at the first slot
        // name that is not found.
        for (int j = index + 1; ; j++)
        {
            Utility.InitStringBuilder(ref builder, "reward", j);
            Transform extra = this.successShowTrans.Find(builder.ToString());
            if (extra == null)
                break;
            extra.gameObject.SetActive(false);
        }
        Helper.ChangeSprite(this.transform, "Camera/Anchor/Panel/background/Tree", "TreeLight");
        if (this.successShowTrans != null)
        {
            //根据总的位置重新调整successShowTrans 
            successShowTrans.localPosition = ((210f + offsetX - 556f) / 2f) * Vector3.left;
            TweenAlpha[] tweenAlphas = successShowTrans.GetComponents<TweenAlpha>();
            if (tweenAlphas.Length == 0 || tweenAlphas == null)
            {
                // The first display creates two alpha tweens: a 0.3 s fade-in, then a fade-out
                // after 2 s whose finish restores the normal tree sprite.
                TweenAlpha tweenAlpha = successShowTrans.gameObject.AddComponent<TweenAlpha>();
                tweenAlpha.from = 0f;
                tweenAlpha.to = 1f;
                tweenAlpha.duration = 0.3f;
                tweenAlpha.delay = 0f;
                TweenAlpha fadeOut = successShowTrans.gameObject.AddComponent<TweenAlpha>();
                fadeOut.from = 1f;
                fadeOut.to = 0f;
                fadeOut.delay = 2f;
                fadeOut.duration = 0.3f;
                fadeOut.onFinished = this.WhenFinished;
            }
            else
            {
                // Later displays reuse the components in order: the first is reset as the fade-in,
                // the second as the fade-out with the finish callback, and any further ones are
                // destroyed.
                int tweenIndex = 1;
                foreach (TweenAlpha fadeTween in tweenAlphas)
                {
                    if (tweenIndex == 1)
                    {
                        fadeTween.from = 0f;
                        fadeTween.to = 1f;
                        fadeTween.duration = 0.3f;
                        fadeTween.delay = 0f;
                        fadeTween.onFinished = null;
                        fadeTween.Reset();
                        fadeTween.Play(true);
                    }
                    else if (tweenIndex == 2)
                    {
                        fadeTween.from = 1f;
                        fadeTween.to = 0f;
                        fadeTween.delay = 2f;
                        fadeTween.duration = 0.3f;
                        fadeTween.onFinished = this.WhenFinished;
                        fadeTween.Reset();
                        fadeTween.Play(true);
                    }
                    else
                        Destroy(fadeTween);
                    tweenIndex++;
                }
            }

        }
    }
    /// <summary>
    /// Runs when the fade-out ends, undoing the TreeLight sprite set when the rewards appeared.
    /// </summary>
    void WhenFinished(UITweener tween)
    {
        Helper.ChangeSprite(this.transform, "Camera/Anchor/Panel/background/Tree", "TreeNormal");
    }
    #endregion
    #region 设置可以浇灌的时间
    void SetColudTime( int seconds)
    {
        
        // Zero or less ends the countdown, hides its label and enables the button; a positive
        // value restarts the countdown from the current Time.time.
        if (seconds <= 0)
        {
            Helper.SetButtonClickState(transform, this.GuangGai_Path, true);
            Helper.SetVisible(transform,this.CouldTime_Path, false);
            m_Start = false;
        }
        else
        {
            m_Start = true;
            m_begintime = Time.time;
            m_couldtime = (float)seconds;
            Helper.SetButtonClickState(transform, GuangGai_Path, false);
            Helper.SetVisible(transform, this.CouldTime_Path, true);
        }

    }
    #endregion

}
