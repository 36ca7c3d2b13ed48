/*
 * Shows the player's own Exv value, the Exv cost texts and a list of rob targets, all fed by the
 * RobGoods model. Start looks up the widgets, registers the window's GameObject with the model
 * under names that match handler methods here, then asks the model for the Exv info, a rob list
 * and the base info. The answers arrive through those handlers. ShowListAboutPlayer rebuilds one
 * row per target by cloning a template row, after ClearAllOldPlayers destroys the rows kept in
 * curShowPlayersUIList.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;

public class RobListWindow : GTWindow
{
    private BaseModel model;

    protected int CurRobObjID;

    //我的黄金经验
    private UITable tabel_ExcvInfo;
    private UILabel label_MyExv;
    private UILabel label_AddDes;
    private UILabel label_RobCost;
    

    private UITable tabel_PlayerList;
    private OneRobPlayerUI templeteOnePl;

    /// <summary>
    /// Rows cloned by ShowListAboutPlayer; this list is the only record of them, so
    /// ClearAllOldPlayers removes exactly these and never the template.
    /// </summary>
    private List<OneRobPlayerUI> curShowPlayersUIList = new List<OneRobPlayerUI>();

	/////////////////////////////////////////////
	//功能函数
	/////////////////////////////////////////////
    public void SetRobObjID(int _objID)
    {
        // Only stored here; nothing in this class reads CurRobObjID.
        CurRobObjID = _objID;
    }
    
	/////////////////////////////////////////////
	//生命函数
	/////////////////////////////////////////////
	void Start()
	{
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));


		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RobGoods);
        model.notifyfunction("EndRobResultShow");

		Transform tm = null;

        tm = this.transform.Find("Camera/Anchor/Panel/BottomContent/ExvTable");
        if (tm != null)
        {
            tabel_ExcvInfo = tm.GetComponent<UITable>();
        }

		tm = this.transform.Find("Camera/Anchor/Panel/BottomContent/ExvTable/Label_ExvValue");
		if(tm != null)
		{
			label_MyExv = tm.GetComponent<UILabel>();
			label_MyExv.text = string.Empty;
		}

        tm = this.transform.Find("Camera/Anchor/Panel/BottomContent/Label_DesAdd");
        if (tm != null)
        {
            label_AddDes = tm.GetComponent<UILabel>();
            label_AddDes.text = string.Empty;
        }

        tm = this.transform.Find("Camera/Anchor/Panel/BottomContent/Label_RobCost");
        if (tm != null)
        {
            label_RobCost = tm.GetComponent<UILabel>();
            label_RobCost.text = string.Empty;
        }

        tm = this.transform.Find("Camera/Anchor/Panel/playerInfoUI/table");
        if (tm != null)
        {
            tabel_PlayerList = tm.GetComponent<UITable>();
        }

        tm = this.transform.Find("Camera/Anchor/Panel/playerInfoUI/table/OnePlayerTemplete");
        if (tm != null)
        {
            templeteOnePl = tm.GetComponent<OneRobPlayerUI>();
        }

		//注册观察者
		if(model != null)
		{
			// Registering comes before the three requests below, so the handlers are in place when
			// the model answers them.
			model.RegisterViewObject("ShowMyExvValue", this.gameObject);
            model.RegisterViewObject("ShowExvBaseInfo", this.gameObject);
            model.RegisterViewObject("ShowListAboutPlayer", this.gameObject);
            model.RegisterViewObject("RobEndShowResult", this.gameObject);
            model.RegisterViewObject("UIEffDoneAndDealItemChange", this.gameObject);
            model.notifyfunction("SendGetMyExvInfo");
            
            model.notifyfunction("SendGetNewMyRobList");
            model.notifyfunction("SendGetExvBaseInfo");
		}
    }

    void ShowMyExvValue(RobExvInfo exvValue)
    {
        if (label_MyExv != null && exvValue != null)
        {
            // Shows current over maximum: m_NowEXV 30 and m_MaxEXV 100 give "30/100". The table is
            // repositioned even when exvValue is null.
            label_MyExv.text = exvValue.m_NowEXV + "/" + exvValue.m_MaxEXV;
        }

        if (tabel_ExcvInfo != null)
        {
            tabel_ExcvInfo.repositionNow = true;
        }
    }

    void ShowExvBaseInfo(RobBasInfoStruct info)
    {
        if (label_RobCost != null && info != null)
        {
            // Both localized strings are used as string.Format patterns, the first filled with
            // m_ReTime and m_ReExvCount, the second with m_CostExv.
            string RestTimeStr = Localization.Localize("RobGoods ExvAddDes");
            string CostStr = Localization.Localize("RobGoods RobCostExv");

            label_AddDes.text = string.Format(RestTimeStr, info.m_ReTime,info.m_ReExvCount);
            label_RobCost.text = string.Format(CostStr, info.m_CostExv);
        }
    }

    /// <summary>
    /// 显示当前目标的RobList
    /// 默认情况下都是当前的，如果要更换，发送给Logic即可
    /// </summary>
    void ShowListAboutPlayer(RobPlayerInfo[] RobList)
    {
        if (templeteOnePl != null)
        {
            // Old rows go first, so an empty RobList leaves an empty table; null entries get no
            // row.
            ClearAllOldPlayers();

            for (int i = 0; i < RobList.Length; i++)
            {
                RobPlayerInfo curRobInfo = RobList[i];
                if (curRobInfo != null)
                {
                    GameObject NewPlayerInfo = Object.Instantiate(templeteOnePl.gameObject) as GameObject;
                    OneRobPlayerUI playerUI = NewPlayerInfo.GetComponent<OneRobPlayerUI>();

                    playerUI.SetPlayerInfo(curRobInfo);

                    // Setting transform.parent keeps the clone's world position, so local position
                    // and scale are copied from the template afterwards to put the row where the
                    // template sits in the table.
                    NewPlayerInfo.transform.parent = templeteOnePl.transform.parent;
					// Clones copy the template's active state, so they are switched on explicitly.
					NewPlayerInfo.gameObject.SetActive(true);
                    NewPlayerInfo.transform.localPosition = templeteOnePl.transform.localPosition;
                    NewPlayerInfo.transform.localScale = templeteOnePl.transform.localScale;

                    curShowPlayersUIList.Add(playerUI);
                }
            }

            // Lets the UITable lay the new rows out instead of leaving them stacked on the
            // template's spot.
            tabel_PlayerList.repositionNow = true;
        }
    }

    void ClearAllOldPlayers()
    {
        for (int i = 0; i < curShowPlayersUIList.Count; i++)
        {
            OneRobPlayerUI ui = curShowPlayersUIList[i];
            // Rows already destroyed elsewhere compare equal to null in Unity and are skipped.
            if (ui != null)
            {
                // Destroy only takes effect at the end of the frame, so the row is hidden first to
                // vanish at once.
                ui.gameObject.SetActive(false);
                Destroy(ui.gameObject);
            }
        }

        curShowPlayersUIList.Clear();
    }

    /***更换掠夺目标按钮***/
    void BtnClick_ChangeSomePlayerForRob()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        if (model != null)
        {
            // Whatever list the model then delivers to ShowListAboutPlayer replaces the current
            // rows.
            model.notifyfunction("SendGetNewMyRobList");
        }
    }

    void CloseWindow(GameObject go)
    {
        // go is ignored; this always closes this window.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        GTWindowManager.closeWindow(this.gameObject);
    }

    void UIEffDoneAndDealItemChange(RobPlayerResult curRobResult)
    {
        // Ignores the result and closes this list window.
        CloseWindow(this.gameObject);
    }

    void BtnClick_BuyExv()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        if (model != null)
        {
            model.notifyfunction("OpenBuyExvWindow");
        }
    }
}
