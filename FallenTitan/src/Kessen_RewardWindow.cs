/*
 * Shows the top-fight reward tiers and fills them with the reward table that Kessen_Model sends.
 * Start registers the window for 'UpdataDuelRewardInfo', asks the model for the table, and then
 * binds the labels, six level buttons and five reward cells by hierarchy path. When the data
 * arrives, ShowData derives the player's tier and position from m_topFightLevel, marks that tier
 * and calls ShowRewardUIByIndex; the six ClickBtn handlers call that method too, after setting
 * ShowRank. Tiers 1 to 5 reuse the five fixed cells of the common panel, while tier 0 shows the
 * master panel, whose legend rows are built once from a template.
 */
using System;
using System.Collections.Generic;
using ZalveFen;
using UnityEngine;
using FallenTitan;
using PBMessage;

public class Kessen_RewardWindow : MonoBehaviour
{
    #region ADD public
    /// <summary>
    /// Kessen_Model, looked up in Start; it holds this window's view registration and is asked for
    /// the reward data.
    /// </summary>
    BaseModel model;
    #endregion

    #region 20120321 Lable  RewardTable templet load Texture
    UILabel LabelDes;
    rewardUI templete;
    UITable rewardTable;
    UITexture iconItem;
    UILabel LabelItemName;
    UILabel LabelItemNum;
	
	UILabel labelName;

	UILabel labelMark;
	UILabel labelDes;
	
    /// <summary>
    /// Filled from Level6 down to Level1, so index i holds the image of Level(6 - i). With ShowRank
    /// 2 the highlighted entry is index 2, backG/Level4, the same node that ShowData checks.
    /// </summary>
    private List<UISprite> btnImgList = new List<UISprite>(); // 按钮  组
    /// <summary>
    /// Index j holds Reward(j + 1) under RewardCommon/RewardTable, and ShowRewardItemCommon fills
    /// the cells by that index.
    /// </summary>
    private List<rewardUI> rewardUIList = new List<rewardUI>(); // 奖励 UI 组
    private Transform RewardCommonUI;
    private Transform RewardMasterUI;

    #endregion

    #region 20120321 显示类 变量
    /// <summary>
    /// Tier currently shown: 0 selects the master panel and 1 to 5 the common panel. The UI node
    /// numbers are 6 - ShowRank.
    /// </summary>
    int ShowRank;
    /// <summary>
    /// The player's own tier and the player's position inside it (level 1 to 5, cell index level -
    /// 1), both set in ShowData from m_topFightLevel.
    /// </summary>
    int CurRank;
    int level;

    uint curTopfight;

    /// <summary>
    /// Set at the top of Start; ShowData draws nothing until both this and curData are set.
    /// </summary>
    private bool bInit;
    PBMessage.GM_TopfightRewardAll curData;


    /// <summary>
    /// Set the first time the master panel is built, so its template rows are instantiated only
    /// once per window.
    /// </summary>
    bool bShowedMasterReward;
    /// <summary>
    /// Type object of the special reward, kept by SetTexture for OpenItemShow.
    /// </summary>
    Type_Object curTypeObj;
    #endregion
    

    void Start()
    {
		bInit = true;
		
		
        #region 查找
        this.model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Kessen);

        if (null != this.model)
        {
            // Registers before sending the request, so the view is already known to the model when
            // the reward reply is pushed.
            this.model.RegisterViewObject("UpdataDuelRewardInfo", gameObject);
            this.model.notifyfunction("requsestDuelRewardInfo", null);
        }


        #region EditorHelp
        Transform itemTransform = transform.Find("LabelDes");
        if (null != itemTransform)
        {
            LabelDes = itemTransform.GetComponent<UILabel>();
        }

        itemTransform = transform.Find("RewardCommon");
        if (null != itemTransform)
        {
            RewardCommonUI = itemTransform;
        }
        itemTransform = transform.Find("RewardMaster");
        if (null != itemTransform)
        {
            RewardMasterUI = itemTransform;
        }


        itemTransform = transform.Find("RewardMaster/RewardTable");
        if (null != itemTransform)
        {
            rewardTable = itemTransform.GetComponent<UITable>();
        }

        itemTransform = transform.Find("RewardMaster/RewardTable/templete");
        if (null != itemTransform)
        {
            templete = itemTransform.GetComponent<rewardUI>();
        }

