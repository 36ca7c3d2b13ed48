/*
 * Drives the arena (ladder) screen: it fetches the model in Awake, then in Start registers this
 * object with the arena model under names that match its handler methods and requests the ladder
 * list. ShowWaitForChallenge builds up to four opponent cards and the local player's panel from
 * the reply. Card and ranking-row selections go through Listen, which places a shared action
 * dialog and runs challenge, add-friend, profile or chat requests for the remembered m_roleid and
 * m_name. Purchase, reward and ranking flows each send a request to the model and update labels,
 * prices and button states when the matching callback arrives.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Ui_Event_JJC : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so Start, which runs after it, can register views and send the first list
    /// request.
    /// </summary>
    private Arena_info_model JJC_Model;
    private Friend_Model friend_model;

    /// <summary>
    /// Horizontal spacing of opponent cards: card i sits at x = i * 155, so card 2 is at 310.
    /// </summary>
    private int WAIT_INTERNAL=155;
    /// <summary>
    /// Vertical spacing of ranking rows: row i sits at y = -42 * i, so row 3 is at -126.
    /// </summary>
    private int RANK_INTERNAL=42;

    private bool Now_start;
    /// <summary>
    /// Role id and name of the last selected card or ranking row; Listen sets them and the Ask*
    /// actions use them.
    /// </summary>
    private uint m_roleid;
    private string m_name;
    /// <summary>
    /// Challenge-count purchases made today; at 3 or more the purchase button is disabled,
    /// otherwise it sets the next price.
    /// </summary>
    private uint m_purchase_count;
    /// <summary>
    /// Remaining challenges shown in "Label last"; a successful purchase adds 10 to it locally.
    /// </summary>
    private uint m_last_count;
    private bool If_getreward;
    private bool If_openeffect;//决定开启光环，决定点击击败后就不显示连续打击区域
    public bool setif_openeffect { set { If_openeffect = value; } }
	void Start ()
    {
        PlayerVip vip = PlayerVipMessage.getInterface().getVip();
        NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_LADDER);
        JJC_Model.RegisterViewObject("ShowWaitForChallenge", this.gameObject);
        JJC_Model.notifyfunction("SendArenaListMsg", null);
        JJC_Model.RegisterViewObject("ShowChallengeResult", this.gameObject);
        JJC_Model.RegisterViewObject("GetRewardCallBack", this.gameObject);
        JJC_Model.RegisterViewObject("ShowRank", this.gameObject);
        JJC_Model.RegisterViewObject("PurchasePkCountSuccess", this.gameObject);
        JJC_Model.RegisterViewObject("ShowBuyCountData",this.gameObject);
        Now_start = false;
        friend_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend) as Friend_Model;
    }
	
	/// <summary>
    /// 更新类似“未到时间”的显示
	/// </summary>
    void Update()
    {
        // While Now_start is set, polls the clock every frame and re-enables the reward button
        // once the local hour reads 22, clearing the flag so this happens once.
        if (Now_start)
        {
            Helper.Log(DateTime.Now.Hour.ToString());
            if ("22" == DateTime.Now.Hour.ToString())
            {
                Now_start = false;
                ChangeSprite(true);
            }
        }
    }

    void Awake()
    {
        JJC_Model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Arena) as Arena_info_model;
        // On a failed lookup only an error is logged; Start goes on to use the field as is.
        if (JJC_Model == null)
        {
            Helper.LogError("JJC_Model is null");
            return;
        }
    }

    /// <summary>
    /// 显示等待挑战的数据
    /// </summary>
    /// <param name="waitlist"></param>
    private void ShowWaitForChallenge(PBMessage.ladderList waitlist)
    {
#region 对视窗和界面元素进行初始化
        // The paiming_up object is shown only when If_openeffect was set through setif_openeffect;
        // in that case "SaveOpen" is also sent to the model with false.
        Transform round_up = this.gameObject.transform.Find("Camera/Anchor/paiming_up");       
        if (If_openeffect)
        {
            round_up.gameObject.SetActive(true);
            JJC_Model.notifyfunction("SaveOpen", false);
        }
        else
        {
            round_up.gameObject.SetActive(false);
        }
        int int_wait_count=0;
        Transform enemy_transform = this.gameObject.transform.Find("Camera/Anchor/Panel/enemy");
        Transform enemy_parent = enemy_transform.transform.Find("person parent");
        // A server value of 0 in hasgetreward means the reward can still be claimed, which enables
        // the reward button.
        If_getreward = waitlist.hasgetreward == 0 ? true : false;
        ChangeSprite(If_getreward);
        // Caps the card count at 5; with 3 players, count is 3.
        int count = 5;
        if (waitlist.players.Count > 5)
            count = 5;
        else
            count = waitlist.players.Count;
        // The loop makes count - 1 copies of the template named "wait 0" to "wait count-2" at x =
        // i * WAIT_INTERNAL, and the template itself is then hidden.
        for (int i = 0; i < count - 1; i++)
        {
            GameObject enemy = Instantiate(enemy_parent.gameObject) as GameObject;
            enemy.transform.parent = enemy_transform.transform;
            enemy.name = "wait " + i.ToString();
            enemy.transform.localScale = Vector3.one;
            enemy.transform.localPosition = new Vector3(i * WAIT_INTERNAL,0,0);
        }
        enemy_parent.gameObject.SetActive(false);
#endregion

        // Walks the list from last to first; the local player's entry fills the own panel and
        // reward timer without taking a card, while other players fill "wait 0", "wait 1" and so
        // on in order, at most four.
        for (int i = waitlist.players.Count - 1; i > -1; i--)
        {
            if (IsMe(waitlist.players[i].roleid))
            {
                ShowMyInfo(waitlist.players[i]);
                ShowGetRewardTime(waitlist.rewardtime);
                continue;
            }
            if (int_wait_count >= 4)
                continue;

            #region 显示其他玩家的信息
            Transform wait_enemy = enemy_transform.transform.Find("wait " + int_wait_count);
            XShowForJJCEnemy wait_script = wait_enemy.transform.GetComponent<XShowForJJCEnemy>();
            wait_script.ShowForEnemy(waitlist.players[i]);
            // Attaches a listener to the card so its select and deselect events reach Listen.
            wait_enemy.gameObject.AddComponent<UIEventListener>();
            UIEventListener.Get(wait_enemy.gameObject).onSelect = Listen;
            int_wait_count++;
            #endregion
        }
    }

    /// <summary>
    /// 显示自己的信息,包括仇恨复原次数，排名，等政治倒计时，挑战次数，勋章数，战斗力，等级，名字,头像
    /// </summary>
    /// <param name="myinfo"></param>
    public void ShowMyInfo(PBMessage.ladderPlayer myinfo)
    {

        //更新今天的购买次数
        m_purchase_count = myinfo.buycount;
        // Purchase price rises by 5 per purchase already made: 0 gives 10, 1 gives 15, 2 gives 20;
        // from 3 on, the button is disabled instead.
        if (m_purchase_count > 3 || m_purchase_count == 3)
        {
            ChangePurchaseSprite(false);
        }
        else
        { 
            ChangeMoney((int)(10 + m_purchase_count * 5));
        }
        Transform panel_myself = this.gameObject.transform.Find("Camera/Anchor/Panel/aboutme/mydetail");       
        SetInfo(Localization.Localize("PVP Auto Fight Unit") + "  " + myinfo.fightval, "Label fight");
        SetInfo("LV." + myinfo.level.ToString(), "Label level");
        SetInfo((myinfo.playername).ToString(), "Label name");
        SetInfo(Localization.Localize("arena pk 9") + myinfo.place.ToString() + Localization.Localize("arena pk 10"), "Label rank");
        Transform role = panel_myself.transform.Find("role_png");       
        SetInfo((myinfo.roleid).ToString(), "Label roleid");
        string headicon = string.Empty;
        localItem local;
        // Looks up the profession row in the "type_profession" config to get its head icon name;
        // the row is closed whenever it was returned, even if read failed.
        LocalConifg.getInstance().getLocalItem("type_profession", myinfo.professionID, out local);
        if (local != null && local.read())
        {
            headicon = (local.getByColumnName("headicon", "0")).ToString();
        }
        if (local != null)
            local.close();
        UITexture tg = role.GetComponent<UITexture>();
        // If no row was read, headicon stays empty and the texture path becomes just "icon/".
        setTexture(tg, headicon);
        //today_challenge
        Transform today_challenge = panel_myself.transform.Find("Label last");       
        UILabel today_Chanllenge_label = today_challenge.GetComponent<UILabel>();
        m_last_count = myinfo.challengeLast;
        string str = Localization.Localize("PVP Auto remainTime Today");
        // The localized text is a format string, with the remaining challenge count placed in slot
        // {0}.
        today_Chanllenge_label.text = string.Format(str, myinfo.challengeLast);
    }

    private void ShowMyMedal(uint silver,uint honour)
    {
        Transform panel_getreward = this.gameObject.transform.Find("Camera/Anchor/Panel/medal/Panel/GetReward");       
        UILabel label_silver = panel_getreward.transform.Find("Label silver").GetComponent<UILabel>();
        label_silver.text = silver.ToString();
        UILabel label_rankmoney = panel_getreward.transform.Find("Label honour").GetComponent<UILabel>();
        label_rankmoney.text = honour.ToString();

    }
    private void ShowFirstMedal(uint silver, uint honour)
    {
        Transform panel_illustrate = this.gameObject.transform.Find("Camera/Anchor/Panel/illustrate");       
        Transform firstMedal = panel_illustrate.transform.Find("Label firstMedal");
        if (firstMedal != null)
        {
            UILabel firstMedalLabel = firstMedal.GetComponent<UILabel>();
            // The leading bracketed hex is an NGUI color tag for the label; the text lists silver
            // and honour as name*amount pairs.
            string strreward = "[EF7139]" + Localization.Localize("arena firstmedal 0") + "*" + silver.ToString() + "," + Localization.Localize("arena firstmedal 1") + "*" + honour.ToString();
            firstMedalLabel.text = strreward;
        }
    }

    /// <summary>
    /// Picks the coarsest unit: 90000 s gives 1 day, 7200 s gives 2 hours, and anything under an
    /// hour goes through ChangeTime, so 3599 s shows "00:59:59".
    /// </summary>
    private void ShowGetRewardTime(uint seconds)
    {
        uint day = seconds/3600/24;
        Helper.Log(day + " " + seconds);
        Transform label_waittime = this.gameObject.transform.Find("Camera/Anchor/Panel/medal/Panel/wait/Label time");       
        UILabel label_time = label_waittime.GetComponent<UILabel>();
        if (day > 0)
        {
            label_time.text = (day).ToString() + Localization.Localize("arena pk 11");
        }
        else
        {
            uint hour = seconds / 3600;
            if (hour > 0)
            {
                label_time.text = (hour).ToString() + Localization.Localize("arena pk 12");
            }
            else
            {
                string strtime = ChangeTime((int)seconds);
                label_time.text = strtime;
            }
        }
    }

    /// <summary>
    /// Formats a second count as zero-padded HH:MM:SS; 3725 gives 62 minutes, so 1 hour and 2
    /// minutes, then 5 seconds, producing "01:02:05". Hours of three or more digits are written out
    /// in full.
    /// </summary>
    private string ChangeTime(int time)
    {
        string strtime = string.Empty;
        int int_hour = 0;
        int int_min = time / 60;
        if (int_min > 59)
        {             
            int_hour = int_min / 60;
            if (int_hour.ToString().Length > 1)
            {
                strtime = int_hour.ToString() + ":";
            }
            else
            {
                strtime = "0" + int_hour.ToString() + ":";
            }
            int_min = int_min % 60;
            if (int_min.ToString().Length > 1)
            {
                strtime = strtime + int_min.ToString()+":";
            }
            else
            {
                strtime = strtime + "0" + int_min.ToString()+":";
            }
        }
        else
        {
            strtime = "00:";
            if (int_min.ToString().Length > 1)
            {
                strtime = strtime + int_min.ToString()+":";
            }
            else
            {
                strtime = strtime + "0" + int_min.ToString()+":";
            }
        }
        int second = time % 60;
        if (second.ToString().Length > 1)
        {
            strtime = strtime + second.ToString();
        }
        else
        {
            strtime = strtime + "0" + second.ToString();
        }
        return strtime;
    }

    /// <summary>
    /// 显示“挑战”对话窗
    /// </summary>
    /// <param name="btn_obj"> 等待挑战的列表 </param>
    /// <param name="state">按下的true/松开的false状态</param>
    private void Listen(GameObject btn_obj,bool state)
    {
        // NGUI onSelect passes true when the item gains selection and false when it loses it; the
        // target is only remembered and the sound played on true.
        if (state)
        {
            XShowForJJCEnemy info = btn_obj.GetComponent<XShowForJJCEnemy>();
            if (info != null)
            {
                m_roleid = info.GetRoleid;
                m_name = info.GetName;
            }
            //播放音效
            string sound = "uieffect/OpenWindow.mp3";
            StartCoroutine(AudioManager.singleton().playEff(sound));
        }
        Transform window = this.gameObject.transform.Find("Camera/Anchor/Dialog");
        Transform dialog = window.transform.Find("dialog");
        Transform challenge = dialog.transform.Find("Challenge");
        Transform addfriend = dialog.transform.Find("AddFriend");
        Transform detail = dialog.transform.Find("Detail");
        Transform privatechat = dialog.transform.Find("PrivateChat");
        // Uses the object under the current touch, not btn_obj, to tell which dialog button was
        // pressed; with no touched object the dialog is hidden.
        GameObject button_object=UICamera.currentTouch.current;       
        if (button_object == null)
        {
            window.gameObject.SetActive(false);
            return;
        }
        //调整框体位置
        int index = btn_obj.gameObject.name.LastIndexOf(" ");
        string btn_name = btn_obj.gameObject.name.Substring(0, index);
        //如果事件对象是排行榜列表中的，那么对话框在列表中间显示
        if (btn_name == "report")
        {
            Transform rank = this.gameObject.transform.Find("Camera/Anchor/Panel rank/Panel");            
            float height = 0;
            if (rank != null)
            {
                height = rank.localPosition.y;
            }
            // For ranking rows, the dialog is placed at the touched row's height plus the list
            // panel's y offset, so it follows the scrolled list.
            dialog.transform.localPosition = new Vector3(0, button_object.transform.localPosition.y + height,-18);
        }
        else
            dialog.transform.localPosition = new Vector3(button_object.transform.localPosition.x - 375, 0,-18);


        //确定事件对象按钮，不是按钮则对话框隐藏
        if (button_object == challenge.gameObject || button_object == addfriend.gameObject || button_object == detail.gameObject || button_object==privatechat.gameObject)
        {
            if (button_object == challenge.gameObject)
            {
                AskChallenge();
            }
            else if (button_object == addfriend.gameObject)
            {
                AskToAddFriend();
            }
            else if (button_object == detail.gameObject)
            {
                AskToSeeDetails();
            }
            else
            {
                AskToToTalk();
            }
            window.gameObject.SetActive(false);            
        }
        else
            window.gameObject.SetActive(state);        
    }

    /// <summary>
    /// 挑战
    /// </summary>
    private void AskChallenge()
    {
        //播放音效
        string sound = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(sound));
        // The challenge target is the role id stored by the last Listen call.
        JJC_Model.notifyfunction("SendStartChallengeMsg", m_roleid);
    }

    /// <summary>
    /// 连续挑战
    /// </summary>
    /// <param name="btn_obj"></param>
    private void SingleAskChallenge(GameObject btn_obj)
    {
        //播放音效
        string sound = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(sound));
        // Reads the target's role id from the sibling "Label roleid" text, which must hold a plain
        // decimal number for Convert.ToUInt32.
        Transform label_roleid = btn_obj.transform.parent.Find("Label roleid");        
        if (label_roleid != null)
        {
            UILabel text_roleid = label_roleid.GetComponent<UILabel>();
            JJC_Model.notifyfunction("SendStartChallengeMsg",Convert.ToUInt32(text_roleid.text));
        }
    }
    
    /// <summary>
    /// 查看详细资料
    /// </summary>
    private void AskToSeeDetails()
    {
        //播放音效
        string sound = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(sound));
        ViewProfileManager.GetInstance().OpenViewProfileUI((int)m_roleid, this.gameObject);
        CloseWindow();
    }

    /// <summary>
    /// 加好友
    /// </summary>
    private void AskToAddFriend()
    {
        //播放音效
        string sound = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(sound));
        // Already being friends shows the "add friend 1" prompt, and no request is sent.
        if (FriendManager.GetInstance().JudgeIsMyFriendByPlayerId((int)m_roleid))
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("add friend 1"));
        }
        else
        {                    
            friend_model.notifyfunction("RequestAddFriend", (int)m_roleid);           
        }

    }

    /// <summary>
    /// 聊天
    /// </summary>
    private void AskToToTalk()
    {
        BaseModel manager = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Chat);
        if (manager != null)
        {
            CloseWindow();
            // The chat model receives "roleid,name,0" as one comma-joined string, such as
            // "12,abc,0".
            manager.notifyfunction("OpenChat", m_roleid + "," + m_name + "," + 0);
        }

    }

    /// <summary>
    /// 显示排行榜
    /// </summary>
    private void ClickShowRank()
    {
        //播放音效
        string sound = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(sound));
        Transform panel_rank = this.gameObject.transform.Find("Camera/Anchor/Panel rank");
        // While the ranking panel is already open, the top-list request is not sent again.
        if (panel_rank.gameObject.activeSelf)
            return;
        JJC_Model.notifyfunction("SendTopListMsg", null);
    }

    /// <summary>
    /// 显示仇恨排行榜
    /// </summary>
    /// <param name="list_player"></param>
    private void ShowRank(List<PBMessage.LadderTopPlayer> list_player)
    {
        Transform panel_rank = this.gameObject.transform.Find("Camera/Anchor/Panel rank");         
        panel_rank.gameObject.SetActive(true);

        Transform panel = panel_rank.transform.Find("Panel");        
        Transform sample = panel.transform.Find("Sample");
        
        //删除对象
        XShowForDestroy[] list_transform = panel.GetComponentsInChildren<XShowForDestroy>(true);
        foreach (XShowForDestroy tf in list_transform)
        {
            if (tf.name != "Sample")
            {
                // DestroyImmediate removes the old rows right away, before the new ones are added
                // in the same call.
                DestroyImmediate(tf.gameObject);
            }
        }
        //加载对象
        for (int i = 0; i < list_player.Count; i++)
        {
            GameObject tempself = Instantiate(sample.gameObject) as GameObject;
            tempself.transform.parent = panel.transform;
            // Each row is a copy of Sample; Sample is hidden after the loop, so only the copies
            // show.
            tempself.transform.localPosition = new Vector3(0, -RANK_INTERNAL * i, -1);
            tempself.transform.localScale = Vector3.one;
            tempself.name = "report " + i.ToString();
            if (!tempself.gameObject.activeSelf)
                tempself.gameObject.SetActive(true);
            XShowForJJCEnemy tempcript = tempself.GetComponent<XShowForJJCEnemy>();
            tempcript.ShowForRanklist(list_player[i]);
            tempself.AddComponent<UIEventListener>();
            UIEventListener.Get(tempself.gameObject).onSelect = Listen;
        }
        sample.gameObject.SetActive(false);

    }

    /// <summary>
    /// 关闭排行榜
    /// </summary>
    private void CloseRank()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        Transform panel_rank = this.gameObject.transform.Find("Camera/Anchor/Panel rank");         
        panel_rank.gameObject.SetActive(false);        
    }


    /// <summary>
    /// 购买挑战次数
    /// </summary>
    private void PurchaseChallengCount()
    {
        //播放音效
        string sound = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(sound));
        // Starts a wait keyed "sendBuyData" with WaitTimeOut as its callback and 5.0f as its time;
        // ShowBuyCountData or WaitTimeOut stops it.
        Wait.startWait("sendBuyData", string.Empty, WaitTimeOut, 5.0f);
        JJC_Model.notifyfunction("SendBuyCountInfo", null);
    }

    private void WaitTimeOut(string reason)
    {
        Wait.stopWait("sendBuyData");
    }

    private void ShowBuyCountData(PBMessage.LadderBuyInfo acr)
    {
        Wait.stopWait("sendBuyData");
        if (acr != null)
        {
            // A residueTime of zero means no purchases remain, so a prompt is shown and no dialog
            // opens.
            if (acr.residueTime <= 0)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("arena result 7"));
                return;
            }
            string str = string.Format(Localization.Localize("JJC Buy Count DataInfo"), acr.cost,acr.time);
            // The purchase request is sent only if the player confirms the dialog with OK.
            GTDialogManager.DialogBox(str, PurchaseCallback);          
        }
        
    }

    private void PurchaseCallback(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            JJC_Model.notifyfunction("SendPurchasePkCountMsg", null);          
        }
    }


    private void PurchasePkCountSuccess()
    {
        // Mirrors the server change locally: the purchase count goes up by one, the remaining
        // challenges go up by 10, and the price or disabled state is then recomputed the same way
        // as ShowMyInfo does.
        m_purchase_count++;
        Transform label = this.gameObject.transform.Find("Camera/Anchor/Panel/aboutme/mydetail/Label last");         
        if (label != null)
        {
            UILabel purchase_label = label.GetComponent<UILabel>();
            m_last_count = m_last_count + 10;
            string str = Localization.Localize("PVP Auto remainTime Today");
            purchase_label.text = string.Format(str, m_last_count);
        }
        if (m_purchase_count == 3 || m_purchase_count > 3)
        {
            ChangePurchaseSprite(false);
        }
        else
        {
            ChangeMoney((int)(10 + m_purchase_count * 5));
        }
    }
    /// <summary>
    /// 领取勋章奖励
    /// </summary>
    private void GetReward()
    {
        //播放音效
        string sound = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(sound));
        JJC_Model.notifyfunction("SendGetReward", null);
    }

    private void GetRewardCallBack(uint result)
    {
        string str = string.Empty;
        // A result of 0 means success: the "arena sure 4" prompt is shown and the reward button is
        // disabled; any other value shows "arena sure 5".
        if (result == 0)
        {
            str = Localization.Localize("arena sure 4");
            ChangeSprite(false);
        }
        else
            str = Localization.Localize("arena sure 5");
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,str);
    }
    /// <summary>
    /// 点击获取勋章点击事件
    /// </summary>
    /// <param name="btn_obj"></param>
    private void ClickMedal(GameObject btn_obj)
    {                   
        // The medal type is the single character after the last "_" in the button name: with
        // "Medal_1" the type is 1 and the silver item is shown, and any other digit shows the
        // honour item.
        int index = btn_obj.gameObject.name.LastIndexOf("_");
        int itemtype = Convert.ToInt32(btn_obj.gameObject.name.Substring(index + 1, 1));
        ShowMaterialProperyDialog message = ShowMaterialProperyDialog.getInstance();
        Local_Type_Object instance = Local_Type_Object.getInstance();
        if(1==itemtype)
        {
            Type_Object _object = instance.GetObj(Convert.ToUInt32(StableGoodsId.Silver));
            if (_object != null)
            {                
                message.Show(_object, null,false);
            }
        }
        else
        {
            Type_Object _object = instance.GetObj(Convert.ToUInt32(StableGoodsId.Honour));
            if (_object != null)
            {
                message.Show(_object, null, false);
            }
        }
    }

    /// <summary>
    /// When use is false, both sprites are recolored and the collider is turned off, so the reward
    /// button can't be clicked; true restores it.
    /// </summary>
    private void ChangeSprite(bool use)
    {
        Transform button = this.gameObject.transform.Find("Camera/Anchor/Panel/medal/Panel/GetReward/Image Button");        
        GTUIImageButton GTbutton = button.GetComponent<GTUIImageButton>();
        Transform background = GTbutton.transform.Find("Background");
        Transform front = GTbutton.transform.Find("Sprite fore");       
        BoxCollider box = button.GetComponent<BoxCollider>();
        FallenTitan.FTFunctionClass.ChangeSpriteColor(background,!use);
        FallenTitan.FTFunctionClass.ChangeSpriteColor(front, !use);
        box.enabled = use;
    }

    /// <summary>
    /// 购买按钮状态
    /// </summary>
    /// <param name="purchase"></param>
    private void ChangePurchaseSprite(bool purchase)
    {
        Transform button = this.gameObject.transform.Find("Camera/Anchor/Panel/illustrate/Image Button");       
        GTUIImageButton GTbutton = button.GetComponent<GTUIImageButton>();
        UISprite front = GTbutton.transform.Find("Sprite fore").GetComponent<UISprite>();        
        Transform background = GTbutton.transform.Find("Background");
        Transform label = button.transform.Find("Label");
        BoxCollider box = button.GetComponent<BoxCollider>();

        FallenTitan.FTFunctionClass.ChangeSpriteColor(background, !purchase);        
        // The fore sprite is set to "nopurchase" whatever the flag is; only the background color,
        // the collider and the price label follow purchase.
        front.spriteName = "nopurchase";
        front.MakePixelPerfect();
        box.enabled = purchase;
        label.gameObject.SetActive(purchase);
    }

    private void ChangeMoney(int money)
    {
        Transform button = this.gameObject.transform.Find("Camera/Anchor/Panel/illustrate/Image Button");        
        Transform label = button.transform.Find("Label");        
        UILabel money_label = label.GetComponent<UILabel>();
        money_label.text = (money).ToString();
    }
    /// <summary>
    /// 判断是否是自己
    /// </summary>
    /// <param name="roleid"></param>
    /// <returns></returns>
    private bool IsMe(uint roleid)
    {
        // Compares against the local player's role id held in FTPlayerLocal.
        if (roleid == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID)
            return true;
        return false;
    }

    private void SetInfo(string txt,string wait_name,string labelname)
    {        
        // This overload writes to a label under an opponent card, found by its card name; a
        // missing object or label is skipped without error.
        Transform transform = this.gameObject.transform.Find("Camera/Anchor/Panel/enemy/" + wait_name + "/" + labelname);
        if (transform == null)
            return;
        GameObject obj = transform.gameObject;

        if (obj == null)
            return;
        UILabel label = obj.GetComponent<UILabel>();
        if (label == null)
            return;
        label.text = txt;
    }

    private void SetInfo(string txt, string labelname)
    {
        // This overload writes to the own-info panel; a missing object or label is skipped without
        // error.
        Transform transform = this.gameObject.transform.Find("Camera/Anchor/Panel/aboutme/mydetail/"+labelname);
        if (transform == null)
            return;
        GameObject obj = transform.gameObject;

        if (obj == null)
            return;
        UILabel label = obj.GetComponent<UILabel>();
        if (label == null)
            return;
        label.text = txt;
    }

    public void setTexture(UITexture m_ico,string texturename)
    {
        if (m_ico != null)
        {
            PakFileManager pfm = PakFileManager.getInstance();
            if (pfm == null)
            {                
                return;
            }
            // Icons load from the pak file under "icon/" and are given the "Unlit/Transparent
            // Colored" shader; nothing changes if the texture or the pak manager is null.
            m_ico.mainTexture = pfm.getTextureFromPak("icon/" + texturename);
            m_ico.shader = Shader.Find("Unlit/Transparent Colored");

        }
    }

    /// <summary>
    /// 关闭视窗
    /// </summary>
    void CloseWindow()
    {
        string sound = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(sound));
        // Closes the GTWindow that contains this UI, if one is found among the parents.
        GTWindow _window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (_window != null)
        {
            ZalveFen.GTWindowManager.CloseWindow(ref _window);
        }
    }

    private void ShowChallengeResult(PBMessage.ChallengeResult result)
    {
        // Result 0 shows nothing; any other code n shows the localized text "arena result n".
        if (result.result == 0)
            return;
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("arena result " + result.result.ToString()));
    }
}
