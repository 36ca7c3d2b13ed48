/*
 * Shows the current fatigue against the VIP fatigue cap, the remaining purchase count and price, a
 * countdown to the next full hour, and a list of guide buttons that lead elsewhere. Start reads
 * server time, player fatigue, VIP level and FBManage purchase data once and fills the labels,
 * slider sprite and cloned guide items. Update then counts the stored seconds down once per
 * elapsed second and closes the window when they reach zero. GetNum supplies the VIP limits from
 * the local "game.db" table for both the cap and the purchase count.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class FTWindowsDeficecy : GTWindow
{
	/// <summary>
	/// Routes image-button clicks to GTUIImageButtonOnClick once LoadUI has registered it with the
	/// window.
	/// </summary>
	GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();
	
	private List<GuidePath> list ;
	/// <summary>
	/// Points to the most recent instance whose LoadUI has run, because LoadUI overwrites it on
	/// each Start.
	/// </summary>
	public static GTWindow mUI;
	private UISprite fatigue_sprite;
	/// <summary>
	/// Only a button named "return" is handled: it plays the close sound and then closes this
	/// window through the window manager.
	/// </summary>
	public void GTUIImageButtonOnClick (GameObject obj)
	{
		if (obj.name == "return") {
			PlayAudio(false);
			GTWindow wind = this;
			ZalveFen.GTWindowManager.CloseWindow (ref wind);
		}
	}
	void Start ()
	{
		LoadUI ();
		
		// Seconds left until the next full hour of server time, e.g. at 14:20:30 this is 54000 -
		// 51630 = 2370; at 23:xx the target is 86400, so the result stays positive.
		DateTime time = FTServerTimer.Instance().getServerDataTime();
		second = time.Hour*3600 + time.Minute*60 + time.Second;
		int hour = (time.Hour + 1)*3600;
		
		second = hour-second;
		
		Transform time_trans = transform.Find("Camera/Panel/back/time");
		if(time_trans != null)
			time_label = time_trans.GetComponent<UILabel>();
		// Turns on the per-frame countdown in Update.
		is_update = true;

		PlayerVip vip = PlayerVipMessage.getInterface().getVip();
		// Property type 0 gives the fatigue cap and type 4 the purchase count for this VIP level;
		// GetNum returns 0 if the row is missing.
		int tired_level = GetNum(0,(int)vip.m_viplv);
		int now_tired = FTPlayerLocal.roleInfo.m_tiredValue;
		int total_num = GetNum(4,(int)vip.m_viplv);

		Transform content_trans = transform.Find("Camera/Panel/back/bar/value");
		if(content_trans != null)
		{
			UILabel tired_label = content_trans.GetComponent<UILabel>();
			tired_label.text = now_tired+"/"+tired_level.ToString();
		}
		
		Transform huanling_trans = transform.Find("Camera/Panel/Slider/hd");
		if(huanling_trans != null)
		{
			fatigue_sprite = huanling_trans.GetComponent<UISprite>();
			if(fatigue_sprite != null)
			{
				// The fill ratio is current over cap, e.g. 60/120 fills half the sprite.
				float value = ((float)now_tired) / ((float)tired_level);
				fatigue_sprite.fillAmount = value;
			}
		}
		
		Transform diamond_trans = transform.Find("Camera/Panel/buy/goods/detail/price");
		if(diamond_trans != null)
		{
			UILabel diamond_label = diamond_trans.GetComponent<UILabel>();
			if(diamond_label != null)    
			{
				diamond_label.text = FBManage.getInitialize().now_diamond.ToString();    
			}
		}
		
		// Shows the purchases made so far against the VIP total, e.g. 2/5.
		string str = Localization.Localize("dungeon drug 6")+FBManage.getInitialize().now_num.ToString()+"/"+total_num.ToString();

		Transform value_trans = transform.Find("Camera/Panel/buy/num");
		if(value_trans != null)
		{
			UILabel value_label = value_trans.GetComponent<UILabel>();
			if(value_label != null)
				value_label.text = str;
		}

		Transform cost_trans = transform.Find("Camera/Panel/buy/goods/detail/value");
		if(cost_trans != null)
		{
			UILabel cost_label = cost_trans.GetComponent<UILabel>();
			if(cost_label != null)
			{
				cost_label.text = FBManage.getInitialize().now_buy_tired+Localization.Localize("FB tired");
			}
		}
		
		// Reusing and clearing the list keeps a repeated Start from stacking duplicate entries.
		if(list == null)
		{
			list = new List<GuidePath>();
		}else
		{
			list.Clear();
			
		}

		GuidePath point2 = new GuidePath(Localization.Localize("dhplz"),1304,6,1);
		list.Add(point2);
		
		GuidePath point3 = new GuidePath(Localization.Localize("cj3v3jj"),11000,6,1);
		list.Add(point3);
		
		GuidePath point4 = new GuidePath(Localization.Localize("cjjdzd"),34,2,1);
		list.Add(point4);

		if(list != null && list.Count > 0)
		{
			Transform path_trans = transform.Find("Camera/Panel/jump/content/item");
			Transform jump_content = transform.Find("Camera/Panel/jump/content");
			UITable content_tab = null;
			if(jump_content != null)
				content_tab = jump_content.GetComponent<UITable>();
			if(path_trans != null)
			{
				// The template stays hidden; only the clones made from it are displayed.
				path_trans.gameObject.SetActive(false);
			}
			if(path_trans != null)
			{
				for(int i=0;i<list.Count;i++)
				{
					// Makes one clone per guide entry from the template, passing the index as a
					// string.
					GameObject obj  = MathOperation.Clone(path_trans, i+string.Empty);
					GuidePath point = list[i];
					// Only the first entry gets a different background sprite.
					if(i == 0)
					{
						UISprite sprite = obj.transform.Find("Background").GetComponent<UISprite>();
						sprite.spriteName = "btn_4_1_n";
					}
					if(point != null)
					{
						FTFunctionClass.ChangeLabeText(obj.transform, "Label", point.path);
						// Each button keeps its entry's guideId and guideType and gets CloseWindow
						// as its callback, so this window can close when the guide runs.
						UI_GuideBtn button = obj.AddComponent<UI_GuideBtn>();
						button.Init(point.guideId,point.guideType,CloseWindow);	
					}
				}
			}
			if(content_tab != null)
			{
				// Lays out the new clones after they are all added, so they do not overlap at the
				// template's position.
				content_tab.Reposition();
			}
		}
	}
	
	/// <summary>
	/// is_update gates the countdown; second holds the seconds still remaining, as set in Start.
	/// </summary>
	private bool is_update;
	private int second;
	private UILabel time_label;
	
	/// <summary>
	/// Collects frame time until a full second has passed, then second is decremented.
	/// </summary>
	private float m_time;
	void Update ()
	{
		if(time_label != null && is_update)
		{
			m_time = m_time + Time.deltaTime;
			if(m_time >= 1){
				second--;
				m_time = 0;
			}
			string str = StringDay(second);
			str += Localization.Localize("everytime add 10");
			time_label.text = str;
			
			// Stops updating before closing, so the close happens only once.
			if(second <= 0)
			{
				is_update = false;
				GTWindow wind = this;
				GTWindowManager.CloseWindow(ref wind);
			}
		}
	}
	
	/// <summary>
	/// Called by the guide buttons; it closes this window by its GameObject.
	/// </summary>
	void CloseWindow(GameObject go)
	{
		GTWindowManager.closeWindow(gameObject);
	}
	/// <summary>
	/// Must run before any click, since it attaches the delegate and registers this instance with
	/// the base window.
	/// </summary>
	void LoadUI ()
	{
		imageButtonDelegate.onClick = GTUIImageButtonOnClick;
		mUI = this;
		mUI.SetImageButtonDelegate (imageButtonDelegate);
	}
	void PlayAudio (bool isOpen)
	{
		if (isOpen) {
			StartCoroutine (AudioManager.singleton ().playEff ("uieffect/OpenWindow.mp3"));
		} else {
			StartCoroutine (AudioManager.singleton ().playEff ("uieffect/CloseWindow.mp3"));
		}
	}
	
	void ClickOpenWin(GameObject btn_obj)
	{
		string btn_name = btn_obj.name;
		// Reads the fifth character of the button name as a digit, e.g. "btn_1" gives 1; a name
		// shorter than five characters makes Substring throw.
		int btn_index = int.Parse(btn_name.Substring(4,1));
		
		GTWindow wind = this;
		// The window is closed before the switch, so it closes even when the index matches no
		// case.
		GTWindowManager.CloseWindow(ref wind);
		
		switch(btn_index)
		{
		case 1:
			// Index 1 asks the choose-dungeon model to send the fatigue purchase request; it stops
			// with a log line if that model is missing.
			BaseModel fb_model =  ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB);
			if(fb_model == null)
			{
				Helper.LogError("Fatigue_Listen.cs fb_model is null ....");
				return;
			}
			fb_model.notifyfunction("requestBuyTiredValue",null);
			break;
		}
	}

	/// <summary>
	/// Splits the count into whole sixties and the remainder, e.g. 2370 gives 39 with the "buff 2"
	/// text, then 30 with the "buff 3" text.
	/// </summary>
	private string StringDay(int seconds)
	{
		string hour_str = Localization.Localize("buff 2") ;
		string minutes_str = Localization.Localize("buff 3") ;

		int hour = (seconds-(seconds%60))/60;
		string hour_s = hour >= 0 ? hour.ToString() + hour_str : string.Empty;

		seconds = hour>0 ? seconds - (hour*60):seconds;
		int minutes = seconds ;
		string minutes_s = minutes >= 0 ? minutes.ToString() + minutes_str : string.Empty;
		
		string value = hour_s + minutes_s;

		return value;
	}
	
	/// <summary>
	/// Looks up propertyvalue for the given VIP level and property type, returning 0 when the query
	/// fails or no row is read; a failed open is only logged, and the query still runs.
	/// </summary>
	private int GetNum(int type,int level)
	{
		LocalConifg local = LocalConifg.getInstance();
		bool bRet = local.open("game.db");
		if(!bRet)
		{
			Helper.LogError("open local db failed");
		}
		
		int value = 0;

		localItem item = null;
		string sql = "select * from type_vipaccess where viplevel="+ level + " and propertytype="+type+";";         
		bRet = local.getLocalItem(sql, out item);
		if (bRet && item != null && item.read())
		{
			value = item.getByColumnName ("propertyvalue", 0);
		}else
		{
			return value;
		}
		// The item is closed only after a row has been read.
		item.close();
		return value;
	}
}
