/*
 * Builds the star reward window from the server's open-reward reply. Init registers
 * AddRewardReturn with the choose-dungeon model, hides the row template and creates one row per
 * reward tier. Each row and its get button are named after the tier's star count, zero-padded
 * below 100. That name is the key used to parse clicks and to find the row again when the server
 * confirms a claim. After a successful claim the row is removed, and the window reports either
 * that no rows remain or which tier is still claimable, for the red-point indicator.
 */
using UnityEngine;
using System.Collections;
using FallenTitan;
using PBMessage;
using ZalveFen;
using System.Collections.Generic;
public class FBStarReward_Listen : MonoBehaviour {
	BaseModel model;
	UIGrid grid;
	GameObject template_obj;
	// Use this for initialization
	public void Init (GM_FBSection_AddRewardOpen_Return addReward_return) {
		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB);
		if (null == model) {
			return;
		}
		model.RegisterViewObject("AddRewardReturn",this.gameObject);		
		grid = transform.Find("Camera/Panel/Anchor/Panel/table").GetComponent<UIGrid>();
		template_obj = transform.Find("Camera/Panel/Anchor/Panel/table/template").gameObject;
		// The template stays in the grid as an inactive child, which AddRewardReturn allows for
		// when it counts children.
		template_obj.SetActive(false);
		AddRewardOpen_return(addReward_return);
	}

	void Update () {
	
	}

	void AddRewardOpen_return(GM_FBSection_AddRewardOpen_Return addReward_return)
	{
		UILabel star_num = transform.Find("Camera/Panel/Anchor/now_star/num").GetComponent<UILabel>();
		star_num.text = addReward_return.allStar.ToString();
		for(int i = 0; i < addReward_return.rewards.Count; i++)
		{
			GM_StarReward temp_reward = addReward_return.rewards[i];
			if(null == temp_reward)
			{
				continue;
			}
			GameObject item_obj = Instantiate(template_obj) as GameObject;
			item_obj.SetActive(true);
			// 10 stars gives "010" and 150 gives "150"; the button and AddRewardReturn use the
			// same padding, so the lookups match.
			if(temp_reward.needStar < 100)
			{
				item_obj.name = "0"+ temp_reward.needStar.ToString();
			}
			else
			{
				item_obj.name = temp_reward.needStar.ToString();
			}
			item_obj.transform.parent = template_obj.transform.parent;
			item_obj.transform.localScale = Vector3.one;
			item_obj.transform.localPosition = Vector3.zero;
			string show_text = string.Format(Localization.Localize("star reach num 0"), temp_reward.needStar);
			UILabel min_star = item_obj.transform.Find("number").GetComponent<UILabel>();
			min_star.text = show_text;
			// The detail block is shifted right by the label's rendered width so it follows the
			// text.
			float offset = min_star.relativeSize.x * min_star.transform.localScale.x;
			Transform info = item_obj.transform.Find("detail");
			info.localPosition = info.localPosition + Vector3.right * offset;
			FTImageButton get_btn = item_obj.transform.Find("get_btn").GetComponent<FTImageButton>();
			if(temp_reward.needStar < 100)
			{
				get_btn.name = "0" + temp_reward.needStar.ToString();
			}
			else
			{
				get_btn.name = temp_reward.needStar.ToString();
			}
			//是否开启
			if(temp_reward.status == 0)
			{
				get_btn.target.spriteName = "btn_4_1_";
				get_btn.normalSprite = "btn_4_1_";
				get_btn.pressedSprite = "btn_4_1_";
				get_btn.disabledSprite = "btn_4_1_";
			}
			else
			{
				get_btn.target.spriteName = "btn_4_n";
				get_btn.normalSprite = "btn_4_n";
				get_btn.pressedSprite = "btn_4_h";
				get_btn.disabledSprite = "btn_4_h";
				// The 10-star tier shows its guide marker only when it can be claimed.
				if(temp_reward.needStar == 10)
				{
					GameObject temp_guide = item_obj.transform.Find("TaskGuide").gameObject;
					if(null != temp_guide)
					{
						temp_guide.SetActive(true);
					}
				}
			}
			UpdateRewardGoods(item_obj,temp_reward.info);
		}
	}

	void UpdateRewardGoods(GameObject obj, List<GM_StarRewardInfo> list)
	{
		// Reward i goes to slot goods_{i+1}. Rewards beyond the prefab's slots are skipped, and
		// those with no local object leave their slot hidden.
		for(int i = 0; i < list.Count; i++)
		{
			string goods = string.Format("goods_{0}",i + 1);
			Transform goods_obj = obj.transform.Find(goods);
			if(null == goods_obj)
			{
				continue;
			}
			goods_obj.gameObject.SetActive(false);

			GM_StarRewardInfo temp_info = list[i];
			Type_Object temp_object = Local_Type_Object.getInstance().GetObj((uint)temp_info.rewardID);
			if(null == temp_object)
			{
				continue;
			}

			goods_obj.gameObject.SetActive(true);
			UITexture goods_icon = goods_obj.Find("icon").GetComponent<UITexture>();
			string textureUrl = string.Format("icon/{0}",temp_object.m_objecticon);
			StartCoroutine(setTexture(textureUrl, goods_icon));

			UILabel goods_num = goods_obj.Find("num").GetComponent<UILabel>();
			goods_num.text = string.Format("x{0}", temp_info.rewardNum);
		}
	}

	void ClickGetReward(GameObject btn)
	{
		// A padded name such as "010" parses back to 10.
		int temp_num = int.Parse(btn.name);
		if(temp_num == 10)
		{
			GameObject temp_guide = btn.transform.parent.Find("TaskGuide").gameObject;
			GameObject back_guide = transform.Find ("Camera/Panel/Anchor/bk/return/TaskGuide").gameObject;
			if(null != temp_guide && temp_guide.activeSelf)
			{
				temp_guide.SetActive(false);
				if(null != back_guide)
				{
					back_guide.SetActive(true);
				}
			}
		}
		
		// Tiers needing more stars than the player has are refused locally, and no request is
		// sent.
		if(temp_num > FBManage.getInitialize().star_num)
		{
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("star now num"));
			return;
		}
		GM_FBSection_GetAddReward_Request get_reward = new GM_FBSection_GetAddReward_Request();
		get_reward.needStar = temp_num;
		model.notifyfunction("requestAddReward", get_reward);
	}

	void AddRewardReturn(GM_FBSection_AddReward_Result addReward_result)
	{
		// The result code picks the localization key, for example "get reward 1".
		string show_err = string.Format("get reward {0}", addReward_result.result);
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(show_err));
		if(addReward_result.result == 1)
		{
			string item_name = string.Empty;
			if(addReward_result.needStar < 100)
			{
				item_name = "0" + addReward_result.needStar.ToString();
			}
			else
			{
				item_name = addReward_result.needStar.ToString();
			}
			Transform item_obj = grid.transform.Find(item_name);
			if(null != item_obj)
			{
				// Destroyed immediately, so childCount below already leaves out this row.
				DestroyImmediate(item_obj.gameObject);
			}

			grid.repositionNow = true;
		
			// A single remaining child is the template, so no reward rows are left.
			if (grid.transform.childCount == 1) {
						ClientEvent.singleton ().sendEvent (EventId.NotifyFBGiftDistory, null);
			
			} else {
				for (int i =0; i!=grid.transform.childCount; i++) {
					if(grid.transform.GetChild(i).gameObject.name != "template")
					{
						Transform subIitem = grid.transform.GetChild(i);
						// The get button shares its row's name, so it is found by that name.
						GameObject get_btn = subIitem.Find(subIitem.gameObject.name).gameObject;
						FTImageButton btn = get_btn.GetComponent<FTImageButton>();
						if(btn.target.spriteName == "btn_4_n")
						{
							int temp_starNum =int.Parse (btn.name);
							// Reports the first remaining claimable tier and stops; if none is
							// found, the red point is switched off after the loop.
							ClientEvent.singleton().sendEvent(EventId.NotifyShowRedPoint, new SetShowRedPoint(true,temp_starNum));
							return ;
						}
					}
				}
				 ClientEvent.singleton().sendEvent(EventId.NotifyShowRedPoint,new SetShowRedPoint(false,0));
			}

		}
	}


	void CloseWin()
	{
		GTWindow mUI = transform.GetComponent<FTWinodowsFBReward>();
		if (mUI != null) {
			GTWindowManager.CloseWindow(ref mUI);			
		}
	}

	public IEnumerator setTexture(string texturename,UITexture texture)
	{		
		PakFileManager pFileManger = PakFileManager.getInstance();
		if(pFileManger == null)
		{
			yield return 0;
		}
		TextureHolder holder = new TextureHolder();		
		yield return StartCoroutine(pFileManger.getTextureFromPak(texturename,holder));		
		texture.mainTexture = holder.m_Texture;
		texture.shader = Shader.Find("Unlit/Transparent Colored");
	}
}
