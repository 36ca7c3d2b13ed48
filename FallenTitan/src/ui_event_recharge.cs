/*
 * Recharge screen component. On Start it sets fixed labels, registers with the VIP and recharge
 * models, shows VIP progress and builds one item per recharge entry by cloning a template. If
 * recharge data is missing, it asks the recharge model for it and stops; this object is registered
 * with that model under ShowAllRechargeItem, and with the VIP model under returnVipLevel, which
 * match its refresh methods. Clicking an item reads the entry key back from the clone's name. It
 * then either opens the GToken shop or sends a payment request with a fresh order id.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;
using FallenTitan;
using GToken;

public class ui_event_recharge:MonoBehaviour {

	static Wait.WaitTimeOutDel tq = null;
	
	/// <summary>
	/// RegisterMessage runs before ShowAllRechargeItem, so this object is already registered with
	/// both models before ShowAllRechargeItem may request data.
	/// </summary>
	void Start () 
	{

		Initdata();
		RegisterMessage();
	
		SetVipInfo();
		ShowAllRechargeItem();
	}
	/// <summary>
	/// RechargeClose is broadcast with no payload whenever this component is destroyed, however the
	/// window was closed.
	/// </summary>
	void OnDestroy()
	{
	    ClientEvent.singleton().sendEvent(EventId.RechargeClose,null);
	}

	void Initdata()
	{
		Helper.ChangeLabeText(transform,"Panel/Btn_privilege/Label",Localization.Localize("recharge tips 3"));
		Helper.ChangeLabeText(transform,"Panel/recharge/Tips",Localization.Localize("recharge tips 2"));
		Helper.ChangeLabeText(transform,"Panel/bk/title",Localization.Localize("recharge_title"));

		// The privilege button stays visible only when the main scene is a city scene.
		if (FTSceneManager.GetManager().getMainScene().type != SceneType.ST_City)
		{
			Helper.SetVisible(transform, "Panel/Btn_privilege", false);
		}
	}

	/// <summary>
	/// 请求充值信息
	/// </summary>
	void RequestRechargeInfo()
	{
		BaseModel model=ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Recharge);

		if(model!=null)
		{
			// This only notifies the model; no items are built by this call.
			model.notifyfunction("RequestRechargeAllInfo",null);
		}
	}

	/// <summary>
	/// 注册消息接受调用UI
	/// </summary>
	void RegisterMessage()
	{
		// The names registered below match this component's returnVipLevel and ShowAllRechargeItem
		// methods.
		BaseModel model_vip=ModelManager.GetModelManager().GetModelByName(Model_Type.Model_VIP);

		if(model_vip!=null)
		{
			model_vip.RegisterViewObject("returnVipLevel",this.gameObject);
		}

		BaseModel model_recharge = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Recharge);

		if(model_recharge!=null)
		{
			model_recharge.RegisterViewObject("ShowAllRechargeItem",this.gameObject);
		}

	}
	/// <summary>
	/// VIP按键按下
	/// </summary>
	void Btn_PrivilegeOnclicked()
	{
		// The VIP window opens before this recharge window closes itself.
		VIPModel.OpenVIPWindow();
		CloseWindow();
	}

	void Btn_NormalRechargeOnclicked()
	{
		Helper.Log("ui_event_recharge Btn_NormalRechargeOnclicked");

	}

    //跳转到Gtoken充值页面
    void ClickGtoken()
    {
        GTokenController.GetInstance().GoShop();
        return;
    }

	/// <summary>
	/// 进行充值操作
	/// </summary>
	/// <param name="clickobject"></param>
	void RechargeOnclicked(GameObject clickobject)
	{
		// The loading indicator is shown before any check, and its timeout callback stops it.
		// Paths that return early, such as an unparsable name, an unknown id or the GToken shop,
		// leave it to be cleared by that timeout only.
		Wait.showLoad("RegistUser",true,new Wait.WaitTimeOutDel(delegate(string str) { Wait.stopWait(str); }),5);

		int index=0;
		// The clicked object's name is the dictionary key given to the clone in
		// ShowAllRechargeItem. For example, an item named "3" looks up entry 3.
		bool ret=int.TryParse(clickobject.name,out index);
		if(ret)
		{
			RechargeInfo info=RechargeManager.GetInstance().GetRechargeInfoByID(index);

			if (info!=null)
			{
				BaseModel model=ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Recharge);

				if(model!=null)
				{
				    // An entry whose id is -1 goes to the GToken shop instead of creating a
				    // payment.
				    if (RechargeManager.GetInstance().GetRechargeInfoByID(index).id == -1)
				    {
				        ClickGtoken();
				        return;
				    }
				    GM_CreatePayment createpayment=new GM_CreatePayment();

					createpayment.accountid = FTPlayerLocal.accountId;
					createpayment.appid = GameApplicationInformation.getInstance().GameID();//渠道唯一ID
					createpayment.channel = GameApplicationInformation.getInstance().Channel();//渠道ID 

					// gold is needcost times 10, cast to uint; needcost 600 gives 6000. The same
					// amount is passed to the model through SetDiamond.
					createpayment.gold = (uint)(RechargeManager.GetInstance().GetRechargeInfoByID(index).needcost*10);
					// A new GUID in N format is 32 hex digits with no hyphens, so each click gets
					// a distinct order id.
					createpayment.orderid =CreateOrderStr();
					createpayment.platform = (int)GameApplicationInformation.getRunTimePlatform();//平台ID
					createpayment.productid = RechargeManager.GetInstance().GetRechargeInfoByID(index).id;//商品ID
					createpayment.roleid = FTPlayerLocal.roleInfo.m_RoleID;
					createpayment.serverid = FTPlayerLocal.areaId;

					// RequestPay is sent first; then the product id, name, diamond amount and a
					// count of 1 are passed to the model.
					model.notifyfunction("RequestPay", createpayment);
					model.notifyfunction("SetProductID", RechargeManager.GetInstance().GetRechargeInfoByID(index).id);
					model.notifyfunction("SetProductName", RechargeManager.GetInstance().GetRechargeInfoByID(index).name);
					model.notifyfunction("SetDiamond", RechargeManager.GetInstance().GetRechargeInfoByID(index).needcost*10);
					model.notifyfunction("SetCount", 1);
				}
			}
		}
	}


    /// <summary>
    /// 取消按键按下
    /// </summary>
    void CloseWindow()
    {
        if (this.gameObject != null)
        {
            GTWindowManager.closeWindow(this.gameObject);
        }
    }

	void returnVipLevel()
	{
		SetVipInfo();
	}

	void SetGameobjectState(Transform parent,string path,bool flag)
	{
		// A null parent or a missing child is ignored without a message.
		if(parent==null)
		{
			return;
		}

		Transform tran= parent.Find(path);
		if(tran!=null)
		{
			tran.gameObject.SetActive(flag);
		}
	}

	void SetVipInfo()
	{
		PlayerVip pv=PlayerVipMessage.getInterface().getVip();
		// With no PlayerVip available, nothing is updated and the labels stay as they were.
		if(pv==null)
		{
			return;
		}
		int exp=(int)pv.m_vipexp;
		int viplevel=(int)pv.m_viplv;
		int nextlevel=viplevel+1;
		// nextexp is TotalExp for the current level, and shengyu is the experience still missing.
		// For example, exp 150 with nextexp 300 gives shengyu 150 and a half-full slider.
		int nextexp=PlayerVipMessage.getInterface().TotalExp(viplevel);
		int shengyu=nextexp-exp;

        Helper.ChangeLabeText(transform, "Panel/VipInfo/current/level", viplevel.ToString());
        Helper.ChangeLabeText(transform, "Panel/VipInfo/current/vip", "VIP");

		// Levels above 9 are treated as full. The next level and target equal the current ones,
		// the remainder is 0, and the next panel is swapped for the VipFull label.
		if(viplevel>9)
		{
			nextlevel=viplevel;
			nextexp=exp;
			shengyu=0;

			Helper.ChangeLabeText(transform,"Panel/VipInfo/VipFull",Localization.Localize("recharge_vipisfull"));
			SetGameobjectState(transform,"Panel/VipInfo/next",false);
			SetGameobjectState(transform,"Panel/VipInfo/VipFull",true);

		}
		else
		{
			SetGameobjectState(transform,"Panel/VipInfo/next",true);
			SetGameobjectState(transform,"Panel/VipInfo/VipFull",false);
		}
        Helper.ChangeLabeText(transform, "Panel/VipInfo/Progress Bar/jindutiao", exp.ToString() + "/" + nextexp.ToString());

        Helper.ChangeLabeText(transform, "Panel/VipInfo/next/label1", Localization.Localize("recharge tips 0") + shengyu.ToString());
        Helper.ChangeLabeText(transform, "Panel/VipInfo/next/label2", Localization.Localize("recharge tips 1"));
        Helper.ChangeLabeText(transform, "Panel/VipInfo/next/vip", "VIP");
        Helper.ChangeLabeText(transform, "Panel/VipInfo/next/level", nextlevel.ToString());

		
		Transform tran=transform.Find("Panel/VipInfo/Progress Bar");
		if(tran!=null)
		{
			UISlider slider = tran.GetComponent<UISlider>();
			if (slider != null)
			{
				// This is the ratio of current to target experience; at full level it is exp
				// divided by exp.
				slider.sliderValue = (float)exp / (float)nextexp;
			}
		}
	}


	/// <summary>
	/// Draws a number as one sprite per digit by cloning the template at path. For example, level
	/// 12 makes two clones with the sprites vip1 and vip2, and then the grid lays them out.
	/// </summary>
	void SetVipLevel(int level,string path)
	{
		string str_laben=level.ToString();

		Transform tran=transform.Find(path);
		if(tran==null)
		{
			Helper.LogError("ui_event_recharge/setviplevel/tran_clone is null");
			return;
		}

		// Every active sibling of the template, including clones from an earlier call, is
		// destroyed first. The template survives only while it is inactive. GameObject.Destroy is
		// deferred to the end of the frame, so childCount holds steady during the loop.
		for (int i=0; i<tran.parent.childCount; i++)
		{
			Transform child=tran.parent.GetChild(i);
			if(child!=null && child.gameObject.activeSelf==true)
			{
				GameObject.Destroy(child.gameObject);
			}
		}

		for (int j=0; j !=str_laben.Length; j++)
		{
			GameObject clotone=CloneGameObject(tran);
			UISprite item=clotone.GetComponent<UISprite>();
			clotone.transform.localPosition=Vector3.zero;
		
			if(item!=null)
			{
				item.spriteName="vip"+str_laben[j].ToString();
				item.MakePixelPerfect();
				//在这里移动SPRITE的Z轴，避免UI层次变换时候检测不到
				item.transform.localPosition=new Vector3(item.transform.localPosition.x,item.transform.localPosition.y,-10);
			}
		}
        UIGrid grid = tran.parent.GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.Reposition();
        }

	}

	/// <summary>
	/// 显示所有的充值元宝信息
	/// </summary>
	void ShowAllRechargeItem()
	{
	   // A null dictionary means the data is not there yet: the request is sent and nothing is
	   // built.
	   Dictionary<int,RechargeInfo> info=RechargeManager.GetInstance().GetRechargeInfo();

	   if(info==null)
	   {
	        RequestRechargeInfo();
            return ;
	   }

	   Transform tran=transform.Find("DragPanel/Grid/itemclone");
	   if(tran==null)
	   {
	        Helper.LogError("Recharge clone error!--ui_event_recharge.cs");
			return ;
	   }

       // The enumerator is advanced once per iteration for exactly Count steps, so each entry is
       // visited once, in dictionary order.
       Dictionary<int, RechargeInfo>.Enumerator item = info.GetEnumerator();
       string iconname = string.Empty;


	   for (int i=0;i!=info.Count;i++)
	   {
	        item.MoveNext();
	        KeyValuePair<int,RechargeInfo> data=item.Current;
	        GameObject go=CloneGameObject(tran);
	        // The key becomes the clone's name, and RechargeOnclicked parses it back to find the
	        // entry.
	        go.name=data.Key.ToString();
	        go.transform.localPosition=Vector3.zero;

            Helper.ChangeLabeText(go.transform, "extrainfo", data.Value.describe);
            Helper.ChangeLabeText(go.transform, "name", data.Value.name);

            string channelId = GameApplicationInformation.getInstance().Channel();
            Language langType = GameApplicationInformation.language();
            // Price text depends on language and channel. On the two Taiwan store channels,
            // needcost is divided by 100 and shown after a localized prefix, so 3000 shows 30. For
            // Korean or Southeast, it is divided by 100 with a suffix, and a cost not above zero
            // leaves the label empty. Otherwise the raw needcost is shown with the suffix.
            if (langType == Language.Taiwan)
            {
                if (channelId.Equals("twgoogleplay") || channelId.Equals("twappstore"))
                {
                    Helper.ChangeLabeText(go.transform, "needmoney", Localization.Localize("recharge_money_tw_dollar 0") + " " + (data.Value.needcost / 100.0));
                }
                else
                {
                    if (langType == Language.Koren || langType == Language.Southeast)
                    {
                        float money = data.Value.needcost / 100f;
                        Helper.ChangeLabeText(go.transform, "needmoney", money.ToString() + Localization.Localize("recharge_money 0"));

                        if (data.Value.needcost > 1E-08)
                        {
                            Helper.ChangeLabeText(go.transform, "needmoney", money.ToString() + Localization.Localize("recharge_money 0"));
                        }
                        else
                        {
                            Helper.ChangeLabeText(go.transform, "needmoney", string.Empty);
                        }
                    }
                    else
                    {
                        Helper.ChangeLabeText(go.transform, "needmoney", data.Value.needcost.ToString() + Localization.Localize("recharge_money 0"));
                    }
                }
            }
            else
            {
                if (langType == Language.Koren || langType == Language.Southeast)
                {
                    float money = data.Value.needcost / 100f;
                    Helper.ChangeLabeText(go.transform, "needmoney", money.ToString() + Localization.Localize("recharge_money 0"));

                    if (data.Value.needcost > 1E-08)
                    {
                        Helper.ChangeLabeText(go.transform, "needmoney", money.ToString() + Localization.Localize("recharge_money 0"));
                    }
                    else
                    {
                        Helper.ChangeLabeText(go.transform, "needmoney", string.Empty);
                    }
                }
                else
                {
                    Helper.ChangeLabeText(go.transform, "needmoney", data.Value.needcost.ToString() + Localization.Localize("recharge_money 0"));
                }
            }

            // Entries without an icon name fall back to the sprite named 14.
            if (data.Value.iconname != null)
            {
                iconname = data.Value.iconname;
            }
            else
            {
                iconname = "14";
            }
            Helper.ChangeSprite(go.transform, "icon", iconname);

            Transform icontran = go.transform.Find("icon");
            if (icontran != null)
            {
                // The icon scale is set to 70 by 70 after the sprite change.
                icontran.localScale = new Vector3(70, 70, 1);
            }
	   }

	   // The grid is repositioned once, after all clones have been added.
	   UIGrid grid=tran.parent.GetComponent<UIGrid>();
	   if(grid!=null)
	   {
	       grid.Reposition();
	   }
	}
	/// <summary>
	/// 克隆模板
	/// </summary>
	GameObject CloneGameObject(Transform   clone)
	{
			// The three overloads chain together: a Transform resolves to its GameObject, which is
			// then cloned under its own parent.
			if(  clone == null )
			{
				return null;
			}
			return CloneGameObject( clone.gameObject);
	}

    

	/// <summary>
	///克隆模版(GAMEOBJECT)
	/// </summary>
	GameObject CloneGameObject(GameObject clone )
	{
		if(  clone == null  )
		{
			return null;
		}
		// The template's parent becomes the clone's parent, so clones end up as siblings of the
		// template.
		return CloneGameObject(clone.transform.parent.gameObject, clone);
	}

	/// <summary>
	/// 克隆子物体
	/// </summary>
	GameObject CloneGameObject(GameObject parent,GameObject  clone)
	{
		GameObject go = null;
		if( parent != null && clone!=null)
		{
			// Each clone has its position and scale reset and is made active. Null is returned if
			// the parent or the template is missing.
			go = (GameObject)GameObject.Instantiate(clone);
			go.transform.parent = parent.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;
			go.SetActive( true );
		}
		return go;
	}

	/// <summary>
	/// 生成订单号
	/// </summary>
	public string CreateOrderStr()
	{
		return System.Guid.NewGuid().ToString("N");
	}


   
	
	
}
