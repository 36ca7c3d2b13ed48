/*
 * Drives the union application list window. Start localizes the captions and hides the row
 * template and the create dialog. It reads the minimum VIP level for creating a union from
 * game.db, registers this object with the union model for four named replies, and asks the model
 * for every union. Each reply rebuilds or patches gang_list and the cloned rows, and shows or
 * hides the fast-join button by applay_num. Rows are matched through apply buttons named
 * "apply_<gmid>", and now_applayName carries that name from a click or reply to updateAllUnion and
 * FindApplyButton. A guide step points at create or at fast join, depending on whether any union
 * exists.
 */
using System.Collections.Generic;

using UnityEngine;

using FallenTitan;
using ZalveFen;

using PBMessage;

public class ApplyUnion_Listen :MonoBehaviour
{
	private const int onePage_num = 5;
	
    /// <summary>
    /// Union model that takes this view's requests and calls back its registered methods by name;
    /// it is set in Start and unregistered in OnDestroy.
    /// </summary>
    private BaseModel union_Model;
	
	/// <summary>
	/// Hidden row prototype; every union row is a clone of it, placed under the same parent and
	/// shifted downward.
	/// </summary>
	private GameObject m_template_obj;
	
	private GameObject union_dialog_obj;
	
	/// <summary>
	/// Unions from the last list reply, sorted ascending by rank; an isApply of 0 marks a union
	/// this player has applied to, and -1 is written back after a cancel.
	/// </summary>
	private List<GM_GangInfo> gang_list;
	
	/// <summary>
	/// Applications confirmed while this window is open; the fast-join button is hidden once it
	/// reaches 3.
	/// </summary>
	private int applay_num;
	
	private string leadername = string.Empty;
	
	/// <summary>
	/// Apply button name of the union being handled, such as "apply_1024"; updateAllUnion and
	/// FindApplyButton read it back.
	/// </summary>
	private string now_applayName = string.Empty;
	
	private string unionName = string.Empty;
	
	/// <summary>
	/// Holds a localized button caption, not a sprite: this one is shown for a union not yet
	/// applied to, and the next field for one already applied to.
	/// </summary>
	private string applay_union_Sprite;
	
	private string applay_no_Sprite;
	
	/// <summary>
	/// True while the union guide step is pending; it is cleared when the guide is finished by fast
	/// join or by a successful create.
	/// </summary>
	private bool hasGuide;
	
	/// <summary>
	/// Set by DisplayAllGangInfo: true when the guide points at creating a union because none
	/// exist, false when it points at fast join.
	/// </summary>
	private bool createUnionGuide;
	
	private NewGuidelines guideIndex;
	
	/// <summary>
	/// Minimum VIP level needed to open the create dialog; it stays 0 when no row is read, so every
	/// player passes the check.
	/// </summary>
	private int createUnionVipLevel;
	
	private void Start() 
	{	
		applay_union_Sprite = Localization.Localize("applay union");
		applay_no_Sprite = Localization.Localize("applay no");
		
	 	// 隐藏主场景使用的特效
	  	ClientEvent.singleton().sendEvent(EventId.HiddenHalleGuide, new UnlockSystemType(37));
		NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_GUILD);
		
		gang_list = new List<GM_GangInfo>();
		
		m_template_obj = transform.Find("Camera/Panel/Panel-content/grid/m_template_obj").gameObject;
		if(m_template_obj == null){
			Helper.LogError("Union Apply in error");
		}
		m_template_obj.SetActive(false);
	
		union_dialog_obj = transform.Find("Camera/Panel/Panel-Common/Panel-Confirm").gameObject;
		union_dialog_obj.SetActive(false);
		
		ReadVipAccess();
		
		guideIndex = NewGuidelines.NG_Gang;
		hasGuide = Guide_Model.GetHasGuide(guideIndex);
		