        itemTransform = transform.Find("RewardMaster/RewardItem/IconItem");
        if (null != itemTransform)
        {
            iconItem = itemTransform.GetComponent<UITexture>();
        }

        itemTransform = transform.Find("RewardMaster/RewardItem/LabelName");
        if (null != itemTransform)
        {
            LabelItemName = itemTransform.GetComponent<UILabel>();
        }

        itemTransform = transform.Find("RewardMaster/RewardItem/LabelCount");
        if (null != itemTransform)
        {
            LabelItemNum = itemTransform.GetComponent<UILabel>();
        }



        #region 20120321 按钮binding
        // These lookups go through RewardCommonUI, so they depend on the RewardCommon node found
        // above.
        itemTransform = RewardCommonUI.Find("labelName");
        if (null != itemTransform)
        {
            labelName = itemTransform.GetComponent<UILabel>();
        }

        itemTransform = RewardCommonUI.Find("labelMark");
        if (null != itemTransform)
        {
            labelMark = itemTransform.GetComponent<UILabel>();
        }

        itemTransform = RewardCommonUI.Find("labelDes");
        if (null != itemTransform)
        {
            labelDes = itemTransform.GetComponent<UILabel>();
        }

        int index = 0;
        index = 6;
        for (;index >=1;index--)
        {
            itemTransform = transform.Find("backG/Level"+index+"/img");
            if(null != itemTransform)
            {
                UISprite btnImage = itemTransform.GetComponent<UISprite>();
                btnImgList.Add(btnImage);
            }
        }

        index = 1;
        for (; index <= 5; index++)
        {
            itemTransform = transform.Find("RewardCommon/RewardTable/Reward"+index);
            if(null != itemTransform)
            {
                rewardUIList.Add(itemTransform.GetComponent<rewardUI>());
            }
        }

        #endregion

        #endregion
		
		#endregion

