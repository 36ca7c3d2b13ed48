/*
 * Shows a dialog whose tip is a localized text formatted with a required amount, plus two buttons
 * that both run the same handler. Start finds the labels and buttons by fixed child paths, sets
 * the button texts and registers both buttons. DataInit stores the amount and can run before or
 * after Start, because ShowTip is called from both. The handler may pause an active battle and
 * close a caller window, then closes this dialog.
 */
using ZalveFen;
using UnityEngine;

public class DialogNoMoney : GTDialog
{
    UILabel Lab_Charge;
    UILabel Lab_BindMoney;
    UILabel Lab_Tip;

    UI_GuideBtn BtnCharge;
    UI_GuideBtn BtnBindMoney;


    /// <summary>
    /// Fills the tip's format placeholder; 300 turns a "{0}" in the localized text into "300".
    /// </summary>
    int NeedNum;

    GTWindow lastWin;
    /// <summary>
    /// When true, the click handler closes lastWin before closing this dialog.
    /// </summary>
    bool bNeedColseWin;

    public DialogNoMoney()
    {

    }

    public void DataInit(int _NeedNum)
    {
        NeedNum = _NeedNum;
        ShowTip();
    }

    /// <summary>
    /// Only a true argument does anything: it hides Button_2 and moves Button_1 to local (26, -60,
    /// 0).
    /// </summary>
    public void hidediamond(bool able)
    {
        if (able)
        {
            Transform planema = transform.Find("Camera/Anchor/Panel/Button_2");
            if (planema != null)
            {
                planema.gameObject.SetActive(false);
            }

            planema = transform.Find("Camera/Anchor/Panel/Button_1");
            if (planema != null)
            {
                planema.localPosition = new Vector3(26, -60, 0);
            }
        }
    }

    public void DataInit(int _NeedNum,GTWindow _win,bool _bNeedColseWin)
    {
        NeedNum = _NeedNum;
		lastWin = _win;
		bNeedColseWin = _bNeedColseWin;
        // ShowTip does nothing until Start has cached Lab_Tip, so an early call is covered by the
        // call in Start.
        ShowTip();
    }


    void Start()
    {
        Transform planTrans = transform.Find("Camera/Anchor/Panel/tips/Label");
        if (planTrans != null)
        {
            Lab_Tip = planTrans.GetComponent<UILabel>();
        }

        planTrans = transform.Find("Camera/Anchor/Panel/Button_1/Label");
        if (planTrans != null)
        {
            Lab_Charge = planTrans.GetComponent<UILabel>();
        }

        planTrans = transform.Find("Camera/Anchor/Panel/Button_2/Label");
        if (planTrans != null)
        {
            Lab_BindMoney = planTrans.GetComponent<UILabel>();
        }


        planTrans = transform.Find("Camera/Anchor/Panel/Button_1");
        if (planTrans != null)
        {
            BtnCharge = planTrans.GetComponent<UI_GuideBtn>();
        }

        planTrans = transform.Find("Camera/Anchor/Panel/Button_2");
        if (planTrans != null)
        {
            BtnBindMoney = planTrans.GetComponent<UI_GuideBtn>();
        }

        string chargeStr = Localization.Localize("NoMoney Tip I Will Charge");
        string bindMoneyStr = Localization.Localize("NoMoney Tip I Will GetBindMoney");

        if (Lab_Charge != null)
        {
            Lab_Charge.text = chargeStr;
        }

        if (Lab_BindMoney != null)
        {
            Lab_BindMoney.text = bindMoneyStr;
        }


        ShowTip();

        if (BtnCharge != null)
        {
            // Both buttons share DealOpenOtherPanel and differ only in the number passed to Init.
            BtnCharge.Init(5, DealOpenOtherPanel);
        }

        if (BtnBindMoney != null)
        {
            BtnBindMoney.Init(28, DealOpenOtherPanel);
        }
    }

	void DealOpenOtherPanel(GameObject go)
    {
        RoleBaseInfoModel baseInfoMode =
           ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo) as RoleBaseInfoModel;

        // This runs only while a battle singleton exists; it notifies the role model and pauses
        // the fight scene UI.
        if (BattleBase.singleton() != null)
        {
            baseInfoMode.notifyfunction("DiePausePlay", null);
            FightSceneUI.singleton().PausePlay();
        }

		if (bNeedColseWin && lastWin != null)
			GTWindowManager.CloseWindow(ref lastWin);
		closeWindow();
	}

    void ShowTip()
    {
        if (Lab_Tip != null)
        {
            string tipValue = Localization.Localize("NoMoney Tip Why Limit");
            tipValue = string.Format(tipValue, NeedNum);
            Lab_Tip.text = tipValue;
        }
    }

	void closeWindow()
    {
        CloseWindow();
	}

	void CloseWindow()
	{
        // The close sound runs as a coroutine on this component, started before the window is
        // closed.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		GTWindow win = this;
		// A local is passed because `this` cannot be passed by ref.
		GTWindowManager.CloseWindow(ref win);
    }
}
