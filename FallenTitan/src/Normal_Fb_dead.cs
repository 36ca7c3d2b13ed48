/*
 * Runs the death panel of a dungeon: it shows the revive cost and remaining revives, sends the
 * revive request or the return-to-city request, and handles the server's revive result. Awake
 * caches labels and registers this object with the role model, and in devils battles also with the
 * death model. Its Pausepay, CanclePausePlay and UpdataTeamMemberInfo methods match the names it
 * registers. The revive data can arrive through SetDeadData before or after Start, and
 * ShowDataStartCount fills the labels only once both have happened. In devils battles a table of
 * teammate portraits is rebuilt from a template row whenever the team info is refreshed.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using System.Collections.Generic;


public class Normal_Fb_dead : MonoBehaviour
{
    BaseModel deathModel;

	UILabel Label_CostMoney ;
    UILabel Label_ReliveTip;
	reLiveData reliveData;

	/// <summary>
	/// Set in Start, so labels are only filled once Awake has cached them.
	/// </summary>
	bool bInitUI;
    RoleBaseInfoModel rolemodel;
	UITable tabelUI;
    Transform tempelte;
	
	/// <summary>
	/// Portrait rows cloned by ShowTeamMemberInfo, kept so the next refresh can destroy them.
	/// </summary>
	List<PlayerPhotoUI> showedUIList = new List<PlayerPhotoUI>() ;

	public void SetDeadData(reLiveData _reliveData)
	{
        reliveData = _reliveData;
		// Has no effect until Start has run, which calls it again.
		ShowDataStartCount();
	}

	void Awake() {
        deathModel        = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_DeathCh);

        // Each lookup is null-checked, so a missing child leaves its label null and
        // ShowDataStartCount skips it.
        Transform tran = this.transform.Find("Camera/Anchor/Panel/NormalFb/Btn_Relive/LabelCost");
		if(tran!=null)
		{
			Label_CostMoney = tran.GetComponent<UILabel>();
		}

        tran = this.transform.Find("Camera/Anchor/Panel/NormalFb/LabelReliveTip");
        if (tran != null)
        {
            Label_ReliveTip = tran.GetComponent<UILabel>();
        }

        rolemodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo) as RoleBaseInfoModel;
        rolemodel.RegisterViewObject("Pausepay", this.gameObject);
        rolemodel.RegisterViewObject("CanclePausePlay", this.gameObject);
        
        // The teammate list is shown only in devils battles, and only those battles register for
        // team-member updates.
        if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_DEVILS)
        {
            tran = this.transform.Find("Camera/AnchorTopRight/Panel/playerList");
            if (tran != null)
            {
                tabelUI = tran.GetComponent<UITable>();
                tran.gameObject.SetActive(true);
            }
            tempelte = this.transform.Find("Camera/AnchorTopRight/Panel/playerList/onePlayer");
            deathModel.RegisterViewObject("UpdataTeamMemberInfo", this.gameObject);
            ShowTeamMemberInfo();
        }
        
        
	}

    void Pausepay( int result) {
        // A result of 0 means the server accepted the pause; any other code is shown as the
        // localized text under "pause stable " plus the code.
        if (0 == result)
        {
            FightSceneUI.singleton().PausePlay();
            return;
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("pause stable " +result));
    }
    void CanclePausePlay(int result)
    {
        if (result == 0)
        {
            // Restores the time scale FightSceneUI saved when it paused.
            Time.timeScale = FightSceneUI.singleton().LastTimeScale;
            return;
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("pause stable " + result));
    }

	void Start () {
		bInitUI = true;
        // Sets z to -8 and resets x and y to zero, whatever offset the prefab had.
        this.transform.localPosition = -8f*Vector3.forward;
		ShowDataStartCount();
	}
	
	
	private void ShowDataStartCount()
	{
        // Needs both Start and SetDeadData to have run, in either order.
        if (bInitUI && reliveData != null)
        {
            if (Label_CostMoney != null)
            {
                // Appending string.Empty turns the numeric cost into text.
                Label_CostMoney.text = reliveData.costMoney + string.Empty;
            }

            // The tip is shown only when the data sets a revive limit (MaxLive above 0).
            if (reliveData.MaxLive > 0 && Label_ReliveTip!=null) {
                Label_ReliveTip.gameObject.SetActive(true);
                string remainFormat = Localization.Localize("DeathRelive RemainTtp");
                string addTimeTip = Localization.Localize("Death Tip Add ReliveTime");
                string reliveTip = string.Format(remainFormat, reliveData.remainLive);
                // Example: with remainLive 0 the text is the formatted remaining count, two
                // spaces, then the add-revive-time tip.
                if (reliveData.remainLive == 0) {
                    reliveTip += "  "+addTimeTip;
                }
                Label_ReliveTip.text = reliveTip;
            }
        }
	}
	
	// Request resurrection
	void RequestRelieve()
	{
		if( reliveData != null && deathModel != null )
		{
            // Zero revives left stops the request before the diamond check.
            if (reliveData.remainLive == 0)
            {
                string str = Localization.Localize("ReliveError Tip 2");
                PromptMessage.GetInterface().notifyOneEvent(str);
                return;
            }
            // Example: cost 10 and 10 diamonds is enough, so the request is sent with the revive
            // type.
            if (FTPlayerLocal.roleInfo.diamond >= reliveData.costMoney)
            {
				deathModel.notifyfunction("SendReliveWhenDie",reliveData.m_Type);
            }
            else
            {
                // WhetherInTeam returns false when the team has more than one player; that case
                // gets the plain lack-of-diamond prompt.
                if (WhetherInTeam())
                {
                    GTScene manager = GTSceneManager.GetManager().GetCurrentScene();
                    // Looks up this panel's window by name in the current scene so it can be
                    // passed to the no-money dialog.
                    Transform tran = manager.transform.FindChild("Normal_Fb_dead");
                    GTWindow Dead_win = null;
                    if (tran != null)
                    {
                        Dead_win = tran.GetComponent<GTWindow>();
                    }
                    GTDialogManager.DialogBoxNoMoneyTip(manager, 10, Dead_win, true);
                }
                else
                {
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("dead lack of diamond"));
                }
            }
		}
	}


	private bool WhetherInTeam()
	{
		// Returns true when there is no team list instance, no team info, or a team with one or no
		// players.
		var ins = TeamSystem_TeamList.GetInstance();
        if (ins != null)
        {
            var teamInfo = ins.MyTeamInfo;
            if (teamInfo != null && teamInfo.players.Count > 1)
            {
                return false;
            }
        }
		return true;
	}
	
    
	private void RequestBacktocity()
	{
        
        if (BattleBase.singleton() != null)
        {
            // Marks the battle as lost before leaving.
            BattleBase.bBattleWin = false;
            // In the death tower battle type nothing happens here beyond clearing the win flag.
            if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_SIWANG_TOWER)
            {
                
            }
            else
            {
                // Execute direct return
                FTCharacterManager.GetManager().ReturnCity(false);
            }
        }
        else
        {
            FTCharacterManager.GetManager().ReturnCity(false);
        }
	}
	
    void BackToCity(GTDialog dialog, GTDialog.Action action)
    {
        // Dialog callback from processRelive; any action except OK leaves the player in place.
        if (action == GTDialog.Action.OK) {
            FTCharacterManager.GetManager().ReturnCity(false);
        }
    }

	private void processRelive(PBMessage.GM_ReliveReturn relieve)
	{
		if( null == relieve )
			return;
		// Result 0 is a successful revive: the grey death filter is cleared and the panel closed.
		// Any other result offers a return to the city.
		if (relieve.result == 0) {
            FightSceneUI.singleton().setScreenGray(false);
			closewindow();
		} 
        else 
        {
            GTDialogManager.DialogBox(Localization.Localize("buy reactive 1"), BackToCity);
		}
	}
	public void closewindow(){
		// The window may be this object or one of its parents.
		GTWindow win = NGUITools.FindInParents<GTWindow>(this.gameObject);
		if(win!=null){
			GTWindowManager.CloseWindow(ref win);
		}
	}

    public void SetBackBtnText( string str){
        UILabel label = this.transform.Find("Camera/Anchor/Panel/NormalFb/Btn_Return/Label").GetComponent<UILabel>();
        label.text = str;
    }

    /// <summary>
    /// Called when the death model reports team changes; ignored outside devils battles.
    /// </summary>
    void UpdataTeamMemberInfo() {
        if( BattleBase.singleton().NowType  == BATTLETYPE.BATTLE_DEVILS){
             ShowTeamMemberInfo();
        }
    }
    void ShowTeamMemberInfo()
    {
        if (tempelte != null)
        {
            // Old rows are detached before Destroy, which Unity defers to the end of the frame, so
            // the table reposition below no longer counts them.
            for (int i = 0; i < showedUIList.Count; i++)
            {
                PlayerPhotoUI script = showedUIList[i];
                script.gameObject.SetActive(false);
                script.transform.parent = null;
                GameObject.Destroy(script.gameObject);
            }
            showedUIList.Clear();

            var delPlayers = BattleBase.singleton().GetMyTeamList();
            for (int i = 0; i < delPlayers.Count; ++i)
            {
                var tmp = delPlayers[i];
                // The local player is left out, so only other teammates get a portrait.
                if (tmp.id != FTPlayerLocal.Instance().id)
                {
                    // Each row is cloned from the hidden template into the same table parent.
                    GameObject obj = MathOperation.Clone(tempelte, tempelte.parent);
                    var doScript = obj.GetComponent<PlayerPhotoUI>();
                    doScript.SetData(tmp);
                    showedUIList.Add(doScript);
                }
            }
            // Tells the UITable to lay out the new rows on its next update.
            tabelUI.repositionNow = true;
        }
    }

}
