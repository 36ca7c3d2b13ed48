/*
 * Shows the player's gold and diamond totals in labels and keeps them up to date. Start finds any
 * labels not set in the inspector by their child paths, fills them from the local role info, and,
 * when listen is set, registers with the role-info model under "RoleBaseInfoChange". The click
 * handlers open the gold quick-buy dialog or the pay screen. In battle, they first pause play
 * unless the player is in a team of two or more.
 */
using UnityEngine;
using System;
using FallenTitan;
using PBMessage;
public class PlayerMoney : MonoBehaviour 
{
    public UILabel gold_label;
    public UILabel bind_label;
    public UILabel money_label;
    public bool listen = true;

    void Start()
    {
        // Labels assigned in the inspector are kept; a label is looked up by path only when it is
        // unassigned and the child exists.
        if (gold_label == null && this.transform.Find("Background/table1/num") != null)
        {
            gold_label = this.transform.Find("Background/table1/num").GetComponent<UILabel>();
        }
        if (bind_label == null && this.transform.Find("Background/table2/num") != null)
        {
            bind_label = this.transform.Find("Background/table2/num").GetComponent<UILabel>();
        }
        if (money_label == null && this.transform.Find("Background/table3/num") != null)
        {
            money_label = this.transform.Find("Background/table3/num").GetComponent<UILabel>();
        }
        RoleBaseInfoChange(FTPlayerLocal.roleInfo);
        if (listen)
        {
            BaseModel pModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo);
            if (pModel != null)
            {
                pModel.RegisterViewObject("RoleBaseInfoChange", this.gameObject);
            }
        }
    }

    public void RoleBaseInfoChange(Role_BaseInfo role_)
    {
        // Only gold and diamond are shown; bind_label is never written here.
        gold_label.text = ChangeFormatShow(role_.m_gold);
        money_label.text = ChangeFormatShow(role_.diamond);
    }

	//添加千分符
	private string ChangeFormatShow(long num)
	{
		string text = num.ToString();
		// N0 groups digits using the current culture and shows no decimals; under en-US, 1234567
		// becomes "1,234,567". The ToString result above is overwritten.
		text = String.Format("{0:N0}", num);
		return text;
	}

	//万化
	private string TenThousand(long num)
	{
		string text = num.ToString();
		long countNum = 10000;
		if(num>=countNum)
		{
			string secondText = Localization.Localize("billion 0");
			// Integer division drops the remainder: 25000 becomes 2 followed by the localized
			// suffix, and values under 10000 are shown unchanged.
			text = (int)(num/countNum) + secondText;
		}

		return text;
	}

    private void AddGoldOnclicked()
    {
        GTWindow mywindow = NGUITools.FindInParents<GTWindow>(this.gameObject);
        GTDialogManager.OpenDialogSpecial(GTDialogManager.QuickBuyObject.Gold, mywindow);
    }

    private void AddBindDiamondOnclicked()
    {
        // Play is paused only while a battle exists and the player isn't in a team of two or more.
        if (BattleBase.singleton() != null && WhetherInTeam())
        {
            RoleBaseInfoModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo) as RoleBaseInfoModel;
            model.notifyfunction("DiePausePlay", null);
            FightSceneUI.singleton().PausePlay();
        }
        UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_PAY);
    }

    private void AddDiamondOnclicked()
    {
        if (BattleBase.singleton() != null && WhetherInTeam())
        {
            RoleBaseInfoModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo) as RoleBaseInfoModel;
            model.notifyfunction("DiePausePlay", null);
            FightSceneUI.singleton().PausePlay();
        }
        UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_PAY);
    }
    
    private bool WhetherInTeam()
    {
        TeamSystem_TeamList teamList = TeamSystem_TeamList.GetInstance();
        if (teamList != null)
        {
            GM_TeamInfo info = teamList.MyTeamInfo;
            // Returns false only for a team of two or more players; with no team list, no team or
            // a team of one, it returns true.
            if (info != null && info.players.Count > 1)
            {
                return false;
            }
        }
        return true;
    }
}