        #region 第一次进入时显示
        // ShowData runs here as well as on data arrival; it draws only if curData is already set.
        this.ShowData();
        #endregion





    }

    #region 接受到相应的 通知包开始处理


    /// <summary>
    /// 接受奖励数据
    /// </summary>
    /// <param name="pdata"></param>
    void UpdataDuelRewardInfo(GM_TopfightRewardAll pdata)
    {
        SetDataInit(pdata);
    }

    /// <summary>
    /// 保存数据并刷新界面
    /// </summary>
    /// <param name="pdata"></param>
    private void SetDataInit(GM_TopfightRewardAll pdata)
    {
        this.curData = pdata;

        ShowData();
    }
    #endregion
    #region 显示初次载入的 界面数据 


    /// <summary>
    /// 显示初始界面
    /// </summary>
    private void ShowData()
    {
        if (null != this.curData && bInit)
        {
            if (null != LabelDes)
            {
                LabelDes.text = curData.instruction; 
            }


            // 计算当前战力排名数
            curTopfight = FTPlayerLocal.roleInfo.m_topFightLevel;
            // Ceiling division by 5 gives the tier, and the remainder gives the position counted
            // from the top cell. m_topFightLevel 7 gives CurRank (7+4)/5 = 2 and level 5 - (6 % 5)
            // = 4; 5 gives CurRank 1, level 1; 1 gives CurRank 1, level 5. With 0, CurRank is 0
            // and the unsigned subtraction wraps to uint.MaxValue, whose remainder by 5 is 0, so
            // level is 5.
            this.CurRank = (int)(((curTopfight +4)/ 5));
            this.level = 5 - (int)((curTopfight - 1) % 5);

            ShowRank = this.CurRank;
            // Checks the tier's checkbox and colors its name green; for CurRank 2 these are
            // backG/Level4 and names/Label4.
            Transform itemReward = transform.Find("backG/Level" + (6 - ShowRank));
            if (null != itemReward)
            {
                UICheckbox rewardBox = itemReward.GetComponent<UICheckbox>();
                if (null != rewardBox)
                {
                    rewardBox.isChecked = true;
                }
            }
            itemReward = transform.Find("names/Label" + (6 - ShowRank));
            if (null != itemReward)
            {
                UILabel rewardLabel = itemReward.GetComponent<UILabel>();
                if (null != rewardLabel)
                {
                    rewardLabel.color = Color.green;
                }
            }

            this.ShowRewardUIByIndex();
        }
    }
    #endregion

    #region 20120321  Reward_BTN 按钮组 事件

    /// <summary>
    /// Button N sets ShowRank to 6 - N, so each button selects the tier drawn on its own Level N
    /// node; button 6 selects tier 0, the master panel.
    /// </summary>
    void ClickBtn_SortChange1(GameObject obj)
    {
        this.ShowRank = 5;
        ShowRewardUIByIndex();
    }

    void ClickBtn_SortChange2(GameObject obj)
    {
        this.ShowRank = 4;
        ShowRewardUIByIndex();
    }

    void ClickBtn_SortChange3(GameObject obj)
    {
        this.ShowRank = 3;
        ShowRewardUIByIndex();
    }

    void ClickBtn_SortChange4(GameObject obj)
    {
        this.ShowRank = 2;
        ShowRewardUIByIndex();
    }

    void ClickBtn_SortChange5(GameObject obj)
    {
        this.ShowRank = 1;
        ShowRewardUIByIndex();
    }

    void ClickBtn_SortChange6(GameObject obj)
    {
        this.ShowRank = 0;
        ShowRewardUIByIndex();
    }
    #endregion


    private void UpdataImgBtnAlpha()
    {
        // All six images are needed, because index i is matched against ShowRank directly; with
        // fewer, the alphas are left unchanged.
        if (this.btnImgList.Count < 6)
        {
            return;
        }

        for (int i = 0; i <= 5; ++i)
        {
            UISprite thisImg = this.btnImgList[i];

            if ((null != thisImg))
            {

                // The selected tier's image is drawn at full alpha and the other five at 0.7.
                if (i == this.ShowRank)
                {
                    thisImg.alpha = 1;
                    //Current Item GO to show fully light
                }
                else
                {
                    //Other Item go to show low light
                    thisImg.alpha = 0.7f;
                }
            }
        }
    }
    #region show UI 
    private void ShowRewardUIByIndex( )
    {
        UpdataImgBtnAlpha();

        // Any positive tier uses the common panel; only ShowRank 0 switches to the master panel.
        if (0 < this.ShowRank)
        {
            ShowOrHideRewardUI(RewardCommonUI, true); //common UI show
            ShowOrHideRewardUI(RewardMasterUI, false); // master UI hide
            ShowRewardItemCommon();
        }
        else
        {
            ShowOrHideRewardUI(RewardCommonUI, false); // common UI hide
            ShowOrHideRewardUI(RewardMasterUI, true); // master UI show

            ShowRewardItemMaster();
        }
    }

    private void ShowOrHideRewardUI(Transform ui, bool bShow)
    {
        if (null != ui)
        {
            ui.gameObject.SetActive(bShow);
        }
    }

    #region show Reward Item Common
    private void ShowRewardItemCommon()
    {
        #region 这部分负责控制 普通等级 界面显示
        if (null != this.labelName)
        {
            // The localization keys end in 6 - ShowRank, the same number as the tier's Level node.
            this.labelName.text = Localization.Localize("DuelWar Rank" + (6 - ShowRank));
        }
        if (null != this.labelMark)
        {
            this.labelMark.text = Localization.Localize("DuelWar RankDes" + (6 - ShowRank));
        }

        int index = 0;
        int Jurder = 0;

        //设置当前panel中的 奖励具体信息 
        int startRank = ShowRank * 5;
        // Only tiers 5, 4 and 3 get their own value (2, 3 and 4); tiers 2 and 1 both get 5.
        // startRank is the top rank the panel covers, so tier 2 covers ranks 10 down to 6.
        int CommonLevel = (ShowRank == 5 ) ? 2 : (ShowRank== 4)?3:(ShowRank == 3)?4:5;

        for (index = 0; index < curData.topfightreward.Count; index++)
        {
            GM_TopfightReward thisReward = curData.topfightreward[index];

            if (null != thisReward)
            {
                if (thisReward.legend)
                {
                    continue;
                }
                for (Jurder = 0; Jurder < (int)(5); Jurder++)
                {
                    // Cell j shows rank startRank - j. A non-legend reward fills every cell whose
                    // rank lies between begin and end, with begin as the higher bound. For
                    // example, in tier 2 a reward with begin 9 and end 7 fills cells 1, 2 and 3.
                    int cellRank = (int)startRank - Jurder;


                    if (thisReward.begin >= cellRank && cellRank >= thisReward.end)
                    {
                        rewardUI cell = this.rewardUIList[Jurder];
                        if (null != cell)
                        {
                            cell.SetRewardData(thisReward);

                            // The self marker is set only on the player's own tier, at cell level
                            // - 1. m_topFightLevel 7 gives CurRank 2 and level 4, so cell index 3,
                            // rank 10 - 3 = 7, is marked.
                            if (CurRank == ShowRank)
                            {
                                if(Jurder + 1 == level)
                                    cell.SetBSelfLoc(true);
                                else
                                    cell.SetBSelfLoc(false);
                            }
                            else
                            {
                                cell.SetBSelfLoc(false);
                            }
                        }
                    }
                }
            }
        }
        if (null != this.labelDes)
        {
            // CommonLevel from above is formatted into the localized 'DuelWar DesOfLevel' text.
            this.labelDes.text = string.Format(Localization.Localize("DuelWar DesOfLevel"), CommonLevel);
        }
        #endregion
    }
    #endregion

    #region show Reward Item Master
    private void ShowRewardItemMaster()
    {
        if (null != this.templete &&
            null != this.rewardTable &&
            !bShowedMasterReward)
        {
            // Set before building, so later visits to tier 0 keep the rows already made and only
            // show or hide the panel.
            bShowedMasterReward = true;

            SetTexture(iconItem, curData.specialReward);

            this.LabelItemNum.text = "X" + this.curData.specialCount + "";

            int i = 0;

            // Expects 25 non-legend entries (five tiers of five cells) and treats the rest as
            // legend rewards. Each legend begin must be from 1 to legendAmount, because it picks
            // slot begin - 1, which also orders the rows by begin.
            int legendAmount = this.curData.topfightreward.Count - 25;
            GM_TopfightReward[] legendArry = new GM_TopfightReward[legendAmount];

            for (i = 0; i < this.curData.topfightreward.Count; ++i)
            {
                GM_TopfightReward reward = this.curData.topfightreward[i];
                if (null != reward && reward.legend)
                {
                    legendArry[reward.begin-1] = reward;
                }
            }
            for (i = 0; i < legendArry.Length; ++i)
            {
                GM_TopfightReward reward = legendArry[i];

                // Each row is a copy of the template, parented under rewardTable with its position
                // reset and unit scale, and it is activated after its data is set.
                GameObject cell = (GameObject)Instantiate(this.templete.gameObject);
                rewardUI newRewardBar = cell.GetComponent<rewardUI>();
                newRewardBar.transform.parent = this.rewardTable.transform;
                newRewardBar.transform.localPosition = Vector3.zero;
                newRewardBar.transform.localScale = Vector3.one;
                newRewardBar.SetRewardData(reward);
                newRewardBar.gameObject.SetActive(true);
            }

            // Asks the NGUI UITable to lay out the new rows.
            this.rewardTable.repositionNow = true;

        }
    }
    #endregion

    #region 纹理设置
    public void SetTexture(UITexture texture, uint typeID)
    {
        if (null == texture)
        {
            return;
        }

        // The looked-up type object is kept for OpenItemShow even when the name label is missing.
        curTypeObj = Local_Type_Object.getInstance().GetObj(typeID);
        if (null != curTypeObj)
        {
            if (null != this.LabelItemName)
            {
                String param = Localization.Localize("color" + " " + curTypeObj.m_color);
                // The localized 'color <m_color>' text is put in front of the item name, and '[-]'
                // closes that NGUI color markup.
                LabelItemName.text = param + curTypeObj.m_name + "[-]";
            }
        }

        UI_Smithy_Common.SetTexture(curTypeObj, texture);
    }


    private void OpenItemShow()
    {
        // Opens the goods dialog, quantity 1, for the item last looked up by SetTexture; nothing
        // happens until SetTexture has found a type object.
        if (null != curTypeObj)
            UtilityDialogFactory.ShowGoodsDialog(curTypeObj.m_id, 1, null, false);
    }

    #endregion

    #endregion
}
