/*
 * Shows the detail panel of one everyday-reward activity. Start sets the title and icon from
 * EverydayRewardModel for activeID, using a fixed icon when the activity is not found. It then
 * registers this object for the "ReturnArenaDetail" view key, shows the "detail" wait and asks the
 * model for the detail. ReturnArenaDetail stops the wait and stores the claim count, new-record
 * flag and log lines, and ShowDetail writes them to labels.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using PBMessage;
using System;

public class UI_RewardTemplate2 : MonoBehaviour
{
	Transform panelTrans;

	/// <summary>
	/// Read in Start, so it must be set before Start runs.
	/// </summary>
	public int activeID;
	int receiveCount;
	bool hasNewRecord;
	List<string> recordList;

	EverydayRewardModel erModel;

	void Start ()
	{
		panelTrans = transform.Find("Camera/Panel/Anchor");
		
		erModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EverydayReward) as EverydayRewardModel;
		
		if(erModel != null)
		{
			EverydayReward activeInfo = erModel.FindActive(activeID);
			
			if(activeInfo != null)
			{
				FallenTitan.FTFunctionClass.ChangeLabeText(panelTrans,"bk/title",activeInfo.ActiveName);
		
				UITexture holder = panelTrans.Find("reward/Texture").GetComponent<UITexture>();
				
				if(holder != null)
				{
					holder.mainTexture = PakFileManager.getInstance().getTextureFromPak(activeInfo.IconPath.Insert(0,"icon/"));
				}
			}
			else
			{
				UITexture holder = panelTrans.Find("reward/Texture").GetComponent<UITexture>();
				
				if(holder != null)
				{
					holder.mainTexture = PakFileManager.getInstance().getTextureFromPak("icon/1306530030.png");
				}
			}
			
			erModel.RegisterViewObject("ReturnArenaDetail",gameObject);
			
			Wait.showLoad("detail");
			
			erModel.notifyfunction("RequestArenaDetail",activeID);
		}
	}
	
	/// <summary>
	/// Reverses Start: unregisters the view key and passes this object to restoreReward when it is
	/// set. The wait is stopped even when no model was found.
	/// </summary>
	void OnDestroy()
	{
		if(erModel != null)
		{
			erModel.UngisterViewObject("ReturnArenaDetail",gameObject);
			
			if(erModel.restoreReward != null)
			{
				erModel.restoreReward(gameObject);
			}
		}
		
		Wait.stopWait("detail");
	}
	
	void ReturnArenaDetail(GM_JJDetail pdata)
	{
		Wait.stopWait("detail");
		
		if(pdata == null)
			return;
		
		receiveCount = pdata.hadAchieve;
		hasNewRecord = pdata.hadnew == 0;
		recordList = pdata.logStr;
		
		ShowDetail();
	}
	
	void ShowDetail()
	{
		// For example, receiveCount 3 becomes "[fcf923]3[-]", which the localized format string
		// places in the label.
		string countText = string.Join(string.Empty,new string[]{"[fcf923]",receiveCount.ToString(),"[-]"});
		FallenTitan.FTFunctionClass.ChangeLabeText(panelTrans,"Label",string.Format(Localization.Localize("everyday reward receive count"),countText));
		
		// With no log lines the count label is still set, but the new-record and log labels stay
		// as they are.
		if(recordList == null || recordList.Count == 0)
			return;
			
		if(hasNewRecord)
		{
			FallenTitan.FTFunctionClass.ChangeLabeText(panelTrans,"Panel/offset/Label1",Localization.Localize("everyday reward new"));
		}
			
		StringBuilder stb = new StringBuilder();
		
		for(int i = 0;i < recordList.Count;i++)
		{
			stb.Append(recordList[i]);
			
			// Newlines go only between lines, so three records give two line breaks and no
			// trailing one.
			if(i + 1 != recordList.Count)
			{
				stb.AppendLine();
			}
		}
		
		FallenTitan.FTFunctionClass.ChangeLabeText(panelTrans,"Panel/offset/Label2",stb.ToString());
	}
}
