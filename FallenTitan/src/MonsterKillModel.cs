/*
 * Drives two in-battle HUD pieces from server messages for a single battle type.
 * GM_KILL_THOUSAND_PEOPLE feeds a kill counter with a rank title and spawns floating gold gains.
 * GM_NOTIFY_GETREWARD feeds a per-wave reward panel. The constructor registers OnRecMessage with
 * MessageRecieveHandle, and destory unregisters it. The kill counter needs both a matching kill
 * message and the battle UI root from onLoadUI. Whichever of the two arrives second calls
 * CheckBShowMonsterKill, and bShowedMonsterUI keeps the prefab from being instantiated twice.
 * Prefabs are loaded from Resources and parented under anchors that are found by path inside the
 * main UI.
 */
using System;
using UnityEngine;
using FallenTitan;
using ZalveFen;

/// <summary>
/// 击杀和获得
/// </summary>
public class MonsterKillModel
{
    /// <summary>
    /// Kill messages whose battleType differs from this value are ignored.
    /// </summary>
    private BATTLETYPE NowType;
    /// <summary>
    /// Set by onLoadUI. This is one of the conditions for creating the kill counter UI.
    /// </summary>
    bool bInitedUI = false;
    /// <summary>
    /// Set by the first kill message that matches NowType. This is the other condition for creating
    /// the counter.
    /// </summary>
    bool bNeedShowMonsterKill = false;
    /// <summary>
    /// Set as soon as AddMonsterKillUI runs, so the counter prefab is instantiated at most once.
    /// </summary>
    bool bShowedMonsterUI = false;

    GameObject MianUIObj = null;                                        //存储战场UI
    UILabel Label_KillNum = null;
    UISprite ImgTitle = null;
    private uint curKillNum = 0;
    private uint MaxKillNum = 0;
    GameObject titleInfo = null;
    UILabel LabelDes = null;

    Transform panelTopCenter = null;                            //中上点公共UI 
    GameObject killGoldUI = null;           //增益金币显示
    GameObject gainItemUI = null;               //关卡掉落
    GainByWave gainItemUICS = null;

    /// <summary>
    /// Rank in the range 1 to 5, derived from the size of MaxKillNum. It selects both the title
    /// sprite and the description key.
    /// </summary>
    int curRank = 1;
    /// <summary>
    /// Prefix of the title sprite name, so rank 3 gives the sprite name "sha-3".
    /// </summary>
    string titleStr = "sha-";

    public MonsterKillModel(BATTLETYPE type)
	{
        NowType = type;
        registerServerMessage();
	}

