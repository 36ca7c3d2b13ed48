/*
 * Runs the boss instance entry window: a paged leaderboard for the chosen difficulty, progress
 * counts for each difficulty, remaining keys, a countdown and the start request. Start registers
 * three reply handlers with the boss model, then asks the logic server for the first leaderboard
 * page and for the difficulty info. Leaderboard replies are added to GMRankingsList and drawn from
 * CurrentPage on. Dragging the list to its end asks for more rows until MaxCount rows are shown.
 * Choosing another difficulty clears the rows and paging state and reloads. The window closes when
 * the countdown reaches zero. The file also declares Ranking, a plain data holder.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;
using PBMessage;
using FallenTitan;

/// <summary>
/// Holds rank, name, profession and count as read-write properties, with no checks on the values.
/// </summary>
public class Ranking
{
    private int _Rank;
    private string _Name;
    private int _Profession;
    private uint _Count;

    public int Rank
    {
        get { return _Rank; }
        set { _Rank = value; }
    }
    public string Name
    {
        get { return _Name; }
        set { _Name = value; }
    }
    public int Profession
    {
        get { return _Profession; }
        set { _Profession = value; }
    }
    public uint Count
    {
        get { return _Count; }
        set { _Count = value; }
    }
}

public class Boss_FBStrat : MonoBehaviour
{
    private Transform Panel;
    private Transform Item;

    /// <summary>
    /// Selected difficulty, numbered 1 to 4 to match the DiffButton names. Requests send it as
    /// DiffIndex - 1.
    /// </summary>
    private int DiffIndex;
    private UIDraggablePanel draggable;

    private BOSS_FB_Model BossFBModel;

    /// <summary>
    /// StartPage is the first row index of the next request. CurrentPage counts the rows drawn so
    /// far, not pages.
    /// </summary>
    private int StartPage = 0;
    private int EndPageCount;
    private int CurrentPage = 0;

    private List<GM_RankInfoSingle> GMRankingsList;
    private List<GM_HardLevelInfo> GMHardLevelList;

    /// <summary>
    /// Key cost displayed next to the start button. It is fixed at 1 in Start.
    /// </summary>
    private int StartKeyCount;

    /// <summary>
    /// Set while a leaderboard request is in flight, so DragFinished does not send another until
    /// ShowRanking clears it.
    /// </summary>
    private bool IsStartLoad = false;

    /// <summary>
    /// Total number of leaderboard rows the server reports for the current difficulty; paging stops
    /// once CurrentPage reaches it.
    /// </summary>
    private int MaxCount = 0;

    private Transform flyTemplate = null;
    /// <summary>
    /// Seconds left on the countdown. Zero means the countdown has not started yet.
    /// </summary>
    private int NextStartTime = 0;
    private UISprite imgBtnStart;
    private int remainKeyNum;

    /// <summary>
    /// Blocks repeated start presses for half a second; SendGoToBossFbTimeOK clears it.
    /// </summary>
    private bool bSendingGoToBossFB = false;
    void Start()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        Transform imgBtnTrans = transform.Find("Camera/Anchor/Panel/RFunction/StartButton/Background");
        if (imgBtnTrans != null)
        {
            imgBtnStart = imgBtnTrans.GetComponent<UISprite>();
        }

        //Panel
        Panel = transform.Find("Camera/Anchor/Panel");
        if (Panel == null)
        {
            Helper.Log("Boss_FBStart Load Panel Error");
        }

        BossFBModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_BossFB) as BOSS_FB_Model;
        if (BossFBModel == null)
        {
            Helper.Log("BossFBModel load error");
        }
        else
        {
            BossFBModel.RegisterViewObject("BossFBInfoReturn", gameObject);
            BossFBModel.RegisterViewObject("BossFBHardReturn", gameObject);
            BossFBModel.RegisterViewObject("BossFBStartReturn", gameObject);
        }

        Helper.Log("" + FTPlayerLocal.roleInfo.diamond);

        DiffIndex = 1;
        StartPage = 0;
        CurrentPage = 0;
        // Each leaderboard request asks for 9 rows.
        EndPageCount = 9;

        GMRankingsList = new List<GM_RankInfoSingle>();
        GMHardLevelList = new List<GM_HardLevelInfo>();

        StartKeyCount = 1;
        IsStartLoad = false;

        MaxCount = 00;
        NextStartTime = 0;

        SetStartKeyCount(StartKeyCount);

        //LFunction
        Item = Panel.Find("LFunction/Drag Panel/Item");
        if (Item != null)
        {
            draggable = Item.parent.GetComponent<UIDraggablePanel>();
            if (draggable != null)
            {
                // Reaching the end of the drag panel fires DragFinished, which loads the next
                // rows.
                draggable.onDragFinished = DragFinished;
            }
        }

        //BossFBInfo
        LoadBossFBInfo();

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // Its reply arrives in BossFBHardReturn and fills the progress for each difficulty.
        client.SendMessageEmpty((int)GameMessage.GM_REQUEST_HARDLEVELINFO);
    }

    void LoadBossFBInfo()
    {
        // Opens the "send" wait; the info reply, the hard-level reply or WaitTimeOut closes it.
        Wait.startWait("send", string.Empty, WaitTimeOut, 5);
        GM_GetBossFightInfoRequest msg = new GM_GetBossFightInfoRequest();
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // The server numbers difficulties from 0, so DiffIndex 1 is sent as 0.
        msg.ranklevel = DiffIndex - 1;
        msg.rankliststart = StartPage;
        msg.ranklistcount = EndPageCount;
        client.SendProtoBuf((int)GameMessage.GM_REQUEST_BOSSFIGHT_DATA, msg);
    }

    void WaitTimeOut(string reason)
    {
        Wait.stopWait("send");
    }

    void BossFBInfoReturn(GM_BossFightInfoReturn MyInfo)
    {
        //Show myselfinfo
        if (MyInfo.result == 0)
        {
            // A non-zero result means the player has no rank, so placeholders are shown instead.
            SetMyInfo("My rank" + MyInfo.myselfrank + "rank，" + MyInfo.myselfscore + "score");
        }
        else
        {
            SetMyInfo("My rank? rank，? score");
        }
        MaxCount = MyInfo.rankcount;
        remainKeyNum = MyInfo.count;
        SetRemainKeyCount(MyInfo.count);
        // Rows are appended, not replaced, because ShowRanking draws only the rows from
        // CurrentPage onward.
        GMRankingsList.AddRange(MyInfo.rankinfo);

        //Show
        ShowRanking();

        //change btn start color
        if (imgBtnStart != null)
        {
            // The start button turns black when no keys remain and white otherwise. PressStart
            // checks the same count.
            imgBtnStart.color = remainKeyNum > 0 ? Color.white : Color.black;
        }

        // Only the first reply starts the countdown; later page loads keep the running timer.
        if (NextStartTime <= 0)
        {
            NextStartTime = MyInfo.lasttime;
            CancelInvoke("Timer");
            InvokeRepeating("Timer", 0, 1.0f);
        }

        Wait.stopWait("send");
    }

    void BossFBHardReturn(GM_HardLevelInfoReturn MyInfo)
    {
        // Replaces the difficulty list completely on every reply.
        GMHardLevelList.RemoveRange(0, GMHardLevelList.Count);
        GMHardLevelList.AddRange(MyInfo.inforet);

        for (int x = 0; x < GMHardLevelList.Count; x++)
        {
            GM_HardLevelInfo data = GMHardLevelList[x];

            // Entry x drives button x + 1. SetDiffAllInfo ignores anything past the fourth entry.
            SetDiffAllInfo(x + 1, data.used, data.total);
        }
        Wait.stopWait("send");
    }

    void BossFBStartReturn(GM_BossFightReturn MyInfo)
    {
        string message = string.Empty;
        // The success code and any unlisted code show no message.
        switch (MyInfo.result)
        {
            case (int)GM_BossFightReturn.ErrorType.GM_BossFightReturn_RoleBottleNotEnough:
                message = Localization.Localize("Boss_FB_NotKey");
                FlyWordCache fwc1 = AddFlySpriteAndLabel(message, Panel);
                fwc1.PrepareFly();
                break;
            case (int)GM_BossFightReturn.ErrorType.GM_BossFightReturn_BossNotInLevel:
                message = Localization.Localize("Boss_FB_NotAllKey");

                FlyWordCache fwc2 = AddFlySpriteAndLabel(message, Panel);
                fwc2.PrepareFly();

                FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
                // Asks for the difficulty info again so the progress counts shown on the buttons
                // are refreshed.
                client.SendMessageEmpty((int)GameMessage.GM_REQUEST_HARDLEVELINFO);
                break;
            case (int)GM_BossFightReturn.ErrorType.GM_BossFightReturn_BossNotInTime:
                message = Localization.Localize("Boss_FB_No_Start");

                FlyWordCache fwc3 = AddFlySpriteAndLabel(message, Panel);
                fwc3.PrepareFly();
                break;

            case (int)GM_BossFightReturn.ErrorType.GM_BossFightReturn_LevelError:
                message = Localization.Localize("Boss_FB_LevelErro");

                FlyWordCache fwc4 = AddFlySpriteAndLabel(message, Panel);
                fwc4.PrepareFly();
                break;
        }
    }

    void PressDiff(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        if (obj == null)
        {
            return;
        }
        // Button names carry the difficulty after ten characters: "DiffButton3" gives
        // Substring(10) "3", so index 3. Shorter names are ignored; a non-numeric suffix makes
        // int.Parse throw.
        if (obj.name.Length < 11)
        {
            return;
        }
        int index = int.Parse(obj.name.Substring(10));
        // Pressing the difficulty already selected does not reload the leaderboard.
        if (index == DiffIndex)
        {
            return;
        }
        ChangeDiffInfo(index);
    }

    void PressStart(GameObject obj)
    {
        if (!bSendingGoToBossFB)
        {
            bSendingGoToBossFB = true;
            // Clears the press lock after 0.5 seconds, whether or not a request was sent.
            Invoke("SendGoToBossFbTimeOK", 0.5f);
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

            // Relies on remainKeyNum from the last info reply. The answer arrives in
            // BossFBStartReturn.
            if (remainKeyNum > 0)
            {
                GM_BossFightRequest msg = new GM_BossFightRequest();
                FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
                msg.level = DiffIndex - 1;
                client.SendProtoBuf((int)GameMessage.GM_REQUEST_TAKEBOSSFIGHT, msg);
            }
            else
            {
                string message = Localization.Localize("Boss UI KeyNum NotEnough");
                PromptMessage.GetInterface().notifyOneEvent(message);
            }
        }
    }

    void SendGoToBossFbTimeOK()
    {
        bSendingGoToBossFB = false;
    }

    void ColseWindows(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));

        GTWindow gt = NGUITools.FindInParents<GTWindow>(gameObject);
        if (gt != null)
        {
            GTWindowManager.CloseWindow(ref gt);
        }
    }

    void Timer()
    {
        // Shows the value before decrementing it, so the label reaches 00:00:01 on the last tick
        // before the window closes.
        System.TimeSpan b = MathOperation.SecondToTime(NextStartTime);
        string TimeStr = string.Join(":", new string[]
        {
            MathOperation.CalculateTime(b.Hours),
            MathOperation.CalculateTime(b.Minutes),
            MathOperation.CalculateTime(b.Seconds)
        });
        SetTimeInfo(TimeStr);
        NextStartTime--;

        // At zero the countdown stops and the window closes itself.
        if (NextStartTime <= 0)
        {
            CancelInvoke("Timer");
            ColseWindows(null);
        }
    }

    /// <summary>
    /// The button highlights and DiffIndex change, and the leaderboard reloads from its first row.
    /// The labels are not reloaded here.
    /// </summary>
    void ChangeDiffInfo(int index)
    {
        if (Panel == null)
        {
            return;
        }

        //change old
        if (index != DiffIndex)
        {
            ChangeSelect(DiffIndex, false);
        }
        //change send
        ChangeSelect(index, true);

        DiffIndex = index;

        if (Item != null)
        {
            // Removes every cloned row; children named "Item" are kept only when they are the
            // template itself.
            for (int i = Item.parent.childCount - 1; i >= 0; i--)
            {
                Transform child = Item.parent.GetChild(i);
                if (child != Item && child.name.StartsWith("Item"))
                {
                    Destroy(child.gameObject);
                }
            }
        }
        GMRankingsList.Clear();
        StartPage = 0;
        CurrentPage = 0;
        MaxCount = 0;
        // Blocks drag loading until ShowRanking runs for the reload's reply.
        IsStartLoad = true;
        LoadBossFBInfo();
    }

    /// <summary>
    /// Maps DiffIndex 1 to 4 to a level range and a difficulty name. Any other index keeps the
    /// defaults set above.
    /// </summary>
    void ChangePanelAllInfo()
    {
        //level
        string DiffLevelStr = "(Lv.12~Lv.50)";
        string DiffStr = "难度:普通";
        switch (DiffIndex)
        {

            case 1:
                {
                    DiffLevelStr = "(Lv.30~Lv.50)";
                    DiffStr = "难度:普通";
                    break;
                }
            case 2:
                {
                    DiffLevelStr = "(Lv.51~Lv.70)";
                    DiffStr = "难度:冒险";
                    break;
                }
            case 3:
                {
                    DiffLevelStr = "(Lv.71~Lv.80)";
                    DiffStr = "难度:王者";
                    break;
                }
            case 4:
                {
                    DiffLevelStr = "(Lv.81~Lv.90)";
                    DiffStr = "难度:炼狱";
                    break;
                }
        }
        SetDiffLabel(DiffStr);
        SetDiffLevelLabel(DiffLevelStr);
    }

    void DragFinished()
    {
        if (!IsStartLoad)
        {
            // Example: with MaxCount 20, the first reply draws 9 rows. Each drag then requests
            // from row 9 and row 18, and stops once CurrentPage reaches 20.
            if (CurrentPage < MaxCount)
            {
                IsStartLoad = true;
                StartPage = CurrentPage;
                LoadBossFBInfo();
            }
        }
    }

    void ShowRanking()
    {
        int count = 0;
        // Starts at CurrentPage so rows drawn by earlier replies are not cloned again.
        for (int i = CurrentPage; i < GMRankingsList.Count; i++)
        {
            GM_RankInfoSingle data = GMRankingsList[i];

            GameObject RankingObj = PublicFunc.CloneGameObject(Item.parent.gameObject, Item.gameObject, "Item" + i + 1);
            Vector3 vec = Item.localPosition;
            // Rows are spaced 55 units apart by their overall index i, so later pages continue
            // below the earlier ones.
            vec.y = vec.y - i * 55;
            RankingObj.transform.localPosition = vec;
            RankingObj.SetActive(true);

            SetRankingInfo(RankingObj, data);
            count++;
        }
        // Advances by the number of rows drawn; the next request starts from this value.
        CurrentPage = CurrentPage + count;

        IsStartLoad = false;
    }

    void SetRankingInfo(GameObject obj, GM_RankInfoSingle ra)
    {
        // NGUI color tags: the local player's row is tinted, and every other row is white.
        string TextColor = "[FFFFFF]";
        if (ra.roleID == FTPlayerLocal.roleInfo.m_RoleID)
        {
            TextColor = "[FFCE02]";
        }
        //Rank
        if (ra.place <= 3)
        {
            // Places 1 to 3 use the sprite "label_GH_" plus 8 + place; place 2 gives label_GH_10.
            Transform Rank_t = obj.transform.Find("Rank");
            if (Rank_t != null)
            {
                (Rank_t.GetComponent("UISprite") as UISprite).spriteName = "label_GH_" + (8 + ra.place);
                Rank_t.gameObject.SetActive(true);
            }
        }
        else
        {
            Transform RankLabel_t = obj.transform.Find("RankLabel");
            if (RankLabel_t != null)
            {
                (RankLabel_t.GetComponent("UILabel") as UILabel).text = TextColor + ra.place;
                RankLabel_t.gameObject.SetActive(true);
            }
        }

        Transform Name_t = obj.transform.Find("NameLabel");
        if (Name_t != null)
        {
            (Name_t.GetComponent("UILabel") as UILabel).text = TextColor + ra.name;
        }

        Transform Profession_t = obj.transform.Find("ProfessionLabel");
        if (Profession_t != null)
        {
            (Profession_t.GetComponent("UILabel") as UILabel).text = TextColor + Localization.Localize("professional " + ra.proffession);
        }

        Transform Count_t = obj.transform.Find("CountLabel");
        if (Count_t != null)
        {
            (Count_t.GetComponent("UILabel") as UILabel).text = TextColor + ra.score;
        }
    }

    void SetDiffAllInfo(int index, int Current, int Max)
    {
        // Only difficulty buttons 1 to 4 exist, so any other index is ignored.
        if (index < 1 || index > 4)
        {
            return;
        }

        Transform DiffButton = Panel.Find("RFunction/DiffButton" + index);
        if (DiffButton != null)
        {
            Transform NumLabel = DiffButton.Find("NumLabel");
            if (NumLabel != null)
            {
                (NumLabel.GetComponent("UILabel") as UILabel).text = "(" + Current + "/" + Max + ")";
            }

            // The progress bar is scaled to used/total of 244 units: 3 of 10 gives 73.2. With a
            // total of 0, float division gives NaN or infinity rather than throwing.
            float rate = (float)Current / (float)Max;
            float width = rate * 244;

            Transform Progress = DiffButton.Find("Progress");
            if (Progress != null)
            {
                Vector3 vec = Progress.transform.localScale;
                vec.x = width;
                Progress.transform.localScale = vec;
            }
        }
    }

    void SetDiffLabel(string Info)
    {
        Transform Label = Panel.Find("LLabel/DiffLabel");
        if (Label != null)
        {
            (Label.GetComponent("UILabel") as UILabel).text = Info;
        }
    }

    void SetDiffLevelLabel(string Info)
    {
        Transform Label = Panel.Find("LLabel/DiffLevelLabel");
        if (Label != null)
        {
            (Label.GetComponent("UILabel") as UILabel).text = Info;
        }
    }

    void SetMyInfo(string Info)
    {
        Transform Label = Panel.Find("LLabel/MyInfoLabel");
        if (Label != null)
        {
            (Label.GetComponent("UILabel") as UILabel).text = Info;
        }
    }

    void SetTimeInfo(string Info)
    {
        Transform Label = Panel.Find("RLabel/TimeInfo");
        if (Label != null)
        {
            (Label.GetComponent("UILabel") as UILabel).text = Info;
        }
    }

    void SetStartKeyCount(int count)
    {
        Transform Label = Panel.Find("RLabel/StartKeyCount");
        if (Label != null)
        {
            (Label.GetComponent("UILabel") as UILabel).text = "×" + count;
        }
    }

    void SetRemainKeyCount(int count)
    {
        Transform Label = Panel.Find("RLabel/RemainKeyCount");
        if (Label != null)
        {
            (Label.GetComponent("UILabel") as UILabel).text = "×" + count;
        }
    }

    /// <summary>
    /// Shows either the selected or the unselected child of one difficulty button, never both.
    /// </summary>
    void ChangeSelect(int index, bool IsShowSelect)
    {
        Transform DiffButton = Panel.Find("RFunction/DiffButton" + index);
        if (DiffButton != null)
        {
            Transform NotSelect = DiffButton.Find("NotSelect");
            if (NotSelect != null)
            {
                NotSelect.gameObject.SetActive(!IsShowSelect);
            }
            Transform Select = DiffButton.Find("Select");
            if (Select != null)
            {
                Select.gameObject.SetActive(IsShowSelect);
            }
        }
    }

    /// <summary>
    /// Looks up the floating-message template once, clones it with the given text, and registers it
    /// with FlyWordCache. Callers call PrepareFly on the returned instance.
    /// </summary>
    public FlyWordCache AddFlySpriteAndLabel(string content, Transform parent)
    {
        FlyWordCache instance = FlyWordCache.GetInstance();

        if (flyTemplate == null)
        {
            flyTemplate = Panel.Find("fly_sprite_label_clone");
        }

        GameObject flyObj;
        if (parent == null)
        {
            flyObj = MathOperation.Clone(flyTemplate, flyTemplate.name);
        }
        else
        {
            flyObj = MathOperation.Clone(flyTemplate, parent);
        }

        UILabel label = flyObj.transform.Find("Label").GetComponent<UILabel>();
        label.text = content;

        instance.AddFlyWord(flyObj);

        return instance;
    }
}
