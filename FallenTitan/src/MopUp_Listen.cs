/*
 * Runs the sweep panel. OnSliderChange shows the chosen sweep count, its fatigue cost and the
 * available count of one bag item. requestAuqGoods sends the sweep request through the model under
 * a "mopup" wait, and returnSweepFb either routes the error code or builds one result row per
 * drop. CloseMopupResult destroys those rows, resets the count to 1 and refreshes the labels.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using PBMessage;
using ZalveFen;
using FallenTitan;

public class MopUp_Listen : MonoBehaviour
{
	
	private UILabel kill_label;
	private UILabel tired_label;
	private UILabel chooseNum_label;
	
	private GameObject template_obj;
	private GameObject mopupResult;
	private List<GameObject> obj_list;

	private BaseModel model;

	/// <summary>
	/// The chosen sweep count; it starts at 1 and goes back to 1 each time the result closes.
	/// </summary>
	private int currentnum = 1;
	
	private int saojuan_num;
	private UILabel moupjuan_label;
	private Bag bag;
	
	// Use this for initialization
	void Start () 
	{
		OnSliderChange();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	private void OnSliderChange()
	{			
		chooseNum_label.text=currentnum.ToString();
		kill_label.text = currentnum.ToString();
		// Each sweep costs 10 fatigue, e.g. 3 sweeps show 30.
		tired_label.text = (currentnum*10).ToString();
		saojuan_num = bag.getAllcountBytypeid(1306530039);
		if(saojuan_num <=0)
		{
			moupjuan_label.text = "0";
		}else {
			// Shows the smaller of the owned count and the chosen count, e.g. owning 3 with 5
			// chosen shows 3, and owning 10 shows 5.
			int tes = saojuan_num - currentnum <=0? saojuan_num:currentnum;
		moupjuan_label.text = tes.ToString();
		}
	}
	
	public void requestAuqGoods(int fb_id,int fb_lv)
	{
		PlayAudio(true);
		// Zero fatigue is handled like server error 1, which opens the fatigue window without
		// sending a request.
		if(FTPlayerLocal.roleInfo.m_tiredValue == 0)
		{
			sweepFbError(1);
			return;
		}
		// The wait key "mopup" must match the one in returnSweepFb, or the wait is never stopped.
		Wait.startWait("mopup");
		GM_SweepFBRequest info = new GM_SweepFBRequest();
		info.fbtypeid = fb_id;
		info.hardLV = fb_lv;
		info.sweepNum = currentnum;
		model.notifyfunction("requestSweepFB",info);
	}
	private void returnSweepFb(GM_SweepFBReturn sweepfb)
	{
		// The wait stops before the result check, so an error also ends it.
		Wait.stopWait("mopup");
		if(sweepfb.result !=0)
		{
			sweepFbError(sweepfb.result);
			return;
		}
		
		obj_list.Clear();
		UIPanel panel = transform.Find("mopupResult/offset/Body/Panel").GetComponent<UIPanel>();
		panel.transform.localPosition = new Vector3(0,0,-5);
		// The panel position and clip range are reset before the rows are added, so each result
		// starts from the top.
		panel.clipRange = new Vector4(0,-83,500,360);
		UILabel exp_label = transform.Find("mopupResult/offset/Body/exp/num").GetComponent<UILabel>();
		exp_label.text = sweepfb.getExp.ToString();
		UILabel huangjin_label = transform.Find("mopupResult/offset/Body/gold/num").GetComponent<UILabel>();
		huangjin_label.text = sweepfb.getGold.ToString();
		
		for(int i=0;i<sweepfb.sweepFBDrop.Count;i++)
		{
			GM_SweepFBDrop drop = sweepfb.sweepFBDrop[i];
			GameObject obj = Instantiate(template_obj) as GameObject;
			obj.SetActive(true);
			obj.transform.parent = template_obj.transform.parent;
			obj.transform.localScale = Vector3.one;
			// Rows are stacked 120 units apart downward, e.g. the third drop sits at y = -240.
			obj.transform.localPosition = Vector3.down * 120 * i;
			
			Type_Object type_obj = Local_Type_Object.getInstance().GetObj((uint)drop.objectTypeid);
			
			string str = "icon/" + type_obj.m_objecticon;
			
			UITexture texture = obj.transform.Find("icon").GetComponent<UITexture>();
			// The icon loads asynchronously, so it can appear after the row is already visible.
			StartCoroutine(setTexture(str,texture));
			
			UILabel name_label = obj.transform.Find("name").GetComponent<UILabel>();
				name_label.text = type_obj.m_name+"*"+drop.num;
			
			obj_list.Add(obj);
		}
		
		mopupResult.SetActive(true);
	}
	//关闭扫荡获取结果
	private void CloseMopupResult(GameObject obj)
	{ 
		PlayAudio(false);
		// Removing the alpha tween and resetting the scale restores the button for its next use.
		TweenAlpha alpha = obj.GetComponent<TweenAlpha>();
		if(alpha != null)
		{
			obj.transform.localScale = Vector3.one;
			Destroy(alpha);
		}
		
		// Every cloned row is destroyed before the list is cleared, so the next result starts
		// empty.
		for(int i=0;i < obj_list.Count;i++)
		{
			Destroy(obj_list[i]);
		}
		
		obj_list.Clear();
		
		mopupResult.SetActive(false);
		
		currentnum = 1;
		
		OnSliderChange();
	}
	
	private void sweepFbError(int result)
	{
		// Code 1 opens the fatigue window as a dialog, codes 2 to 4 show localized prompts, and
		// any other code does nothing.
		switch(result)
		{
		case 1:
			
			GTScene cur_scene = FTCharacterManager.GetManager().GetScene();
			GTWindowManager.OpenWindow(cur_scene, "ui/scene_chooseFB/fatigue",GTWindow.WindowLayer.Dialog, typeof(FTWindowsFatigue));
			
			break;
		case 2:
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("union persent 2"));
			break;
		
		case 3:
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("dungeon ret 5"));
			break;
		case 4:
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("dungeon ret 16"));
			break;
		}
	}
	void PlayAudio(bool isOpen)
	{
		if(isOpen)
		{
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		}else 
		{
			StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		}
	}
	
	/// <summary>
	/// Waits for the pak manager to fill the holder, then assigns the texture and an unlit
	/// transparent shader; it exits early if there is no manager.
	/// </summary>
	public IEnumerator setTexture(string texturename, UITexture texture)
	{
		PakFileManager pFileManger = PakFileManager.getInstance();
		if(pFileManger == null)
		{
			yield break;
		}
		TextureHolder holder = new TextureHolder();
		
		yield return StartCoroutine(pFileManger.getTextureFromPak(texturename,holder));
		texture.mainTexture = holder.m_Texture;
		texture.shader = Shader.Find("Unlit/Transparent Colored");
	}
}
