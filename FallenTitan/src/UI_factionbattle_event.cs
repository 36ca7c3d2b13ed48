/*
 * Drives the faction battle event panel. It registers with the faction battle model under several
 * names that match its own methods, and fills labels with localized text, player lists, battle
 * reports, scores and the top killer. Init joins the battle once per session using the manager's
 * JoinState flag: it either sends an enter request or redraws from data the manager already holds.
 * The start and stop buttons send fight requests and drive an elapsed-time label. Auto-fight and
 * last-win flags live in FactionBattleManager, so they outlast this panel and can restart a fight
 * whenever the panel redraws.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_factionbattle_event : MonoBehaviour
{
    /// <summary>
    /// 0 selects all battle reports and 1 only the personal ones. It is set by the two report
    /// buttons and read by ShowFightInfo.
    /// </summary>
    int currentlayer = 0;
    private BaseModel m_model;
    /// <summary>
    /// Time.time at the last start; Update subtracts it to get the elapsed seconds.
    /// </summary>
    private float m_starttime;
    private float durtime;
    /// <summary>
    /// True from a start until a stop; only then does Update refresh the timer label.
    /// </summary>
    private bool m_start = false;

    public UILabel m_timelabel = null;

    /// <summary>
    /// Label paths relative to this transform, filled with localized text at the end of Init.
    /// </summary>
    string m_title_path = "Panelbg/bk/title";
    string m_btnstart_path = "Panelbg/Btn_Start/Label";
    string m_btnstop_path = "Panelbg/Btn_Stop/Label";
    string m_checkbox1_path = "CenterPanel/Checkbox1/Label";
    string m_checkbox2_path = "CenterPanel/Checkbox2/Label";
    string m_score1_path = "Panelbg/ScoreLabel1";
    string m_score2_path = "Panelbg/ScoreLabel2";
    string m_reward_path = "CenterPanel/Bottom/Label";
    string m_AutoFight_path = "Panelbg/AutoFight/Label";

    void Start()
    {
        Init();
    }

    void Init()
    {
        // Shows 0 for the inspire value before any model data arrives.
        UpdateGuInfo(0);

        m_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FactionBattle);
        if (m_model != null)
        {
            // Each registered name is also the name of a method on this component, such as
            // ShowFightInfo, UpdateGuInfo or NotifyFactionBattleOver.
            m_model.RegisterViewObject("ShowFightInfo", this.gameObject);
            m_model.RegisterViewObject("ShowTeamPlayers", this.gameObject);
            m_model.RegisterViewObject("UpdateFactionBattleAllData", this.gameObject);
            m_model.RegisterViewObject("ShowFactionBattleBaseInfo", this.gameObject);
            m_model.RegisterViewObject("ShowRankTopThree", this.gameObject);
            m_model.RegisterViewObject("UpdateGuInfo", this.gameObject);
            m_model.RegisterViewObject("ShowTeamScore", this.gameObject);
            m_model.RegisterViewObject("NotifyFactionBattleOver", this.gameObject);
            // When already joined, the panel redraws from stored data instead of sending a second
            // enter request. The flag is set right after the first request, so reopening the panel
            // does not request entry again.
            if (FactionBattleManager.GetInstance().JoinState == true)
            {
                UpdateFactionBattleAllData();
            }
            else
            {
                m_model.notifyfunction("RequestEnterFactionBattle", null);
                FactionBattleManager.GetInstance().JoinState = true;
            }
           
        }

        // Runs even without a model, so a stored auto-fight or last-win flag still switches the
        // buttons and starts the timer.
        IsNeedAutoFight();

        Helper.ChangeLabeText(this.transform, m_title_path, Localization.Localize("faction_title"));
        Helper.ChangeLabeText(this.transform, m_btnstart_path, Localization.Localize("faction_btnwords 1"));
        Helper.ChangeLabeText(this.transform, m_btnstop_path, Localization.Localize("faction_btnwords 2"));
        Helper.ChangeLabeText(this.transform, m_checkbox1_path, Localization.Localize("faction_checkbox 1"));
        Helper.ChangeLabeText(this.transform, m_checkbox2_path, Localization.Localize("faction_checkbox 2"));
        Helper.ChangeLabeText(this.transform, m_score1_path, Localization.Localize("faction_words 0"));
        Helper.ChangeLabeText(this.transform, m_score2_path, Localization.Localize("faction_words 0"));
        Helper.ChangeLabeText(this.transform, m_AutoFight_path, Localization.Localize("faction_btnwords 3"));
        Helper.ChangeLabeText(this.transform, m_reward_path, Localization.Localize("faction_words 2"));
    }

    void Update()
    {
        if (m_start == true)
        {
            // Elapsed seconds since the last start, truncated for display; for example, 75.9
            // seconds is shown as the text for 75.
            durtime = Time.time - m_starttime;
            if (m_timelabel != null)
            {
                m_timelabel.text = MathOperation.GetTextBySeconds((int)durtime);
            }
        }
    }

    void TimeReset()
    {
        // Rebasing to now makes the clock count from zero on every start.
        m_starttime = Time.time;
        m_start = true;
        SetTimeLabelActive(true);
    }

    void SetTimeLabelActive(bool isActive)
    {
        if (m_timelabel != null)
        {
            m_timelabel.gameObject.SetActive(isActive);
        }
    }



    void Btn_Start()   //开始攻防  开始倒计时，显示停止战斗
    {
        // Without a model no request is sent, but the stop button and the timer still switch on.
        if (m_model != null)
        {
            m_model.notifyfunction("RequestStartFight", null);
        }
        ShowStopBtn();
        TimeReset();
    }

    void Btn_Stop()   //停止攻防
    {
        if (m_model != null)
        {
            m_model.notifyfunction("RequestCancelFight", null);
        }
        ShowStartBtn();
        // Clearing the flag freezes durtime, and the label is hidden.
        m_start = false;
        SetTimeLabelActive(false);
    }

    void Btn_AllFightInfo()
    {
        // Switches the report view and redraws it at once.
        currentlayer = 0;
        ShowFightInfo();
    }

    void Btn_PersonalFightInfo()
    {
        currentlayer = 1;
        ShowFightInfo();
    }

    #region 鼓舞相关
    void Btn_GuWuOnclicked()
    {
        OpenCloseInspireDialog(true);
    }

    void CloseInspireDialog()
    {
        OpenCloseInspireDialog(false);
    }

    void GuWuByDiamond()          //钻石鼓舞
    {
        if (m_model == null)
        {
            return;
        }
        // Sends 2 here and 1 from GuWuByStone; the model tells the two kinds of inspire apart by
        // this value.
        m_model.notifyfunction("RequestGuWuFight", 2);
    }

    void GuWuByStone()           //矿石鼓舞
    {
        if (m_model == null)
        {
            return;
        }
        m_model.notifyfunction("RequestGuWuFight", 1);
    }
    #endregion

    void CheckboxAutoFight()          //自动挑战
    {
        // Toggles the shared flag. Turning it on also starts a fight if the timer is not running,
        // while turning it off leaves a running fight alone.
        if (FactionBattleManager.GetInstance().AutoFightState == true)
        {
            FactionBattleManager.GetInstance().AutoFightState = false;
        }
        else
        {
            FactionBattleManager.GetInstance().AutoFightState = true;

            if (m_start == false)
            {
                Btn_Start();
            }
        }
        // Brings the checkbox into line with the flag after either branch.
        SetAutoFightBtnState();
    }

    #region 关闭活动窗口
    /// <summary>
    /// Resets JoinState so the next Init sends a fresh enter request, and clears the last-win flag
    /// so a reopened panel does not restart a fight. The manager then closes the UI.
    /// </summary>
    void CloseWindow()
    {
        if (m_model != null)
        {
            m_model.notifyfunction("RequestExitFactionBattle", null);
        }
        FactionBattleManager.GetInstance().JoinState = false;
        FactionBattleManager.GetInstance().IsWinLastFight = false;
        FactionBattleManager.GetInstance().CloseFactionBattleUI();
    }
    #endregion

    #region 初始化
    void ShowStartBtn()
    {
        Helper.SetVisible(this.transform, "Panelbg/Btn_Start", true);
        Helper.SetVisible(this.transform, "Panelbg/Btn_Stop", false);
    }

    void ShowStopBtn()
    {
        Helper.SetVisible(this.transform, "Panelbg/Btn_Start", false);
        Helper.SetVisible(this.transform, "Panelbg/Btn_Stop", true);
        // Starting a fight clears the last-win flag, so IsNeedAutoFight only restarts again once
        // that flag has been set since.
        FactionBattleManager.GetInstance().IsWinLastFight = false;
    }


    void OpenCloseInspireDialog(bool isVisible)
    {
        Helper.SetVisible(this.transform, "inspire", isVisible);
    }
    #endregion

    /// <summary>
    /// Auto-fight takes priority and returns early; otherwise a win in the last fight restarts the
    /// fight. Both paths go through Btn_Start, so each one resends the start request and resets the
    /// timer.
    /// </summary>
    void IsNeedAutoFight()
    {
        bool autoFlag = FactionBattleManager.GetInstance().AutoFightState;
        if (autoFlag == true)
        {
            Btn_Start();
            return;
        }

        bool lastWinFlag = FactionBattleManager.GetInstance().IsWinLastFight;
        if (lastWinFlag == true)
        {
            Btn_Start();
        }
    }
   
    void SetAutoFightBtnState()
    {
        bool autoFlag = FactionBattleManager.GetInstance().AutoFightState;
        if (autoFlag == true)
        {
            UpdateAutoFightState(1);
        }
        else
        {
            UpdateAutoFightState(0);
        }
    }

    void SetLeaveTime()
    {
        // Nothing happens if the label is missing. Otherwise it reuses a GTTimer on the label or
        // adds one, then resets it to the manager's remaining leave time.
        Transform label = this.transform.Find("Panelbg/LeaveTimes");
        if (label == null)
        {
            return;
        }

        GTTimer gtt = label.GetComponent<GTTimer>();
        if (gtt == null)
        {
            gtt = label.gameObject.AddComponent<GTTimer>();
        }
        gtt.OnReset(FactionBattleManager.GetInstance().LeaveTime);
    }

    #region UI更新
    void UpdateFactionBattleAllData()
    {
        // A full redraw, used by Init when already joined and also registered with the model.
        // Because it re-checks auto-fight, each call can send a new start request while auto-fight
        // is on.
        SetLeaveTime();
        ShowTeamPlayers();
        ShowFightInfo();
        ShowFactionBattleBaseInfo();
        ShowRankTopThree();
        IsNeedAutoFight();
        SetAutoFightBtnState();
    }
    void UpdateGuInfo(int data)
    {
        // A negative value is shown as 0. The same number fills the tips text and the inspire
        // dialog as a percentage, so 15 becomes 15%.
        if (data < 0)
        {
            data = 0;
        }
        string str = string.Format(Localization.Localize("faction_words 1"), data.ToString());
        Helper.ChangeLabeText(this.transform, "Panelbg/Tips", str);
        Helper.ChangeLabeText(this.transform, "inspire/center/Label2", data.ToString() + "%");
    }

    void UpdateAutoFightState(int state)
    {
        Transform autoTran = this.transform.Find("Panelbg/AutoFight");
        if (autoTran == null)
        {
            return;
        }
        UICheckbox checkbox = autoTran.GetComponent<UICheckbox>();
        if (checkbox == null)
        {
            return;
        }
        // Any state other than 1 unchecks the box.
        if (state == 1)
        {
            checkbox.isChecked = true;
        }
        else
        {
            checkbox.isChecked = false;
        }
    }


    //更改两边阵营积分
    void ShowTeamScore()
    {
        // The score labels keep their old text while the manager has no score.
        FCT_CompWarInteGrate integragte = FactionBattleManager.GetInstance().GetTeamScore();
        if (integragte != null)
        {
            Helper.ChangeLabeText(this.transform, "Panelbg/Leftscore", integragte.LeftIntegrate.ToString());
            Helper.ChangeLabeText(this.transform, "Panelbg/Rightscore", integragte.RightIntegrate.ToString());
        }
    }


    void ShowFactionBattleBaseInfo()
    {
        FCT_CompWarBaseInfo info = FactionBattleManager.GetInstance().GetBaseInfo();
        if (info != null)
        {
            // Money is passed through Helper.MoneyFormatInput, while prestige is shown as a plain
            // number.
            Helper.ChangeLabeText(this.transform, "CenterPanel/Bottom/1/Label", Helper.MoneyFormatInput(info.Money));
            Helper.ChangeLabeText(this.transform, "CenterPanel/Bottom/2/Label", info.Prestige.ToString());

            string nowKillText = string.Format(Localization.Localize("faction_words 3"), info.NowKill.ToString());
            string maxKillText = string.Format(Localization.Localize("faction_words 4"), info.MaxKill.ToString());

            Helper.ChangeLabeText(this.transform, "CenterPanel/Bottom/currentkill", nowKillText);
            Helper.ChangeLabeText(this.transform, "CenterPanel/Bottom/winnum", maxKillText);

            // The base info also carries the inspire value, which refreshes both inspire labels.
            UpdateGuInfo(info.Inspirite);
        }

    }


    void ShowFightInfo()        //全部战报    个人战报
    {
        List<FCT_CampWarBattleReport> fightList = null;
        if (currentlayer == 0)
        {
            fightList = FactionBattleManager.GetInstance().GetAllReport();
        }
        else
        {
            fightList = FactionBattleManager.GetInstance().GetPersonalReport();
        }


        // A missing or empty list leaves the previous text on the label instead of clearing it.
        if (fightList == null || fightList.Count == 0)
        {
            return;
        }
        string allReports = string.Empty;
        string reportFormat = Localization.Localize("faction_report");
        string shutdownFormat = Localization.Localize("faction_shutdown");
        string rewardFormat = Localization.Localize("faction_reward");
        // Keeps at most the last 30 reports, newest first. With 45 reports, first is 15 and i runs
        // from 44 down to 15; with 10 reports, first is clamped to 0.
        int first = fightList.Count - 30;
        int finalpos = fightList.Count;
        if (first < 0)
        {
            first = 0;
        }
        for (int i = finalpos - 1; i >= first; i--)
        {
            FCT_CampWarBattleReport report = fightList[i];
            if (report == null)
            {
                continue;
            }
            string winnerName = FactionBattleManager.GetInstance().GetRoleNameByRoleID(report.WinerID);
            string loserName = FactionBattleManager.GetInstance().GetRoleNameByRoleID(report.LoserID);
            string reportText = string.Format(reportFormat, winnerName, loserName, report.WinerCurrentKill.ToString());
            // A loser who had a streak of 3 or more kills adds a shutdown line.
            if (report.LoserCurrentKill >= 3)
            {
                string shutdownLine = string.Format(shutdownFormat, winnerName, loserName, report.LoserCurrentKill.ToString());
                reportText = reportText + "\n" + shutdownLine;
            }
            string rewardLine = string.Format(rewardFormat, report.PresitNum.ToString(), report.GoldNum.ToString());
            reportText = reportText + "\n" + rewardLine;
            // Reports are separated by a blank line, and all of them go into the single label
            // below.
            allReports = allReports + reportText + "\n\n";
        }
        Helper.ChangeLabeText(this.transform, "CenterPanel/DragPanel/ItemList/itemclone/Label", allReports);
    }


    void ShowTeamPlayers()
    {
        // Rows are matched by dictionary key. A child already named after the key is reused;
        // otherwise the itemclone template is cloned, renamed to the key and shown.
        Dictionary<int, FCT_PlayerIntoCompWar> allplayers = FactionBattleManager.GetInstance().GetJoinPlayers();
        if (allplayers == null)
        {
            return;
        }

        Transform tranLeft = this.transform.Find("LeftPanel/ItemList/itemclone");
        Transform tranRight = this.transform.Find("RightPanel/ItemList/itemclone");


        string showvipname = string.Empty;
        string localname = string.Empty;
        int vipnum = 0;
        float posfirstLeft = 0;
        float posfirstRight = 0;
        // Vertical spacing between rows on the same side.
        float ticketDis = 35;

        Dictionary<int, FCT_PlayerIntoCompWar>.Enumerator it = allplayers.GetEnumerator();
        // Walks the enumerator by hand, advancing it once per entry, so rows follow the
        // dictionary's enumeration order.
        for (int i = 0; i != allplayers.Count; ++i)
        {
            it.MoveNext();
            KeyValuePair<int, FCT_PlayerIntoCompWar> kvp = it.Current;

            vipnum = kvp.Value.vip;
            // Players without VIP get blank padding, and single-digit VIP levels get two extra
            // spaces so that names line up. The bracketed hex codes are NGUI color tags.
            if (vipnum < 1)
            {
                showvipname = "           ";
            }
            else
            {
                showvipname = "[FFF000]VIP" + kvp.Value.vip.ToString() + "[-] ";
                if (vipnum<10)
                {
                    showvipname += "  ";
                }
            }

            // The local player's own name is highlighted with a color tag.
            if (kvp.Value.roleid == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID)
            {
                localname = "[FF7F00]" + kvp.Value.rolename + "[-]";
            }
            else
            {
                localname = kvp.Value.rolename;
            }
            // Sides 1 and 3 go to the left list and 2 and 4 to the right. Any other side is
            // skipped and moves neither position.
            if (kvp.Value.side == 1 || kvp.Value.side == 3)
            {
                GameObject playerobj = null;
                Transform findPlayerLeft = this.transform.Find("LeftPanel/ItemList/" + kvp.Key.ToString());
                if (findPlayerLeft != null)
                {
                    playerobj = findPlayerLeft.gameObject;
                }
                else if (tranLeft != null)
                {
                    playerobj = Instantiate(tranLeft.gameObject) as GameObject;
                    playerobj.transform.parent = tranLeft.parent;
                    playerobj.transform.localScale = Vector3.one;
                    playerobj.transform.localPosition = new Vector3(0, posfirstLeft, 0);
                    playerobj.name = kvp.Key.ToString();
                    playerobj.SetActive(true);
                }
                if (playerobj != null)
                {
                    Helper.ChangeLabeText(playerobj.transform, "Label", showvipname + localname);
                }
                // The offset advances for reused rows too, so a newly cloned row lands at its own
                // place in the enumeration order.
                posfirstLeft -= ticketDis;
            }
            else if (kvp.Value.side == 2 || kvp.Value.side == 4)
            {
                GameObject playerobj = null;
                Transform findPlayerRight = this.transform.Find("RightPanel/ItemList/" + kvp.Key.ToString());
                if (findPlayerRight != null)
                {
                    playerobj = findPlayerRight.gameObject;
                }
                else if (tranRight != null)
                {
                    playerobj = Instantiate(tranRight.gameObject) as GameObject;
                    playerobj.transform.parent = tranRight.parent;
                    playerobj.transform.localScale = Vector3.one;
                    playerobj.transform.localPosition = new Vector3(0, posfirstRight, 0);
                    playerobj.name = kvp.Key.ToString();
                    playerobj.SetActive(true);
                }
                if (playerobj != null)
                {
                    Helper.ChangeLabeText(playerobj.transform, "Label", showvipname + localname);
                }
                posfirstRight -= ticketDis;
            }
        }
    }

    void ShowRankTopThree()
    {
        List<FCT_RoleKill> topThree = FactionBattleManager.GetInstance().GetKillTopThree();
        if (topThree == null)
        {
            // A missing list shows the placeholder text.
            Helper.ChangeLabeText(this.transform, "RankTop3/1/Label", Localization.Localize("faction_rank 1"));
            return;
        }
        int count = topThree.Count;

        // Only the first entry is drawn, and an empty list leaves the label unchanged.
        if (count >= 1)
        {
            FCT_RoleKill roleKill = topThree[0];
            // A rolename of "0" or zero kills counts as no leader yet, so the placeholder is
            // shown.
            if (roleKill.rolename == "0" || roleKill.killsnum == 0 || roleKill == null)
            {
                Helper.ChangeLabeText(this.transform, "RankTop3/1/Label", Localization.Localize("faction_rank 1"));
                return;
            }
            string strTopThree = string.Format(Localization.Localize("faction_topthree"), roleKill.rolename, roleKill.killsnum.ToString());
            Helper.ChangeLabeText(this.transform, "RankTop3/1/Label", strTopThree);
        }
    }
    #endregion

    void NotifyFactionBattleOver()
    {
        // Only OK in this dialog leaves the battle through CloseWindow; any other action keeps the
        // panel open.
        GTDialogManager.DialogBox(Localization.Localize("faction_battle_over"), GTDialogCallback);
    }

    void GTDialogCallback(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            CloseWindow();
        }
    }
}