		// The model is registered for its replies before the list request is sent, so
		// returnAllGangInfo can receive the answer.
		union_Model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
		if(union_Model != null){
			union_Model.RegisterViewObject("returnAllGangInfo",this.gameObject);
			union_Model.RegisterViewObject("JoininUnionReturn",this.gameObject);
			union_Model.RegisterViewObject("CreateUnionReturn",this.gameObject);
			union_Model.RegisterViewObject("returnCancleResult",this.gameObject);
			// request all gang data
			union_Model.notifyfunction("SendRequestAllUnionInfo",null);
		}
		
		
		InitLabel();
		
	}		
	
	/// <summary>
	/// Fills the fixed captions of the header, buttons and create dialog; every path must exist in
	/// the prefab, or GetComponent is called on null and throws.
	/// </summary>
	private void InitLabel()
	{
		UILabel apply_lb = transform.Find("Camera/Panel/bk/title").GetComponent<UILabel>();
		apply_lb.text = Localization.Localize("union apply table");
		
		UILabel boss_lb = transform.Find("Camera/Panel/Title/boss").GetComponent<UILabel>();
		boss_lb.text = Localization.Localize("union boss");
		
		UILabel fightVal_lb = transform.Find("Camera/Panel/Title/fightVal").GetComponent<UILabel>();
		fightVal_lb.text = Localization.Localize("union fightvalue");
		
		UILabel name_lb = transform.Find("Camera/Panel/Title/name").GetComponent<UILabel>();
		name_lb.text = Localization.Localize("union user name");
		
		UILabel number_lb = transform.Find("Camera/Panel/Title/number").GetComponent<UILabel>();
		number_lb.text = Localization.Localize("union number");
		
		UILabel create_lb = transform.Find("Camera/Panel/btn-create/Label").GetComponent<UILabel>();
		create_lb.text = Localization.Localize("union apply crate");
		
		
		// button
		UILabel fast_lb = transform.Find("Camera/Panel/btn-joinin-fast/Label").GetComponent<UILabel>();
		fast_lb.text = Localization.Localize("union apply speed");
		
		// create dialog
		UILabel text_seven = transform.Find("Camera/Panel/Panel-Common/Panel-Confirm/Sprite (seven)").GetComponent<UILabel>();
		text_seven.text = Localization.Localize("union name seven");
		
		UILabel text_input = transform.Find("Camera/Panel/Panel-Common/Panel-Confirm/Dialog/lb-text").GetComponent<UILabel>();
		text_input.text = Localization.Localize("union input name");
		
		UILabel text_create = transform.Find("Camera/Panel/Panel-Common/Panel-Confirm/Dialog/btn-ok/Label").GetComponent<UILabel>();
		text_create.text = Localization.Localize("union apply crate");
		
		FTFunctionClass.ChangeLabeText(transform,"Camera/Panel/Panel-Common/Panel-Confirm/Dialog/title",Localization.Localize("union create"));
	}
	
	/// <summary>
	/// Unregisters so the model stops sending replies to this destroyed object.
	/// </summary>
	private void OnDestroy()
	{
		if(union_Model != null){
			union_Model.UngisterViewObject(this.gameObject);
		}
	}
	
	/// <summary>
	/// Clicks the applay union.
	/// </summary>
	/// <param name='obj'>
	/// Object.
	/// </param>
	private void ClickApplayUnion(GameObject obj)
	{
		// The clicked object is an apply button named "apply_<gmid>". If that union is already
		// applied to (isApply 0), the click sends a cancel; otherwise it sends a join request.
		// Either way the name is kept for the reply.
		PlayAudio(true);
		
		long gmid = GetGmId(obj.name);
		now_applayName = obj.name;
		for(int i = 0; i < gang_list.Count; i ++)
		{
			if((gang_list[i].isApply == 0) && (gang_list[i].gmid == gmid)){
				union_Model.notifyfunction("SendCancleRequest",gmid);
				return;
			}
		}
		union_Model.notifyfunction("SendReuestJoininUnion",gmid);
	}
	
	/// <summary>
	/// Returns the cancle result.
	/// </summary>
	/// <param name='result'>
	/// If set to <c>true</c> result.
	/// </param>
	private void returnCancleResult(GM_Result result){
		// On success (m_Result 0), userData holds the union id. The row is marked -1, its button
		// gets the apply caption back, and fast join is shown again while fewer than 3
		// applications remain.
		if(result.m_Result == 0)
		{
			applay_num--;
			now_applayName = "apply_" + result.userData;
			updateAllUnion(-1);
			Transform apply_obj = FindApplyButton(now_applayName);
			SwitchApplyBtn(apply_obj,true);
			if(applay_num >= 3)
			{
				setFastTrackButton(false);
			}
			else
			{
				setFastTrackButton(true);
			}
		}
		else
		{
			Helper.LogError("cancle union lose");
		}
	}
	
	/// <summary>
	/// Clicks the fast track.
	/// </summary>
	private void ClickFastTrack()
	{
		PlayAudio(true);
		
		if(gang_list.Count == 0){
			return;
		}
		// Random.Range with int bounds excludes the upper one, so the index runs from 0 to
		// Count-1; a pick already applied to sends nothing.
		int rand = Random.Range(0,gang_list.Count);
		if(gang_list[rand].isApply != 0)
		{
			now_applayName = "apply_" + gang_list[rand].gmid.ToString();
			union_Model.notifyfunction("SendReuestJoininUnion",gang_list[rand].gmid);
		}
		
		// The fast-join guide ends here even when the random pick sent no request; the create
		// guide ends in CreateUnionReturn instead.
		if(hasGuide && !createUnionGuide)
		{
			hasGuide = false;
			NewGuidanceManage.GetInterface().nofityFinishGuide(guideIndex);
			GuideManage.GetInterface().CloseGuide(guideIndex);
		}
	}
	
	/// <summary>
	/// Clicks the look leader.
	/// </summary>
	/// <param name='obj'>
	/// Object.
	/// </param>
	private void ClickLookLeader(GameObject obj)
	{
		PlayAudio(true);
		
		// The id comes from the clicked object's name; an id that is not in gang_list does
		// nothing.
		long gmid = GetGmId(obj.name);
		for(int i = 0; i < gang_list.Count; i ++)
		{
			if(gmid == gang_list[i].gmid){
				contractUnionBoss(gang_list[i].leaderName);
				break;
			}
		}
	}
	
	/// <summary>
	/// Clicks the creat union.
	/// </summary>
	private void ClickCreatUnion()
	{
		PlayAudio(true);
		
		// The name is checked locally before the confirm box. Spaces are removed, and an empty
		// result reports local code 8 through CreateUnionReturn's prompt.
		UILabel nameText = union_dialog_obj.transform.Find("Dialog/Input/Label").GetComponent<UILabel>();
		unionName = nameText.text;
		unionName = unionName.Replace(" ",string.Empty);
		if(unionName == string.Empty){
			CreateUnionReturn(8);
			nameText.text = string.Empty;
			return;
		}
		// A name over 14 bytes reports local code 7; the limit counts bytes, not characters.
		if(MathOperation.GetStrBtyeLength(unionName) > 14)
		{
			CreateUnionReturn(7);
			return;
		}
		GTDialogManager.DialogBox(Localization.Localize("Dialog title"),Localization.Localize("union isok"),GTDialog.DialogStyle.OKCancel,isOkCrate);
	}
	private void isOkCrate(GTDialog dialog, GTDialog.Action action)
	{
		if(action==GTDialog.Action.OK){
			// Creating costs 200 diamonds. With 150 diamonds, the shortfall of 50 goes to the
			// not-enough-money dialog and no request is sent.
			if(FTPlayerLocal.roleInfo.diamond < 200){
				GTScene current_scene =  GTSceneManager.GetManager().GetCurrentScene();
				int nums = (int)(200 - FTPlayerLocal.roleInfo.diamond );
				GTWindow window = NGUITools.FindInParents<GTWindow>(this.gameObject);
				GTDialogManager.DialogBoxNoMoneyTip(current_scene,nums,window,true,true);
				
				return;
			}
			union_Model.notifyfunction("SendRequestCreateUnion",unionName);
		}
	}
	
	/// <summary>
	/// Opens the create union dialog.
	/// </summary>
	private void OpenCreateUnionDialog()
	{
		PlayAudio(true);
		
        uint vipLv = PlayerVipMessage.getInterface().GetVipLevel();
        // The level comes from the VIP manager; the create dialog only opens at or above
        // createUnionVipLevel.
        if(vipLv < this.createUnionVipLevel)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("union create permisson"));
            return;
        }
		
		Transform input_text = union_dialog_obj.transform.Find("Dialog/Input");
		if(input_text != null){
			// Clears any name typed when the dialog was last open.
			input_text.GetComponent<UIInput>().text = string.Empty;
		}
		union_dialog_obj.SetActive(true);
	}
	
	/// <summary>
	/// Closes the create union dialog.
	/// </summary>
	private void CloseCreateUnionDialog()
	{
		PlayAudio(false);
		
		union_dialog_obj.SetActive(false);
	}

    private void PlayAudio(bool isOpen)
    {
        if (isOpen)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }

	
	/// <summary>
	/// Contracts the union boss.
	/// </summary>
	/// <param name='name'>
	/// Name.
	/// </param>
	private void contractUnionBoss(string name)
	{
		// Closes the front window and this apply window, then opens the mail window; leadername is
		// stored first so CallbackOpenEmail can pass it to the new window.
		GTWindowManager.CloseFirstForwardWindow();
		FTWindowsApply v = transform.GetComponent<FTWindowsApply>();
		GTWindowManager.CloseWindow(ref  v.mUI);
		
		leadername = name;
		
		GTScene scene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow(scene,"ui/scene_email/ui",
			GTWindow.WindowLayer.SubWindow,typeof(FTWindowEmail),
			new GTWindowManager.OpenWindowCallback(CallbackOpenEmail));
	}
	
	private void CallbackOpenEmail(GTWindow window)
	{
		if(window == null){
			return;
		}
		// DontRequireReceiver keeps the call silent if the mail window has no SetReceiverName
		// handler.
		window.gameObject.SendMessage("SetReceiverName",leadername,SendMessageOptions.DontRequireReceiver);
	}

	
    /// <summary>
    /// Returns all gang informator.
    /// </summary>
    /// <param name='allganginfo'>
    /// Allganginfo.
    /// </param>
	private void returnAllGangInfo(GM_AllGangInfo allganginfo)
	{
		// Model reply to SendRequestAllUnionInfo; it goes straight to DisplayAllGangInfo.
		DisplayAllGangInfo(allganginfo);
	}
	
	private void setFastTrackButton(bool is_)
	{
		GameObject obj = transform.Find("Camera/Panel/btn-joinin-fast").gameObject;
		obj.SetActive(is_);
	}
	
	/// <summary>
	/// Displays all gang info.
	/// </summary>
	/// <param name='allganginfo'>
	/// Allganginfo.
	/// </param>
	private void DisplayAllGangInfo(GM_AllGangInfo allganginfo){
		
		int gang_num = allganginfo.gang.Count;
		// With no unions, the "no union" notice is shown, fast join is hidden, and the guide (if
		// pending) points at anchor 1, the create step.
		if(gang_num == 0)
		{
			transform.Find("Camera/Panel/no_union").gameObject.SetActive(true);
			setFastTrackButton(false);
			
			if(hasGuide)
			{
				Transform guideTransform = transform.Find("Camera/Panel/SystemGuide/1");
				GuideManage.GetInterface().ShowGuide(guideIndex, guideTransform,Vector3.zero);
				createUnionGuide = true;
			}
			
			return;
		}
		else{
			
			if(hasGuide)
			{
				// With unions present, the guide points at anchor 2, the fast-join step.
				Transform guideTransform = transform.Find("Camera/Panel/SystemGuide/2");
				GuideManage.GetInterface().ShowGuide(guideIndex, guideTransform,Vector3.zero);
				createUnionGuide = false;
			}
			
			transform.Find("Camera/Panel/no_union").gameObject.SetActive(false);
			
			// add gang
			gang_list.Clear();
			// The reply's unions are copied into gang_list, then sorted, so rows are cloned in
			// rank order.
			for(int i = 0; i < allganginfo.gang.Count; i++){
				gang_list.Add(allganginfo.gang[i]);
			}
			cocktailSort();
			CloneOneLine(gang_list);
			
			// remove grid
			deleteUIPanel();
			
			// Fast join stays hidden once 3 applications have been confirmed in this window.
			if(applay_num >= 3)
			{
				setFastTrackButton(false);
			}
			else
			{
				setFastTrackButton(true);
			}
		}
	}
	
	private void CloneOneLine(List<GM_GangInfo> info_list)
	{
		// Row i sits 110 units below the template; for example, i = 2 puts it 220 units lower.
		for(int i = 0; i < info_list.Count; i ++)
		{
			GM_GangInfo t = info_list[i];
			
			GameObject clone = Instantiate(m_template_obj) as GameObject;
			clone.SetActive(true);
			// The row is named by its rank padded to ten digits, so rank 7 gives "0000000007".
			clone.name = t.rank.ToString("D10");
			clone.transform.parent = m_template_obj.transform.parent;
			clone.transform.position = m_template_obj.transform.position;
			clone.transform.localScale = m_template_obj.transform.localScale;
			clone.transform.localPosition += (Vector3.down * 110.0f) * i;
			
			
			UILabel name_lab = clone.transform.Find("name").GetComponent<UILabel>();
			name_lab.text = t.name;
			
			UILabel boss_lab = clone.transform.Find("boss").GetComponent<UILabel>();
			boss_lab.text = t.leaderName;
			
			UILabel fight_lab = clone.transform.Find("number").GetComponent<UILabel>();
			fight_lab.text = t.memberNum.ToString() + "/" + t.maxMember.ToString();
		
			
			// rank
			UILabel rank_lab = clone.transform.Find("lb_rank").GetComponent<UILabel>();
			// Ranks above 3 show as a number; ranks 1 to 3 clear the number and show a medal
			// sprite instead.
			if(t.rank > 3)
			{
				rank_lab.text = t.rank.ToString();
			}else
			{
				rank_lab.text = string.Empty;
				GameObject rankImage = clone.transform.Find("rank").gameObject;
				rankImage.SetActive(true);
				UISprite rankSprite = rankImage.GetComponent<UISprite>();
				rankSprite.spriteName = GetRankSpriteName(t.rank);
			}
			
			Transform button_obj = clone.transform.Find("btn-apply");
			
			// An isApply of 0 means already applied, so the button gets the "applay no" caption.
			SwitchApplyBtn(button_obj,(t.isApply == 0)? false : true);
			// The button is renamed with the union id so GetGmId, FindApplyButton and
			// ClickApplayUnion can match it to gang_list.
			button_obj.gameObject.name = "apply_" + t.gmid.ToString();
		}
	}

	
	/// <summary>
	/// Finds the apply button.
	/// </summary>
	/// <returns>
	/// The apply button.
	/// </returns>
	/// <param name='name'>
	/// Name.
	/// </param>
	private Transform FindApplyButton(string name)
	{
		// Searches only active rows, which skips the hidden template; it returns the first child
		// with that name, or null.
		Transform grid_obj = transform.Find("Camera/Panel/Panel-content/grid");
		
		for(int i = 0; i < grid_obj.childCount; i ++)
		{
			Transform one_child = grid_obj.GetChild(i);
			if(one_child.gameObject.activeSelf)
			{
				Transform button = one_child.Find(name);
				
				if(button == null) continue;
				return button;
			}
		}
		return null;
	}
	
	/// <summary>
	/// Gets the much apply.
	/// </summary>
	/// <returns>
	/// The much apply.
	/// </returns>
	private int GetMuchApply()
	{
		// Counts the unions marked as applied (isApply 0).
		int apply_num = 0;
		for(int i = 0; i < gang_list.Count; i ++)
		{
			if(gang_list[i].isApply == 0){apply_num ++;}
		}
		return apply_num;
	}
	
	/// <summary>
	/// Updates all union.
	/// </summary>
	/// <returns>
	/// The all union.
	/// </returns>
	/// <param name='state'>
	/// State.
	/// </param>
	private int updateAllUnion(int state)
	{
		// Marks the first union whose id matches now_applayName with state, then returns the
		// number of applied unions.
		long gmid = GetGmId(now_applayName);
		for(int i = 0; i < gang_list.Count; i++)
		{
			if(gang_list[i].gmid == gmid)
			{
				gang_list[i].isApply = state;
				break;
			}
		}
	
		return GetMuchApply();
	}
	
	/// <summary>
	/// Deletes the UI panels.
	/// </summary>
	private void deleteUIPanel()
	{
		// Destroys the UIPanel components, not the objects, found on the grid and its children.
		UIPanel[] panel_ = transform.Find("Camera/Panel/Panel-content/grid").GetComponentsInChildren<UIPanel>();

		foreach(UIPanel p in panel_)
		{
			if(p == null) continue;
			Destroy(p);
		}
	}
	
	/// <summary>
	/// Gets the gm identifier.
	/// </summary>
	/// <returns>
	/// The gm identifier.
	/// </returns>
	/// <param name='name'>
	/// Name.
	/// </param>
	private long GetGmId(string name)
	{
		// Drops the first six characters (the length of "apply_"), so "apply_1024" gives 1024;
		// long.Parse throws if the rest is not an integer.
		string now_id_str = name.Remove(0,6);
		long now_id = long.Parse(now_id_str);
		return now_id;
	}
	
	
    /// <summary>
    /// Returns the joinin union.
    /// </summary>
    /// <param name='result'>
    /// True or False.
    /// </param>
	public void JoininUnionReturn(PBMessage.GM_Result result)
	{
		string err_stirng = string.Empty;
		// On success, the counter and the row are updated the same way a cancel undoes them. Every
		// outcome, success included, ends in a prompt, and a code not listed here sends an empty
		// message.
		if(result.m_Result == 0)
		{
			applay_num ++;
			now_applayName = "apply_" + result.userData;
			
			updateAllUnion(0);
			if(applay_num >= 3)
			{
				setFastTrackButton(false);
			}
			
			Transform apply_obj = FindApplyButton(now_applayName);
			SwitchApplyBtn(apply_obj,false);
			err_stirng = Localization.Localize("union apply error 1");
		}
		else if(result.m_Result == -1)
		{
			err_stirng = Localization.Localize("union apply error 2");
		}
		else if(result.m_Result == -2)
		{
			err_stirng = Localization.Localize("union apply error 3");
		}
		else if(result.m_Result == -4)
		{
			err_stirng = Localization.Localize("union apply error 5");
		}
		else if(result.m_Result == -5)
		{
			err_stirng = Localization.Localize("union apply error 6");
		}
		else if(result.m_Result == -100)
		{
			err_stirng = Localization.Localize("union apply error 4");
		}
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, err_stirng);
	}
	
	
	/// <summary>
	/// Cancels the apply return.
	/// </summary>
	/// <param name='result'>
	/// Result.
	/// </param>
	private void CancelApplyReturn(int result)
	{
		// A non-negative result counts one application fewer and shows fast join again below 3; a
		// negative result shows the cancel error prompt.
		if(result >= 0)
		{
			applay_num--;
			if(applay_num < 3)
			{
				setFastTrackButton(true);
			}
		}
		else
		{
			string err_stirng = Localization.Localize("union apply Cancel 1");
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, err_stirng);
		}
	}
	
	/// <summary>
	/// Creates the union return.
	/// </summary>
	/// <param name='result'>
	/// Result.
	/// </param>
	public void CreateUnionReturn(int result)
	{
		// Handles server codes (0 and negatives) and local codes 6 to 8 from ClickCreatUnion; -6
		// and 7 share the same message key.
		string err_stirng = string.Empty;
		if(result == 0)
		{
			err_stirng = Localization.Localize("union create error 1");
			
			// A successful create finishes the guide only when the guide was pointing at creating
			// a union.
			if(hasGuide && createUnionGuide)
			{
				hasGuide = false;
				NewGuidanceManage.GetInterface().nofityFinishGuide(guideIndex);
				GuideManage.GetInterface().CloseGuide(guideIndex);
			}
			
			ClickOpenMyUnion();
		}
		else if(result == -1)
		{
			err_stirng = Localization.Localize("union create error 2");
		}
		else if(result == -3)
		{
			err_stirng = Localization.Localize("union create error 4");
		}
		else if(result == -4)
		{
			err_stirng = Localization.Localize("union apply error 5");
		}
		else if(result == -5)
		{
			err_stirng = Localization.Localize("union sensitive");
		}
		else if(result == -6)
		{
			err_stirng = Localization.Localize("union create error 7");
		}
		else if(result == -100)
		{
			err_stirng = Localization.Localize("union create error 5");
		}
		
		else if(result == 7)
		{
			err_stirng = Localization.Localize("union create error 7");
		}
		else if(result == 6)
		{
			err_stirng = Localization.Localize("union create error 6");
		}
		else if(result == 8)
		{
			err_stirng = Localization.Localize("union create error 8");
		}
		
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, err_stirng);
	}
	
	/// <summary>
	/// Opens my union.
	/// </summary>
	private void ClickOpenMyUnion()
	{
		// The scene is fetched before this window closes. The Unity null check skips closing if
		// this component is already destroyed, and the My Union window opens either way.
		GTScene scene = FTCharacterManager.GetManager().GetScene();
		if(this != null) {
			GTWindowManager.CloseFirstForwardWindow();
			GTWindowManager.closeWindow(this.gameObject);
		}
		GTWindowManager.OpenWindow(scene,"ui/scene_union/ui",GTWindow.WindowLayer.Window,typeof(FTWindowsMyUnion));
	}
	
	
	
	/// <summary>
	/// Closes the window.
	/// </summary>
	private void CloseWin()
	{
		PlayAudio(false);
		
		// The window component sits on this same object.
		GTWindow window = transform.GetComponent<FTWindowsApply>();
	
		if(window != null){
			GTWindowManager.CloseWindow(ref window);			
		}
	}
	
	/// <summary>
	/// Two-way bubble sort by ascending rank. For example, [3,1,2] becomes [1,2,3] on the first
	/// forward pass; one more pass with no swaps ends the loop. Equal ranks are never swapped, so
	/// their order is kept.
	/// </summary>
	private void cocktailSort()
	{
		int left = 0;
		int right = gang_list.Count - 1;
		
		bool isSaw = true;
		
		int i;
		
		while(isSaw)
		{
			isSaw = false;
			for(i = left; i < right; i ++){
				if(gang_list[i].rank > gang_list[i + 1].rank){
					swap(i,i+1);
					isSaw = true;
				}
			}
			// After a forward pass the largest rank is in place at right; after a backward pass
			// the smallest is in place at left, so both bounds shrink.
			right --;
			
			for(i = right; i > left; i --){
				if(gang_list[i].rank < gang_list[i-1].rank)
				{
					swap(i,i-1);
					isSaw = true;
				}
			}
			left ++;
		}
	}
	
	private void swap(int index1, int index2)
	{
		GM_GangInfo temp = gang_list[index1];
		gang_list[index1] = gang_list[index2];
		gang_list[index2] = temp;
	}
	
	private void SwitchApplyBtn(Transform target, bool isApply)
	{
		// A null target, such as a button FindApplyButton did not find, is ignored. true shows the
		// apply caption on "btn_4_1_n"; false shows the applied caption on "btn_4_n".
		if(target == null){ return; }
		
		Transform background = target.Find("Background");
		if(isApply)
		{
			FTFunctionClass.ChangeLabeText(target,"text", applay_union_Sprite);
			background.GetComponent<UISprite>().spriteName = "btn_4_1_n";
		}
		else
		{
			FTFunctionClass.ChangeLabeText(target,"text", applay_no_Sprite);
			background.GetComponent<UISprite>().spriteName = "btn_4_n";
		}
	}
	
	/// <summary>
	/// Gets the name of the rank sprite.
	/// </summary>
	/// <returns>
	/// The rank sprite name.
	/// </returns>
	/// <param name='rank'>
	/// Rank.
	/// </param>
	private string GetRankSpriteName(int rank)
	{
		// Ranks 1 to 3 map to medal sprites; any other rank returns null, and CloneOneLine only
		// asks for ranks up to 3.
		switch(rank){
		case 1 : {
			return "label_GH_9";
		}
		case 2 : {
			return "label_GH_10";
		}
		case 3 : {
			return "label_GH_11";
		}
		}
		return null;
	}
	
	/// <summary>
	/// Clicks the help.
	/// </summary>
	/// <param name='go'>
	/// Go.
	/// </param>
	private void ClickHelp(GameObject go)
	{
		PlayAudio(true);
		
		HelpManager.GetInstance().OpenHelpWindow(Help_Layer.Union_system, GTWindow.WindowLayer.Dialog);
	}
	
	/// <summary>
	/// Reads the vip access.
	/// </summary>
	private void ReadVipAccess()
	{
		// Reads the lowest VIP level that grants property type 15 with value 1.
		const string create_union_access = "select min(viplevel) as viplevel from type_vipaccess where propertytype = 15 and propertyvalue == 1";
		
		LocalConifg.getInstance().open("game.db");
		
		localItem item = null;
		LocalConifg.getInstance().getLocalItem(create_union_access,out item);
		// The item is closed even when read() returns false.
		if(item != null){
			if(item.read()){
				createUnionVipLevel = item.getByColumnName("viplevel", 0);
			}
			
			item.close();
		}
	}
}
