/*
 * Runs the wave-based guard screen. After the intro title, Update runs a per-second countdown.
 * NoticeNexMonster then announces the next wave, broadcasts its number and updates the wave
 * counter, and a wave-end callback from Larfull_battle resets the countdown for the following
 * wave. It also fills the shop panel with repair and invincibility prices, forwards purchases to
 * the Larful model as "SendBuyLarful" type codes, and reacts to purchase results, including a
 * 30-second invincibility timer. Tower hp arrives through the hp-change callback and is kept for
 * the buy window, while fades come from two PanelOutIn variants that add TweenAlpha components to
 * UIPanels.
 */
using UnityEngine;
using System.Collections;
using PBMessage;

public class UiEvent_guardlover_ui : MonoBehaviour
{
    #region 数值配置
    /// <summary>
    /// Seconds gathered since the last countdown tick; each tick resets it to 0.
    /// </summary>
    private float m_current_time;
    /// <summary>
    /// Length of the invincibility timer in seconds, also formatted into the shop label and the
    /// success prompt.
    /// </summary>
    private readonly int maxSecond = 30;
    /// <summary>
    /// Both prices are only written to the shop button labels.
    /// </summary>
    private readonly int repairPrice = 20;
    private readonly int invinctoryPrice = 20;
    /// <summary>
    /// Seconds per countdown tick in Update.
    /// </summary>
    private float m_change_time = 1;
    /// <summary>
    /// Ticks done in the current countdown; Update stops ticking once it equals maxcount, and
    /// ThisMonsterOver sets it back to 0.
    /// </summary>
    private int count;
    public int maxcount;
    /// <summary>
    /// Wave total read from the Larful model in Awake; which_monster counts announced waves
    /// starting from 0.
    /// </summary>
    private int total_monster;
    private int which_monster;

    private bool now_start;
    private Larful_model larfulmodel;
    private uint m_maxhp;   //血量
    private uint m_curhp;   //当前血量
    /// <summary>
    /// Invincibility seconds left, counted down by ShowInvincibleTime.
    /// </summary>
    private int now_second;
    #endregion
    /// <summary>
    /// Set when ForShowResult opens the result window and exposed through getIfStart.
    /// </summary>
    private bool _start_account;
    private bool accountResult;

    private Transform buyTrans;
    private Transform invinctory;
    private string secondStr;

    /// <summary>
    /// Keeps repeated OpenBuyForLarful calls from replaying the open sound until CloseBuyForLarful
    /// clears it.
    /// </summary>
    private bool open;

    public bool getIfStart
    {
        get { return _start_account; }
    }
    private GM_LoverResultPack m_resultpack;

    /// <summary>
    /// Returns the instance stored in Start, so it is null before the first Start has run.
    /// </summary>
    public static UiEvent_guardlover_ui getinstance()
    {
        return m_instance;
    }

