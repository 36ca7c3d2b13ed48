/*
 * Runs the result window shown when a boss instance ends. Start picks the fail, instance-end or
 * win background from _computeKind and starts a one-second countdown. SetParamByKind sets that
 * kind and asks the logic server for the result data. The window registers with the boss model and
 * the death model under names that match its handler methods: ComputeInfoRteurn draws the ranking
 * rows, and a successful revive closes the window. When the countdown reaches zero, or a continue
 * button is pressed, the player is sent back to the city.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;
using FallenTitan;
using System;

public class Boss_FBCompute : MonoBehaviour
{
    private Transform Panel;
    private Transform Item;

    /// <summary>
    /// Defaults to Type_Fail. Start reads it only once, so SetParamByKind must run before Start for
    /// the win or instance-end background to appear.
    /// </summary>
    private ComputeKind _computeKind = ComputeKind.Type_Fail;

    /// <summary>
    /// Seconds left on the countdown. Timer decrements before displaying, so a start value of 10
    /// shows 9 first and finishes after ten ticks.
    /// </summary>
    private int TimeCount = 0;

    private BOSS_FB_Model BossFBModel;
    private List<GM_SinglePlayerInfo> RankingList;

    private BaseModel deathModel = null;
    /// <summary>
    /// Template for the floating message, looked up under Panel on first use by
    /// AddFlySpriteAndLabel and reused after that.
    /// </summary>
    private Transform flyTemplate = null;
    /// <summary>
    /// Diamond cost of a revive, checked by PressResur. It starts at 9 and SetReliveLabel replaces
    /// it with the death data cost when that data exists.
    /// </summary>
    private int reliveCount = 9;

    private enum ComputeKind
    {
        Type_Fail = 0,
        Type_Win = 1,
        Type_FBEnd = 2,
    }

    void Start()
    {
        deathModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_DeathCh);
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        BossFBModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_BossFB) as BOSS_FB_Model;
        if (BossFBModel == null)
        {
            Helper.Log("BossFBModel load error");
        }
        else
        {
            // Registered names match the handler methods of this class, so the model's replies
            // reach ComputeInfoRteurn and ReliveReturn.
            BossFBModel.RegisterViewObject("ComputeInfoRteurn", gameObject);
            BossFBModel.RegisterViewObject("ReliveReturn", gameObject);
        }

        if (deathModel != null)
        {
            deathModel.RegisterViewObject("PlayerRelive", gameObject);
        }

        //Panel
        Panel = gameObject.transform.Find("Camera/Anchor/Panel");
        if (Panel == null)
        {
            Helper.Log("Boss_FBCompute Load Panel Error");
        }
        // Starts empty so ComputeInfoRteurn can read Count even when the server reply carries no
        // role list.
        RankingList = new List<GM_SinglePlayerInfo>();

        Item = Panel.Find("MyBG/DragPanel/Item");
        Helper.Log(Item);
        if (Item == null)
        {
            Helper.Log("Boss_FBCompute Item Null");
        }

        if (_computeKind == ComputeKind.Type_Fail)
        {
            Transform FailBG = Panel.Find("FailBG");
            if (FailBG != null)
            {
                FailBG.gameObject.SetActive(true);

                TimeCount = 10;
                CancelInvoke("Timer");
                InvokeRepeating("Timer", 0, 1.0f);
            }
        }
        else if (_computeKind == ComputeKind.Type_FBEnd)
        {
            Transform FBEndBG = Panel.Find("FBEndBG");
            if (FBEndBG != null)
            {
                FBEndBG.gameObject.SetActive(true);

                TimeCount = 10;
                CancelInvoke("Timer");
                InvokeRepeating("Timer", 0, 1.0f);
            }
        }
        else
        {
            Transform WinBG = Panel.Find("WinBG");
            if (WinBG != null)
            {
                WinBG.gameObject.SetActive(true);

                // Win screens get a longer countdown: 36 ticks, shown by SetWinTime as "00:35" on
                // the first tick.
                TimeCount = 36;
                CancelInvoke("Timer");
                InvokeRepeating("Timer", 0, 1.0f);
            }
        }

        // Shows the revive cost on the fail screen and refreshes reliveCount. If there is no cost
        // data, the default of 9 stays.
        reLiveData cost = DeathModel.GetInstance().GetReliveCostData();
        if (cost != null)
        {
            SetReliveLabel(cost.costMoney);
        }
    }

    /// <summary>
    /// Orders by score, highest first: scores 50 and 80 sort as 80, 50. Equal scores compare as 0,
    /// and List.Sort is not stable, so tied rows may appear in any order.
    /// </summary>
    static private int SortComposePlayer(GM_SinglePlayerInfo data1, GM_SinglePlayerInfo data2)
    {
        int v1 = data1.score;
        int v2 = data2.score;
        if (v1 > v2)
            return -1;
        else if (v1 < v2)
            return 1;
        return 0;
    }

    void ComputeInfoRteurn(GM_RoleInfomation MyInfo)
    {
        if (MyInfo.rolesInfo != null)
        {
            // A reply without a role list keeps the previous list instead of clearing it.
            RankingList = MyInfo.rolesInfo;
        }

        if (RankingList.Count > 0 && Item != null)
        {
            RankingList.Sort(SortComposePlayer);
            for (int i = 0; i < RankingList.Count; ++i)
            {
                GM_SinglePlayerInfo data = RankingList[i];

                // The clone name is built by string concatenation, so row i = 2 is named "Item21",
                // not "Item3". Each row sits 45 units below the one before it, starting at the
                // template's position.
                GameObject RankingObj = PublicFunc.CloneGameObject(Item.parent.gameObject, Item.gameObject, "Item" + i + 1);
                Vector3 vec = Item.localPosition;
                vec.y = vec.y - i * 45;
                RankingObj.transform.localPosition = vec;
                RankingObj.SetActive(true);

                // Rank is the 1-based position after sorting by score, not a value sent by the
                // server.
                SetRankingInfo(RankingObj, data, i + 1);
            }
        }
    }

    void PlayerRelive()
    {
        // A relive reported by the death model closes the window the same way a successful revive
        // reply does.
        Close(null);
    }

    void ReliveReturn(GM_BossFightRelive MyInfo)
    {
        // Result codes other than the three below are ignored and leave the window open.
        switch (MyInfo.result)
        {
            case (int)GM_BossFightRelive.ErrorType.GM_BossFightRelive_ReliveSuccess:
                Close(null);
                break;
            case (int)GM_BossFightRelive.ErrorType.GM_BossFightRelive_DiamondNotEnough:
                string message = string.Empty;
                message = Localization.Localize("Boss_FB_Resur");
                FlyWordCache fwc = AddFlySpriteAndLabel(message, Panel);
                fwc.PrepareFly();
                break;
            case (int)GM_BossFightRelive.ErrorType.GM_BossFightRelive_CreditNotEnough:
                string message2 = string.Empty;
                message2 = Localization.Localize("Boss_FB_Resur");
                FlyWordCache fwc2 = AddFlySpriteAndLabel(message2, Panel);
                fwc2.PrepareFly();
                break;
        }
    }

    void PressWinContinue(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        // Stops the countdown so it cannot trigger a second return to the city after the button
        // press.
        CancelInvoke("Timer");
        FTCharacterManager.GetManager().ReturnCity(false);
    }

    void PressContinue(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        CancelInvoke("Timer");
        // The fail path passes true to ReturnCity, while PressWinContinue passes false.
        FTCharacterManager.GetManager().ReturnCity(true);
    }

    void PressResur(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        // Compares against reliveCount, not the cost in the death data, so the check uses whatever
        // SetReliveLabel last stored.
        if (FTPlayerLocal.roleInfo.diamond >= reliveCount)
        {
            // The revive request goes through the death model; its answer comes back through
            // ReliveReturn.
            deathModel.notifyfunction("SendReliveWhenDie", BATTLETYPE.BATTLE_BOSSFIGHT);
        }
        else
        {
            string message = string.Empty;
            message = Localization.Localize("Boss_FB_Resur");
            FlyWordCache fwc = AddFlySpriteAndLabel(message, Panel);
            fwc.PrepareFly();
        }
    }

    void Close(GameObject obj)
    {
        // Closes the enclosing GTWindow; if there is no GTWindow among the parents, nothing
        // happens.
        GTWindow gt = NGUITools.FindInParents<GTWindow>(gameObject);
        if (gt != null)
        {
            GTWindowManager.CloseWindow(ref gt);
        }
    }

    public void SetParamByKind(int Kind)
    {
        // Start and Timer test for Fail and FBEnd and treat every other value as a win, so a Kind
        // outside 0 to 2 behaves like Type_Win.
        _computeKind = (ComputeKind)Kind;

        //GetComputeInfo
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendMessageEmpty((int)GameMessage.GM_REQUEST_BOSSFIGHT_COMPUTEINFO);
    }

    void Timer()
    {
        TimeCount--;
        if (_computeKind == ComputeKind.Type_Fail)
        {
            SetFailTime(TimeCount);
        }
        else if (_computeKind == ComputeKind.Type_FBEnd)
        {
            SetFBEndlTime(TimeCount);
        }
        else
        {
            SetWinTime(TimeCount);
        }

        // On expiry, Fail goes through PressContinue; FBEnd and Win both go through
        // PressWinContinue.
        if (TimeCount <= 0)
        {
            CancelInvoke("Timer");
            if (_computeKind == ComputeKind.Type_Fail)
            {
                PressContinue(null);
            }
            else
            {
                PressWinContinue(null);
            }
        }
    }

    void SetRankingInfo(GameObject obj, GM_SinglePlayerInfo ra, int rank)
    {
        Transform Count_t = obj.transform.Find("Count");
        if (Count_t != null)
        {
            (Count_t.GetComponent("UILabel") as UILabel).text = "" + ra.score;
        }

        Transform Exp_t = obj.transform.Find("Exp");
        if (Exp_t != null)
        {
            (Exp_t.GetComponent("UILabel") as UILabel).text = "" + ra.expgod;
        }

        Transform Gold_t = obj.transform.Find("Gold");
        if (Gold_t != null)
        {
            (Gold_t.GetComponent("UILabel") as UILabel).text = "" + ra.goldgot;
        }

        Transform Level_t = obj.transform.Find("Level");
        if (Level_t != null)
        {
            (Level_t.GetComponent("UILabel") as UILabel).text = "" + ra.level;
        }

        Transform Name_t = obj.transform.Find("Name");
        if (Name_t != null)
        {
            (Name_t.GetComponent("UILabel") as UILabel).text = ra.name;
        }

        Transform Profession_t = obj.transform.Find("Profession");
        if (Profession_t != null)
        {
            (Profession_t.GetComponent("UILabel") as UILabel).text = Localization.Localize("professional " + ra.proffession);
        }

        Transform Rankings_t = obj.transform.Find("Rankings");
        if (Rankings_t != null)
        {
            (Rankings_t.GetComponent("UILabel") as UILabel).text = "" + rank;
        }

        // The top three ranks hide the number label and show the sprite "label_GH_" plus rank + 8:
        // ranks 1, 2 and 3 give label_GH_9, label_GH_10 and label_GH_11.
        if (rank > 0 && rank < 4)
        {
            Transform RankImage_t = obj.transform.Find("RankImage");
            if (RankImage_t != null)
            {
                RankImage_t.gameObject.SetActive(true);
                Rankings_t.gameObject.SetActive(false);
                (RankImage_t.GetComponent("UISprite") as UISprite).spriteName = "label_GH_" + (rank + 8);
            }
        }

        // Only the local player's row on a win screen writes the summary rank label.
        if (ra.roleID == FTPlayerLocal.roleInfo.m_RoleID && _computeKind == ComputeKind.Type_Win)
        {
            Transform ResultRank = Panel.Find("WinBG/RandLabel");
            if (ResultRank != null)
            {
                (ResultRank.GetComponent("UILabel") as UILabel).text = "Your ranking : " + rank;
            }
        }

    }

    void SetFBEndlTime(int Count)
    {
        Transform TimeLabel = Panel.Find("FBEndBG/TimeLabel");
        if (TimeLabel != null)
        {
            (TimeLabel.GetComponent("UILabel") as UILabel).text = "" + Count;
        }
    }

    void SetFailTime(int Count)
    {
        Transform TimeLabel = Panel.Find("FailBG/TimeLabel");
        if (TimeLabel != null)
        {
            (TimeLabel.GetComponent("UILabel") as UILabel).text = "" + Count;
        }
    }

    void SetReliveLabel(int Count)
    {
        // reliveCount is reread from the death data, while the label shows the Count argument.
        // Start passes the same cost for both.
        reliveCount = DeathModel.GetInstance().GetReliveCostData().costMoney;
        Transform ResetLabel = Panel.Find("FailBG/ResetButton/ResetLabel");
        if (ResetLabel != null)
        {
            (ResetLabel.GetComponent("UILabel") as UILabel).text = "" + Count;
        }
    }

    void SetWinTime(int Count)
    {
        Transform Time = Panel.Find("WinBG/TimeLabel");
        if (Time != null)
        {
            // Splits seconds into minutes and seconds and zero-pads each below 10: Count 95 gives
            // minute 1 and second 35, shown as "01:35".
            int minute = Count / 60;
            int second = Count - minute * 60;

            string MinStr = "";
            string SecStr = "";

            if (minute > 9)
            {
                MinStr = "" + minute;
            }
            else
            {
                MinStr = "0" + minute;
            }

            if (second > 9)
            {
                SecStr = "" + second;
            }
            else
            {
                SecStr = "0" + second;
            }
            (Time.GetComponent("UILabel") as UILabel).text = "即将传送:" + MinStr + ":" + SecStr;
        }
    }

    public FlyWordCache AddFlySpriteAndLabel(string content, Transform parent)
    {
        FlyWordCache instance = FlyWordCache.GetInstance();

        if (flyTemplate == null)
        {
            flyTemplate = Panel.Find("fly_sprite_label_clone");
        }

        GameObject flyObj;
        // Without a parent the clone gets the template's name; with a parent it is cloned under
        // that transform.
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

        // Hands the clone to the shared FlyWordCache. Callers then call PrepareFly on the returned
        // instance to launch it.
        instance.AddFlyWord(flyObj);

        return instance;
    }

}