    #region 注册,接受服务器数据处理
    protected virtual void registerServerMessage()
    {
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_KILL_THOUSAND_PEOPLE,
            new OnRecvMessageDelegate(OnRecMessage));
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_GETREWARD,
            new OnRecvMessageDelegate(OnRecMessage));
    }
    protected virtual void unregisterServerMessage()
    {
        // New delegate instances are passed here. C# delegate equality compares the target and the
        // method, so they match the instances that were registered.
        MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_KILL_THOUSAND_PEOPLE,
                   new OnRecvMessageDelegate(OnRecMessage));
        MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_NOTIFY_GETREWARD,
                          new OnRecvMessageDelegate(OnRecMessage));
    }


    protected virtual void destory()
    {
        unregisterServerMessage();
    }

    private void OnRecMessage(FTGameClient client, GTNetPacket pack)
    {
        GameMessage cmd = (GameMessage)pack.command;
        switch (cmd)
        {
            case GameMessage.GM_KILL_THOUSAND_PEOPLE:
                ProcessNotifyMonsterKill(pack);
                break;
            case GameMessage.GM_NOTIFY_GETREWARD:         //增益关卡奖励（波数）
                ProcessNotifyGainByWave(pack);
                break;
            default:
                break;
        }
    }
    #endregion
    //ui的初始化
    public virtual void onLoadUI(GameObject obj)
    {
        // obj may be null. In that case CheckBShowMonsterKill does nothing, and the counter is
        // created only when onLoadUI is called again with a root.
        bInitedUI = true;
        MianUIObj = obj;

        if (MianUIObj!=null)
        {

        }

        CheckBShowMonsterKill();
    }
    #region !!!!显示击杀怪物
    /// <summary>
    /// 显示击杀怪物
    /// </summary>
    /// <param name="packet"></param>
    public void ProcessNotifyMonsterKill(GTNetPacket packet)
    {
        PBMessage.GM_KillThousandPeople acr = FTGameClient.DeserializeProtoBuf<PBMessage.GM_KillThousandPeople>(packet);
        // A packet that fails to deserialize, or that belongs to another battle type, changes
        // nothing at all.
        if (acr!=null&&acr.battleType==(int)NowType)
        {
            curKillNum = acr.current;
            MaxKillNum = acr.max;
            bNeedShowMonsterKill = true;
            // If this message arrives before onLoadUI, the counts are stored but no label exists
            // yet. The later onLoadUI creates the UI, but the text is filled in only on the next
            // kill message.
            if (!bShowedMonsterUI)
            {
                CheckBShowMonsterKill();
            }
            ShowMonsterKillInfo();
            ShowGetGoldByKill(acr);
        }
    }

    /// <summary>
    /// 检测是否需要加载UI
    /// </summary>
    private void CheckBShowMonsterKill()
    {
        if (bNeedShowMonsterKill && bInitedUI && !bShowedMonsterUI && MianUIObj != null)
        {
            AddMonsterKillUI();
        }
    }
    /// <summary>
    /// 添加UI
    /// </summary>
    private void AddMonsterKillUI()
    {
        bShowedMonsterUI = true;
        Transform findPanel = MianUIObj.transform.Find("Camera/Panel/LeftTop_AnChor");
        GameObject obj = Resources.Load("ui/scene_fb_battle/monsterKill_UI") as GameObject;
        titleInfo = GameObject.Instantiate(obj) as GameObject;
        titleInfo.transform.parent = findPanel;
        titleInfo.transform.localScale = Vector3.one;
        // In a 3v3 battle the counter sits lower (y -167) than in other battle types (y -100).
        if (BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_3V3)
        {
            titleInfo.transform.localPosition = new Vector3(-5f, -167f, 0f);
        }
        else
        {
            titleInfo.transform.localPosition = new Vector3(-5f, -100f, 0f);
        }
        Transform findTip = titleInfo.transform.Find("Anchor/Prompt/name");
        if (findTip != null)
        {
            LabelDes = findTip.GetComponent<UILabel>();
        }
        Transform findNum = titleInfo.transform.Find("Anchor/killNum/Label_Time");
        if (findNum != null)
        {
            Label_KillNum = findNum.GetComponent<UILabel>();
        }
        Transform imgTit = titleInfo.transform.Find("Anchor/killNum/ImgTitle");
        if (imgTit != null)
        {
            ImgTitle = imgTit.GetComponent<UISprite>();
        }
    }

    private void ShowMonsterKillInfo()
    {
        if (Label_KillNum != null)
        {
            // The rank is the digit count of MaxKillNum minus 2, clamped to the range 1 to 5. For
            // example, a max of 1000 has 4 digits and gives 2. A max of 50 gives 0, which is
            // raised to 1. A max of 10000000 gives 6, which is lowered to 5.
            curRank = MaxKillNum.ToString().Length;
            curRank = curRank - 2;
            if (curRank > 5)
            {
                curRank = 5;
            }
            if (curRank < 1)
            {
                curRank = 1;
            }

            string desStr = Localization.Localize("MonsterKill Tip Rank");
            // The localized format string receives the current kill count and the max kill count,
            // in that order.
            desStr = String.Format(desStr, curKillNum, MaxKillNum);

            Label_KillNum.text = desStr;

            if (ImgTitle != null)
            {
                ImgTitle.spriteName = titleStr + curRank;
            }

            // The key depends on the rank; for example, rank 2 looks up "MonsterKill Tip RankDes
            // 2".
            string desRank = Localization.Localize("MonsterKill Tip RankDes " + curRank);
            LabelDes.text = desRank;
        }
    }   
    #endregion

    #region   ！！！击杀获得显示
    /// <summary>
    ///  击杀获得显示
    /// </summary>
    /// <param name="acr"></param>
    private void ShowGetGoldByKill(PBMessage.GM_KillThousandPeople acr)
    {
        // The top-center anchor is looked up on first use and cached after that.
        if (panelTopCenter==null&&MianUIObj!=null)
        {
            panelTopCenter = MianUIObj.transform.Find("Camera/Panel/TopAnchor");
        }
        // A popup appears only when the message grants more than 0 gold and the anchor was found.
        if (acr!=null&&acr.goldNum>0&&panelTopCenter!=null)
        {
            if (killGoldUI==null)
            {
                // Caches the loaded prefab, not an instance. Each kill that grants gold
                // instantiates a fresh copy of it.
                killGoldUI = Resources.Load("ui/scene_fb_battle/KillGainMoney_UI") as GameObject;
            }
            if (killGoldUI!=null)
            {
                GameObject killGoldUI_item = GameObject.Instantiate(killGoldUI) as GameObject;
                Transform findNumber = killGoldUI_item.transform.Find("Anchor/killNum/Label_Time");
                if (findNumber != null)
                {
                    UILabel label = findNumber.GetComponent<UILabel>();
                    if (label!=null)
                    {
                        label.text = "+" + acr.goldNum;
                    }
                }
                killGoldUI_item.transform.parent = panelTopCenter;
                killGoldUI_item.transform.localScale = Vector3.one;
                killGoldUI_item.transform.localPosition = new Vector3(-50f, -247f, 0f);

                // KillGainGold removes this popup when its TweenPosition finishes, so the popups
                // do not build up.
                killGoldUI_item.AddComponent<KillGainGold>();
            }
        }
    }
    #endregion
    #region  !!!! 增益关卡奖励

    /// <summary>
    /// 增益关卡奖励
    /// </summary>
    /// <param name="packet"></param>
    public void ProcessNotifyGainByWave(GTNetPacket packet)
    {
        // acr is passed on even if deserialization returned null. ShowGainDataToUI hands it to the
        // GainByWave component unchecked.
        PBMessage.GM_NotifyInstancReward acr = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NotifyInstancReward>(packet);
        CheckShowGainItemUI();
        ShowGainDataToUI(acr);
    }

    /// <summary>
    /// 检出是否加载UI
    /// </summary>
    private void CheckShowGainItemUI()
    {
        // A single panel instance is created and then reused for every later reward message.
        if (gainItemUI == null)
        {
            GameObject obj = Resources.Load("ui/scene_fb_battle/BattleGainByWave_UI") as GameObject;
            gainItemUI = GameObject.Instantiate(obj) as GameObject;
        }
        // The panel is attached only while it has no parent. If the main UI was not loaded yet,
        // the attachment is tried again on the next reward message.
        if (gainItemUI != null && MianUIObj != null && gainItemUI.transform.parent == null)
        {                     
            gainItemUI.SetActive(true);
            Transform findPanel = MianUIObj.transform.Find("Camera/Panel/RightTop_Anchor");
            if (findPanel != null)
            {
                gainItemUI.transform.parent = findPanel;
                gainItemUI.transform.localScale = Vector3.one;
                gainItemUI.transform.localPosition = new Vector3(-3f, -134, 0f);

                // gainItemUICS is set only once the panel is attached, so reward data is not shown
                // until then.
                gainItemUICS = gainItemUI.AddComponent<GainByWave>();
            }
        }
    }

    /// <summary>
    /// 显示数据到UI上
    /// </summary>
    /// <param name="acr"></param>
    private void ShowGainDataToUI(PBMessage.GM_NotifyInstancReward acr)
    {
        if (gainItemUICS != null)
        {
            gainItemUICS.SetInfoData(acr);
        }
    }
    #endregion
}
