/*
 * Plays a short battle scene between the local player and a rob target, then shows the rob result
 * and three flip cards. Two events must both happen before the result appears: the animation ends
 * (BattleMCEnd) and the model delivers a RobPlayerResult (RobEndShowResult). Whichever comes
 * second schedules ShowResultInfoAndCard, and bShowResult keeps it to one run. The player then
 * picks one card through OnSelectCard, card data comes back through UpdataCardInfo, and
 * BtnClick_OK notifies the model and closes the window.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
public class RobResultWindow : GTWindow
{
    private BaseModel model;
    private RobPlayerInfo playerInfo;

    /******战斗UI**********************/

    private Transform battleUI;
    private UISprite imgLeft;
    private UISprite imgRight;

    /******结果UI**********************/
    private Transform resultCardUI;
    private UILabel Label_ResultDes;
    private UILabel Label_ExpAdd;
    private UILabel Label_GoldAdd;
    private UILabel Label_ExvSub;
    private UISprite imgResult;
    /// <summary>
    /// Filled from ButtonCard_0 to ButtonCard_2; incoming card data is matched to these by cardPos,
    /// not by index.
    /// </summary>
    private OneCardUI[] cardUIArr = new OneCardUI[3];

    private Transform btnOK;

    /// <summary>
    /// Set when the battle animation has finished; RobEndShowResult reads it to decide whether it,
    /// rather than BattleMCEnd, must schedule the result.
    /// </summary>
    protected bool bBattleMCEnd = false;
    RobPlayerResult curRobResult;
    private bool bShowResult = false;

    /// <summary>
    /// Set on the first card click so only one card is ever requested.
    /// </summary>
    private bool bClickCard;

	/////////////////////////////////////////////
	//功能函数
	/////////////////////////////////////////////

    public void SetRobPLayerInfo(RobPlayerInfo _playerInfo)
    {
        playerInfo = _playerInfo;

        // Start and this setter both call StartShowBattleMC, which needs playerInfo and imgLeft,
        // so whichever runs last starts the animation. Called before Start, this call does nothing
        // because imgLeft is still null.
        StartShowBattleMC();
    }
    
	/////////////////////////////////////////////
	//生命函数
	/////////////////////////////////////////////
	void Start()
	{
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RobGoods);
		Transform tm = null;

        tm = this.transform.Find("Camera/Anchor/Panel/BattleUI");
        if (tm != null)
        {
            battleUI = tm;
            battleUI.gameObject.SetActive(false);
        }

        tm = this.transform.Find("Camera/Anchor/Panel/ResultUI");
        if (tm != null)
        {
            resultCardUI = tm;
            resultCardUI.gameObject.SetActive(false);
        }


        tm = this.transform.Find("Camera/Anchor/Panel/BattleUI/LeftPhoto");
        if (tm != null)
        {
            imgLeft = tm.GetComponent<UISprite>();
        }

        tm = this.transform.Find("Camera/Anchor/Panel/BattleUI/RightPhoto");
        if (tm != null)
        {
            imgRight = tm.GetComponent<UISprite>();
        }

        tm = this.transform.Find("Camera/Anchor/Panel/ResultUI/infoUI/Label_ResultDes");
        if (tm != null)
        {
            Label_ResultDes = tm.GetComponent<UILabel>();
        }

        tm = this.transform.Find("Camera/Anchor/Panel/ResultUI/infoUI/ExpInfo/Label_Exp");
        if (tm != null)
        {
            Label_ExpAdd = tm.GetComponent<UILabel>();
        }

        tm = this.transform.Find("Camera/Anchor/Panel/ResultUI/infoUI/GoldInfo/Label_Exp");
        if (tm != null)
        {
            Label_GoldAdd = tm.GetComponent<UILabel>();
        }

        tm = this.transform.Find("Camera/Anchor/Panel/ResultUI/infoUI/ExvInfo/Label_Exp");
        if (tm != null)
        {
            Label_ExvSub = tm.GetComponent<UILabel>();
        }

        tm = this.transform.Find("Camera/Anchor/Panel/ResultUI/infoUI/imgResult");
        if (tm != null)
        {
            imgResult = tm.GetComponent<UISprite>();
        }

        tm = this.transform.Find("Camera/Anchor/Panel/ResultUI/cardUI/btn_OK");
        if (tm != null)
        {
            btnOK = tm;
        }

        for (int i = 0; i < 3; i++)
        {
            tm = this.transform.Find("Camera/Anchor/Panel/ResultUI/cardUI/cardTable/ButtonCard_" + i);
            // The three ButtonCard_ children must exist and carry OneCardUI.
            cardUIArr[i] = tm.GetComponent<OneCardUI>();
        }

		//注册观察者
		if(model != null)
		{
            model.RegisterViewObject("RobEndShowResult", this.gameObject);
            model.RegisterViewObject("UpdataCardInfo", this.gameObject);
        }


        StartShowBattleMC();
    }

    void StartShowBattleMC()
    {
        if (playerInfo != null && imgLeft != null)
        {
            Invoke("PlayBattleMC", 0.3f);
        }
    }

    void PlayBattleMC()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/10077.mp3"));
        battleUI.gameObject.SetActive(true);
        resultCardUI.gameObject.SetActive(false);

        // Cleared so a replayed animation waits for its own end before the result may be shown.
        bBattleMCEnd = false;

        // Sprite names come from the profession value, e.g. profession 2 gives "photo-2"; left is
        // the local player, right the target.
        imgLeft.spriteName = "photo-" + FTPlayerLocal.roleInfo.m_profession;
        imgRight.spriteName = "photo-" + playerInfo.m_RolePro;

        imgLeft.gameObject.SetActive(true);
        imgRight.gameObject.SetActive(true);
    }

    /// <summary>
    /// 在动画播放结束后的回调函数
    /// </summary>
    void BattleMCEnd()
    {
        bBattleMCEnd = true;
        // No result yet: the model is asked to check, and when RobEndShowResult later receives a
        // result it sees bBattleMCEnd set and schedules the display itself. Without a model there
        // is nothing to wait for.
        if (curRobResult == null)
        {
            if (model != null)
            {
                model.notifyfunction("CheckShowCurRobResult");
            }
            else
            {
                ShowResultInfoAndCard();
            }
        }
        else
        {
            // The result came in during the animation, so it is shown one second after the
            // animation ends.
            Invoke("ShowResultInfoAndCard", 1.0f);
        }
    }

    /// <summary>
    /// 那我在战斗动画的时候才发会来的
    /// 或者是动画播放结束时，有结果，否则就不等待
    /// </summary>
    void RobEndShowResult(RobPlayerResult _curRobResult)
    {
        curRobResult = _curRobResult;
        // A null result is shown at once, without waiting for the animation.
        if (_curRobResult == null)
        {
            ShowResultInfoAndCard();
        }
        else
        {
            //得到结果,但还没有等动画播放完，等动画播放完成后回调客户端
            if (bBattleMCEnd)
            {
                Invoke("ShowResultInfoAndCard", 1.0f);
            }
        }
    }

    void ShowResultInfoAndCard()
    {
        // Both handshake paths can reach this method, so the flag turns every later call into a
        // no-op.
        if (!bShowResult)
        {
            bShowResult = true;
            Label_ExpAdd.text = "+" + curRobResult.m_Exp;
            Label_GoldAdd.text = "+" + curRobResult.m_Gold;
            this.Label_ExvSub.text = string.Empty + curRobResult.m_SubExv;

            // Only a positive m_ObjId found in the item table gives a description naming the
            // target, the colored item name and m_ObjNum; every other case shows the fail text.
            if (curRobResult.m_ObjId > 0)
            {
                Type_Object obj = Local_Type_Object.getInstance().GetObj((uint)curRobResult.m_ObjId);
                if (obj != null)
                {
                    // The localized "color " + m_color value is put in front and "[-]" closes it,
                    // so with m_color 3 the key "color 3" wraps only the item name.
                    string colorLab = Localization.Localize("color " + obj.m_color);
                    string ItemName = colorLab + obj.m_name + "[-]";

                    string SomeItemDes = Localization.Localize("RobGoods RobSomeItem");
                    Label_ResultDes.text =
                        string.Format(SomeItemDes, curRobResult.robPlayer.m_RoleName, ItemName, curRobResult.m_ObjNum);
                }
                else
                {
                    Label_ResultDes.text = Localization.Localize("RobGoods RobFail");
                }
            }
            else
            {
                Label_ResultDes.text = Localization.Localize("RobGoods RobFail");
            }


            imgResult.spriteName = curRobResult.m_bWin ? "img_Win" : "img_Lose";
            imgResult.MakePixelPerfect();

            battleUI.gameObject.SetActive(false);
            resultCardUI.gameObject.SetActive(true);
        }

    }

    void OnSelectCard(GameObject obj)
    {
        if (obj != null && !bClickCard)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
			bClickCard = true;
            OneCardUI ui = obj.GetComponent<OneCardUI>();
            if (model != null)
            {
                // Sends the card position plus one, so the card with cardPos 0 goes out as 1.
                model.notifyfunction("SendOpenOneFlopCard", ui.cardPos + 1);
            }
        }
    }

    /*************显示卡组********************/
    void UpdataCardInfo(CardDataInfo[] cardList)
    {
        btnOK.gameObject.SetActive(true);
        for (int i = 0; i < 3; i++)
        {
            OneCardUI UI = cardUIArr[i];
            for (int j = 0; j < 3; j++)
            {
                // Only entries 0 to 2 are read; each card UI takes the entry whose m_CardPos
                // equals its cardPos, so list order does not matter and a card with no match keeps
                // its old data.
                CardDataInfo info = cardList[j];
                if (UI.cardPos == info.m_CardPos)
                {
                    UI.SetCardData(info);
                }
            }
        }
    }

    void BtnClick_OK()
    {
        if (model != null)
        {
            model.notifyfunction("CloseResultCardUIAndDoOP");
        }
		CloseWindow(this.gameObject);
    }

    void CloseWindow(GameObject go)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        GTWindowManager.closeWindow(this.gameObject);
    }
}