    #region 入场动画
    /// <summary>
    /// Finish handler for fade-outs: hides the faded object and removes its TweenAlpha.
    /// </summary>
    static void OnPanelOutFinished(UITweener t)
    {
        t.gameObject.SetActive(false);
        TweenAlpha tw = t.GetComponent<TweenAlpha>();
        Destroy(tw);
    }
    /// <summary>
    /// Easing curve with an out-tangent of 3 at time 0 and a flat tangent at 1, so alpha changes
    /// fast at first and settles at the end.
    /// </summary>
    static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));
    #endregion
    /// <summary>
    /// Sets the countdown to four one-second ticks and subscribes to wave-end and hp-change
    /// notifications from Larfull_battle.
    /// </summary>
    void Awake()
    {
        now_start = false;
        count = 0;
        maxcount = 4;
        which_monster = 0;
        // The explicit cast throws InvalidCastException if the model under Model_Larful is not a
        // Larful_model.
        larfulmodel = (Larful_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Larful);
        total_monster = larfulmodel.TotalMonster;
        Larfull_battle.RegisterNotifyEnd(NotifyWaveEnd);
        Larfull_battle.ReigisterEnemyChange(DisplayTowerInfoChange);
    }
    void Start()
    {
        m_instance = this;
        now_second = 0;
        string fix = Localization.Localize("recover statue hp on time");
        string invi = Localization.Localize("statue invincible on time");
        secondStr = Localization.Localize("aseconds");
        // maxSecond is the first format argument of the invincibility text.
        invi = string.Format(invi, maxSecond.ToString());

        buyTrans = transform.Find("Camera/Anchor/Panel buy");

        FallenTitan.FTFunctionClass.ChangeLabeText(buyTrans, "fix/Label", fix);
        FallenTitan.FTFunctionClass.ChangeLabeText(buyTrans, "fix/Image Button/Label", repairPrice.ToString());
        FallenTitan.FTFunctionClass.ChangeLabeText(buyTrans, "invinctory/Label", invi);
        FallenTitan.FTFunctionClass.ChangeLabeText(buyTrans, "invinctory/Image Button/Label", invinctoryPrice.ToString());
        // With now_second still 0, this shows 0 seconds and an empty bar and schedules no further
        // tick.
        ShowInvincibleTime();

        // Registers this object with the model under these method names; OnDestroy removes the
        // registration.
        larfulmodel.RegisterViewObject("ShownowmaxhpToMaxmaxhp", this.gameObject);
        larfulmodel.RegisterViewObject("ShowBuyResult", this.gameObject);

        //获取apple tower数据
        LarfulTowerInfo.getinstnce();
    }
    void OnDestroy()
    {
        if (larfulmodel != null)
        {
            larfulmodel.UngisterViewObject(this.gameObject);
            larfulmodel.LarfulResult = null;
        }
    }
    /// <summary>
    /// Plays the open sound only when going from closed to open, then fades in Camera/Anchor/Panel
    /// buy; the fade does nothing if that panel is already active.
    /// </summary>
    void OpenBuyForLarful()
    {
        if (!open)
        {
            open = true;
            FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3", 1f));
        }
        PanelOutIn("Anchor/Panel buy", true);
    }

    public void CloseBuyForLarful()
    {
        if (open)
        {
            open = false;
        }
        PanelOutIn("Anchor/Panel buy", false);
    }

    /// <summary>
    /// Window-open callback for the buy window that hands over the hp values last stored by
    /// DisplayTowerInfoChange or ShownowmaxhpToMaxmaxhp.
    /// </summary>
    void CallBackForLarful(GTWindow wind)
    {
        GameObject window = wind.gameObject;

        Ui_Event_BuyforLarful buyforlarful = window.GetComponent<Ui_Event_BuyforLarful>();
        if (buyforlarful != null)
        {
            buyforlarful.getcurhp = m_curhp;
            buyforlarful.getmaxhp = m_maxhp;
        }
    }

    /// <summary>
    /// Every m_change_time seconds this adds a tick and redraws the digit, and the tick that
    /// reaches maxcount announces the next wave in the same frame. With maxcount 4 the digit goes
    /// small2, small1, small0, then small-1, which NoticeNexMonster hides at once.
    /// </summary>
    void Update()
    {
        if (now_start && count < maxcount)
        {
            m_current_time += Time.deltaTime;
            if (m_current_time >= m_change_time)
            {
                m_current_time = 0;
                count++;
                BackTimeCount();
            }
            if (count == maxcount)
            {
                NoticeNexMonster();
            }
        }
    }

    /// <summary>
    /// Shows the middle area and the countdown digit for the current tick while hiding the wave
    /// title.
    /// </summary>
    void BackTimeCount()
    {
        //中间的场景开场
        Transform middle = transform.Find("Camera/Panel/middle");
        middle.gameObject.SetActive(true);
        StartCoroutine(PanelOutIn("Panel", true, 2, 0));

        //中间倒计时
        Transform title = middle.Find("title/Panel");
        if (title != null)
        {
            title.gameObject.SetActive(false);
        }

        Transform hide = middle.Find("Sprite count");
        // Digit name is small followed by maxcount - 1 - count, so count 1 with maxcount 4 gives
        // small2.
        UpdateSprite(hide, (maxcount - 1 - count).ToString().Insert(0, "small"));
        hide.gameObject.SetActive(true);
    }

    /// <summary>
    /// Announces a wave only while which_monster is at most total_monster, which allows
    /// total_monster + 1 announcements; later calls do nothing.
    /// </summary>
    void NoticeNexMonster()
    {
        //发送下一波宠物即将到来的消息
        if (which_monster < total_monster + 1)      //第总数加上boss一波怪
        {
            ++which_monster;
            // Broadcasts the new wave number, counting from 1, through the client event system.
            ClientEvent.singleton().sendEvent(EventId.LarfulWaveChange, new CharacterIntEvent(null, which_monster));

            Transform middle = transform.Find("Camera/Panel/middle");
            middle.gameObject.SetActive(true);

            //中间的提示条开场
            Transform next = middle.Find("Panel");
            next.gameObject.SetActive(true);

            //关闭倒计时
            Transform hide = middle.Find("Sprite count");
            hide.gameObject.SetActive(false);

            string path = "title/Panel";
            Transform tran_next = middle.Find(path);      //下一波的面板
            Transform Sprite_next = tran_next.Find("Sprite (next)");        //下次的精灵图
            // Title sprite: a fixed first-wave image for wave 1, last once the wave number reaches
            // total_monster, and next otherwise.
            if (which_monster == 1)
            {
                UpdateSprite(Sprite_next, "label_SWLFE_7");
            }
            else
            {
                if (which_monster >= total_monster)
                {
                    UpdateSprite(Sprite_next, "last");
                }
                else
                {
                    UpdateSprite(Sprite_next, "next");
                }
            }
            // Fades the title in over 2 seconds; the calls further down fade it and the prompt bar
            // out again after a 2.5-second wait.
            StartCoroutine(PanelOutIn(path, true, 2f, 0f));

            //总波数
            Transform totalTran = tran_next.Find("total");
            // Shows the total as tens and ones digit sprites, so 12 gives small1 and small2.
            int totalfirst = total_monster / 10;
            int totallast = total_monster % 10;
            Transform totalfirstTran = totalTran.Find("first");
            UpdateSprite(totalfirstTran, "small" + totalfirst);
            Transform totallastTran = totalTran.Find("last");
            UpdateSprite(totallastTran, "small" + totallast);

            //当前波数
            Transform nowthis = tran_next.Find("now");
            Transform nowfirst = nowthis.Find("first");
            Transform nowlast = nowthis.Find("last");
            int firstnow = which_monster / 10;
            // A single-digit wave hides the tens sprite, so wave 7 shows only small7, while wave
            // 15 shows small1 and small5.
            if (firstnow == 0)
            {
                nowfirst.gameObject.SetActive(false);
                UpdateSprite(nowlast, "small" + which_monster);
            }
            else
            {
                nowfirst.gameObject.SetActive(true);
                UpdateSprite(nowfirst, "small" + firstnow);
                UpdateSprite(nowlast, "small" + (which_monster % 10));
            }
            StartCoroutine(PanelOutIn("Panel", false, 2f, 2.5f));
            StartCoroutine(PanelOutIn(path, false, 2f, 2.5f));

            //已经出现的怪
            string str = string.Join("/", new string[] { which_monster.ToString(), total_monster.ToString() });
            Transform lb = transform.Find("Camera/Panel/Anchor top/tower");
            FallenTitan.FTFunctionClass.ChangeLabeText(lb, "Label number", str);
        }
    }

    /// <summary>
    /// Runs wait after a one-second delay.
    /// </summary>
    void callwhentitleout()
    {
        Invoke("wait", 1f);
    }
    /// <summary>
    /// Replaces the name title with the middle area and sets now_start, which lets Update begin the
    /// first countdown.
    /// </summary>
    void wait()
    {
        //name title out
        Transform name = transform.Find("Camera/Panel/name");
        name.gameObject.SetActive(false);

        //middle title in
        Transform middle = transform.Find("Camera/Panel/middle");
        middle.gameObject.SetActive(true);

        now_start = true;
    }

    /// <summary>
    /// Wave-end handler registered in Awake that runs the end sequence as a coroutine.
    /// </summary>
    void NotifyWaveEnd()
    {
        StartCoroutine(ThisMonsterOver());
    }
    /// <summary>
    /// Shows the one end banner for one second, then resets count to 0 and maxcount to 4 so Update
    /// starts the countdown to the next wave.
    /// </summary>
    IEnumerator ThisMonsterOver()
    {
        PanelOutIn("Panel", true, 3f, 0f);
        //中间一波结束淡入
        Transform find_middle = transform.Find("Camera/Panel/middle");
        find_middle.gameObject.SetActive(true);

        //结束的提示面板开场
        StartCoroutine(PanelOutIn("Panel", true, 2f, 0f));

        Transform find_end = find_middle.Find("one end");
        find_end.gameObject.SetActive(true);

        //隐藏的提示面板关闭
        Transform find_hide = find_middle.Find("Sprite count");
        find_hide.gameObject.SetActive(false);

        //1秒后结束的那一面板关闭
        yield return new WaitForSeconds(1);
        find_end.gameObject.SetActive(false);
        maxcount = 4;
        count = 0;
    }

    /// <summary>
    /// accountResult is stored before the window opens because ForShowResultCallback reads it when
    /// the window arrives.
    /// </summary>
    public void ForShowResult(bool result)
    {
        _start_account = true;
        accountResult = result;
        GTScene curT = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        ZalveFen.GTWindowManager.OpenWindow(curT, "ui/scene_guard_lover/cwc/ui", GTWindow.WindowLayer.Dialog, typeof(FTWindowSmithy), ForShowResultCallback);
    }

    /// <summary>
    /// Passes the stored result flag to UI_LarfulAccount on the opened window and skips a null
    /// window or a missing component.
    /// </summary>
    void ForShowResultCallback(GTWindow ui)
    {
        if (ui != null)
        {
            UI_LarfulAccount larful= ui.transform.GetComponent<UI_LarfulAccount>();
            if (larful != null)
            {
                larful.Init(accountResult);
            }
        }
    }

    /// <summary>
    /// Hp-change handler registered in Awake that only stores the values for CallBackForLarful.
    /// </summary>
    public void DisplayTowerInfoChange(uint hp, uint maxHp)
    {
        //保存起来
        m_curhp = hp;
        m_maxhp = maxHp;
    }
    void Return()
    {
        FallenTitan.FTCharacterManager.GetManager().ReturnCity(false);
    }

    /// <summary>
    /// Purchase codes sent to the model are 0 for repair, 1 for invincibility and 2 for level up,
    /// matching the cases in ShowBuyResult.
    /// </summary>
    void BuyForFix()
    {
        larfulmodel.notifyfunction("SendBuyLarful", 0);
    }

    void BuyForLevelUp()
    {
        larfulmodel.notifyfunction("SendBuyLarful", 2);
    }
    
    void BuyForInvictory()
    {
        larfulmodel.notifyfunction("SendBuyLarful", 1);
    }

    /// <summary>
    /// A nonzero result picks a localized error by number, so 3 looks up buyforlarful result 3;
    /// zero shows a success prompt chosen by result.type.
    /// </summary>
    void ShowBuyResult(GM_ReturnLover_Buy result)
    {
        if (result.result != 0)
        {
            string tip = Localization.Localize("buyforlarful result " + result.result);
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, tip);
        }
        else
        {
            switch (result.type)
            {
                case 0:
                    string str = Localization.Localize("repair larful success");
                    PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, str);
                    break;
                case 1:
                    now_second = maxSecond;
                    // Cancelling the pending tick before restarting keeps a single one-second
                    // chain, which now runs from maxSecond.
                    CancelInvoke("ShowInvincibleTime");
                    ShowInvincibleTime();
                    string invincibleText = Localization.Localize("larful in the invinvible");
                    PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, string.Format(invincibleText, maxSecond));
                    break;
                case 2:
                    string promptText;
                    // The level-up prompt needs two values from result.data; with fewer it falls
                    // back to the server exception text.
                    if (result.data == null || result.data.Count < 2)
                    {
                        promptText = Localization.Localize("server exception");
                    }
                    else
                    {
                        promptText = Localization.Localize("up level larful success");
                        promptText = string.Format(promptText, result.data[0], result.data[1]);
                    }
                    PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, promptText);
                    break;
            }
        }
    }

    /// <summary>
    /// Registered by name in Start; stores a new max hp, cast from int to uint.
    /// </summary>
    void ShownowmaxhpToMaxmaxhp(int cur_maxhp)
    {
        m_maxhp = (uint)cur_maxhp;
    }

    /// <summary>
    /// Shows the remaining seconds and a fill of now_second / maxSecond, then decrements and
    /// reschedules itself one second later while the count stays at or above 0. Starting from 30 it
    /// shows 30 down to 0 in 31 updates and stops with now_second at 0.
    /// </summary>
    void ShowInvincibleTime()
    {
        if (invinctory == null)
        {
            // The blood node is looked up on the first call and cached.
            invinctory = buyTrans.Find("invinctory/blood");
        }
        string str = secondStr.Insert(0, now_second.ToString());
        FallenTitan.FTFunctionClass.ChangeLabeText(invinctory, "Label", str);
        Transform sprite = invinctory.Find("Sprite 1");
        UpdateSprite(sprite, now_second*1.0f / maxSecond);

        now_second--;
        if (now_second < 0)
        {
            now_second = 0;
        }
        else
        {
            Invoke("ShowInvincibleTime", 1f); 
        }
    }

    /// <summary>
    /// Sets the sprite name and resizes the sprite to its pixel size; a missing node or UISprite is
    /// skipped.
    /// </summary>
    void UpdateSprite(Transform spTrans, string spriteName)
    {
        if (spTrans == null)
        {
            return;
        }
        UISprite spr = spTrans.GetComponent<UISprite>();
        if (spr == null)
        {
            return;
        }
        spr.spriteName = spriteName;
        spr.MakePixelPerfect();
    }

    /// <summary>
    /// Sets the fill amount, capping values above 1 at 1.
    /// </summary>
    void UpdateSprite(Transform spTrans, float scale)
    {
        if (spTrans == null)
        {
            return;
        }
        UISprite spr = spTrans.GetComponent<UISprite>();
        if (spr == null)
        {
            return;
        }
        if (scale > 1f)
        {
            scale = 1f;
        }
        spr.fillAmount = scale;
    }

    /// <summary>
    /// Fades nodes under Camera/Panel/middle after an optional delay. If the node is active, every
    /// child UIPanel, inactive ones included, fades out from 1 to 0. If the node is inactive, those
    /// panels are activated and fade in from 0 to 1. Fading in an active node or fading out an
    /// inactive one does nothing.
    /// </summary>
    IEnumerator PanelOutIn(string panelName, bool isIn, float duration, float wait_time)
    {
        if (wait_time != 0f)
            yield return new WaitForSeconds(wait_time);
        GameObject panel = transform.Find("Camera/Panel/middle/" + panelName).gameObject;
        if (panel.activeSelf)
        {
            if (!isIn)
            {
                // Each panel gets a fresh TweenAlpha after any old one is destroyed, and the
                // finish handler deactivates the panel when the fade ends.
                UIPanel[] allpanel = panel.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel p in allpanel)
                {
                    TweenAlpha tw = p.gameObject.GetComponent<TweenAlpha>();
                    if (tw != null)
                    {
                        Destroy(tw);
                    }
                    tw = p.gameObject.AddComponent<TweenAlpha>();
                    tw.from = 1f;
                    tw.to = 0f;
                    tw.duration = duration;
                    tw.animationCurve = mTweenCurve;
                    tw.onFinished = OnPanelOutFinished;
                    p.alpha = tw.from;
                }
            }
        }
        else
        {
            if (isIn)
            {
                UIPanel[] allpanel = panel.GetComponentsInChildren<UIPanel>(true);

                foreach (UIPanel p in allpanel)
                {
                    p.gameObject.SetActive(true);

                    TweenAlpha tw = p.gameObject.GetComponent<TweenAlpha>();
                    if (tw != null)
                    {
                        Destroy(tw);
                    }
                    tw = p.gameObject.AddComponent<TweenAlpha>();
                    tw.from = 0f;
                    tw.to = 1f;
                    tw.duration = duration;
                    tw.animationCurve = mTweenCurve;
                    p.alpha = tw.from;
                }
            }
        }
    }
    /// <summary>
    /// Same fade logic with no delay and a fixed 0.5-second duration, rooted at Camera/; it is used
    /// for the shop panel.
    /// </summary>
    void PanelOutIn(string panelName, bool isIn)
    {
        GameObject panel = transform.Find("Camera/" + panelName).gameObject;
        if (panel.activeSelf)
        {
            if (!isIn)
            {
                UIPanel[] allpanel = panel.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel p in allpanel)
                {
                    TweenAlpha tw = p.gameObject.GetComponent<TweenAlpha>();
                    if (tw != null)
                    {
                        Destroy(tw);
                    }
                    tw = p.gameObject.AddComponent<TweenAlpha>();
                    tw.from = 1f;
                    tw.to = 0f;
                    tw.duration = 0.5f;
                    tw.animationCurve = mTweenCurve;
                    tw.onFinished = OnPanelOutFinished;
                    p.alpha = tw.from;
                }
            }
        }
        else
        {
            if (isIn)
            {
                UIPanel[] allpanel = panel.GetComponentsInChildren<UIPanel>(true);

                foreach (UIPanel p in allpanel)
                {
                    p.gameObject.SetActive(true);

                    TweenAlpha tw = p.gameObject.GetComponent<TweenAlpha>();
                    if (tw != null)
                    {
                        Destroy(tw);
                    }
                    tw = p.gameObject.AddComponent<TweenAlpha>();
                    tw.from = 0f;
                    tw.to = 1f;
                    tw.duration = 0.5f;
                    tw.animationCurve = mTweenCurve;
                    p.alpha = tw.from;
                }
            }
        }
    }

    /// <summary>
    /// Set in Start and returned by getinstance.
    /// </summary>
    private static UiEvent_guardlover_ui m_instance;
}
