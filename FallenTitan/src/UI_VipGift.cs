/*
 * Lists the gift bags of the activity fixed by ActiveID. Start sets the title, registers for the
 * "ReturnRewardDetail" view key, shows the "detail" wait and asks the model for the detail.
 * ReturnRewardDetail builds one row per gift bag by cloning template transforms, and OnDestroy
 * undoes the registration.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;

public class UI_VipGift : MonoBehaviour
{
	const int ActiveID =  204;
	
	EverydayRewardModel erModel;
	
	Transform panelTrans;

	void Start () 
	{
		panelTrans = transform.Find("Camera/Panel/Anchor");
		
		erModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EverydayReward) as EverydayRewardModel;
		
		if(erModel != null)
		{
			EverydayReward activeInfo = erModel.FindActive(ActiveID);
			
			if(activeInfo != null)
			{
				FallenTitan.FTFunctionClass.ChangeLabeText(panelTrans,"bk/title",activeInfo.ActiveName);
			}
			
			erModel.RegisterViewObject("ReturnRewardDetail",gameObject);
			
			Wait.showLoad("detail");
			
			erModel.notifyfunction("RequestRewardDetail",ActiveID);
		}
	}
	
	void OnDestroy()
	{
		if(erModel != null)
		{
			erModel.UngisterViewObject("ReturnRewardDetail",gameObject);
			
			if(erModel.restoreReward != null)
			{
				erModel.restoreReward(gameObject);
			}
		}
		
		Wait.stopWait("detail");
	}
	
	void ReturnRewardDetail(GM_Detail pdata)
	{
		Wait.stopWait("detail");
		
		if(pdata == null)
			return;
		
		List<GM_Simple> vlist = pdata.giftbaglist;
		
		if(vlist == null || vlist.Count == 0)
			return;
		
		// item and reward are templates: item is cloned once per gift bag under Panel/offset, and
		// reward once per object inside that row.
		Transform item = panelTrans.Find("item");
		Transform reward = panelTrans.Find("reward");
		Transform offset = panelTrans.Find("Panel/offset");
		
		for(int i = 0;i < vlist.Count;i++)
		{
			GM_Simple vip = vlist[i];
			
			Transform vipTrans = item.Clone(offset).transform;
			
			// Rows stack downward 162 units apart, so row 2 sits 324 below the template's
			// position.
			vipTrans.localPosition -= 162 * i * Vector3.up;
			
			FallenTitan.FTFunctionClass.ChangeLabeText(vipTrans,"vip/Label",vip.giftbagname);
			
			List<GM_DayObject> oList = vip.objlist;
			
			// A bag without objects still gets its row and name.
			if(oList == null || oList.Count == 0)
				continue;
			
			for(int j = 0;j < oList.Count;j++)
			{
				Transform rewardTrans = reward.Clone(vipTrans).transform;
				// Rewards run rightward 131 units apart within a row, so the third one (j = 2)
				// sits 262 across.
				rewardTrans.localPosition += 131 * j * Vector3.right;
				
				GM_DayObject targetObj = oList[j];
				Type_Object to = Local_Type_Object.getInstance().GetObj((uint)targetObj.objectID);
				
				UITexture texture = rewardTrans.Find("Texture").GetComponent<UITexture>();
				UILabel nlabel = rewardTrans.Find("Label (name)").GetComponent<UILabel>();
				
				// When GetObj returns null, a UI_DynamicIcon is attached and its fields are set
				// right away; Unity runs its Start later, which loads the object by typeId. Its
				// sprite is never set, so ShowIcon skips the frame.
				if(to != null)
				{
					Utility.SetTexture(to,texture);
					nlabel.text = to.m_name.Insert(0,to.s_color);
				}
				else
				{
					UI_DynamicIcon di = rewardTrans.gameObject.AddComponent<UI_DynamicIcon>();
					
					di.texture = texture;
					di.label = nlabel;
					
					di.typeId = (uint)targetObj.objectID;
				}
				
				// Counts of 1 or less leave the template's count label unchanged.
				if(targetObj.objectNum > 1)
				{
					FallenTitan.FTFunctionClass.ChangeLabeText(rewardTrans,"Label",Utility.GetNum(targetObj.objectNum));
				}
			}
		}
	}
}
