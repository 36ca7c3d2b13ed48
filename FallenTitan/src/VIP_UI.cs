/*
 * Drives the VIP panel: a list of ten level tabs, where the selected tab shows that level's perks
 * read from the local game.db, and an experience bar showing progress toward the next level. On
 * Start it opens the database, builds the tabs and shows level 1, then registers with the VIP
 * model and asks it to request player data. When the model reports RetrunVip, the bar, labels and
 * remaining-exp text are laid out from PlayerVipMessage. Descriptions are cached per level, and
 * one StringBuilder is shared by label building and database reads.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using ZalveFen;

public class VIP_UI:MonoBehaviour
{
	BaseModel vipmodel;
	int viptable;
	private Dictionary<int,string> vipAccessDic;
	private StringBuilder builder,builder2;
	Transform toVipTrans;
	private string moreChargeStr;
	
	void Start()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/10102.mp3"));
		builder = new StringBuilder();
		// The database must be open before Init, because InitUI selects level 1, which queries
		// type_vipdiscribe.
		LocalConifg.getInstance().open("game.db");
		Init();
		vipmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_VIP);
		if(vipmodel != null)
		{
			// RetrunVip is the same name VIPModel passes to updateView after storing fresh data.
			vipmodel.RegisterViewObject("RetrunVip",gameObject);
		}
		// Fresh data is requested every time the panel starts, so the bar is filled only after the
		// server replies.
		vipmodel.notifyfunction("requestPlayerVip",null);
	}
	#region init
	private void Init()
	{
		InitChinese();
		InitUI();
	}
	#endregion
	void OnDestroy()
	{
		vipmodel.UngisterViewObject("RetrunVip",gameObject);
	}
	#region view function
	private void RetrunVip()
	{
		ProcessVipExp();
		
	}
	private void ProcessVipExp()
	{
		PlayerVip playerVipInfo = PlayerVipMessage.getInterface().getVip();
		int playExp =  (int)playerVipInfo.m_vipexp;
		int level = (int)playerVipInfo.m_viplv;
		int levelExp = PlayerVipMessage.getInterface().TotalExp(level);
		// restExp is the exp still needed to finish the level, e.g. TotalExp of 500 minus 320
		// current exp gives 180.
		int restExp = levelExp - playExp;
		
		Transform fullLevel = transform.Find("vip_exp/fullLevel");
		Transform noFullLevel = transform.Find("vip_exp/noFullLevel");
		//vip等级最高，满级
		if(level == 10)
		{
			noFullLevel.gameObject.SetActive(false);
			fullLevel.gameObject.SetActive(true);
		}
		else
		{
			fullLevel.gameObject.SetActive(false);
			noFullLevel.gameObject.SetActive(true);
			
			UILabel lv_num = noFullLevel.Find("level/num").GetComponent<UILabel>();
			lv_num.text = level.ToString();
			// Fill fraction of the bar: with 320 of 500 exp, rate is 0.64 and the foreground is
			// scaled to 432 * 0.64 = 276.48 wide.
			float rate = playExp/(float)levelExp;
			
			Transform exp = noFullLevel.Find("exp/Foreground");
			Vector3 scale = exp.localScale;
			scale.x = 432f*rate;
			exp.localScale = scale;
			
			Transform light = noFullLevel.Find("exp/light");
			Vector3 pos = light.localPosition;
			// The light sits at the right end of the filled part and is at most 11 wide; it is
			// narrower only when the fill itself is narrower.
			pos.x = exp.localScale.x+exp.localPosition.x;
			light.localPosition = pos;
			scale = light.localScale;
			scale.x = Mathf.Min(11,exp.localScale.x);
			light.localScale = scale;
			
			
			Transform nextLevel = noFullLevel.Find("inform/nextLevel");
			UILabel next_num = nextLevel.GetComponent<UILabel>();
			next_num.text = (level + 1).ToString();
			
			// Labels are laid out right to left from nextLevel. toVip is shifted left by the
			// rendered width of the level number, the diamond goes left of toVip by toVip's width
			// plus gap, and moreCharge goes a further gap to the left; gap is half the diamond's
			// width plus 5.
			pos = toVipTrans.localPosition;
			pos.x = nextLevel.localPosition.x - Utility.ComputeLabelSize(next_num).x;
			toVipTrans.localPosition = pos;
			
			Transform diamon = noFullLevel.Find("inform/diamond");
			float gap = diamon.localScale.x/2+5;
			pos = diamon.localPosition;
			UILabel toVip = toVipTrans.GetComponent<UILabel>();
			pos.x = toVipTrans.localPosition.x - Utility.ComputeLabelSize(toVip).x - gap;
			diamon.localPosition = pos;
			
			Transform moreCharge = noFullLevel.Find("inform/moreCharge");
			pos = moreCharge.localPosition;
			pos.x = diamon.localPosition.x - gap;
			moreCharge.localPosition = pos;
			
			// The text is the localized VIP_text1 plus a space, followed by the remaining exp.
			Utility.InitStringBuilder(ref builder,new object[]{moreChargeStr,restExp});
			UILabel more = moreCharge.GetComponent<UILabel>();
			more.text = builder.ToString();
		}
	}
	
	#endregion
	#region init
	private void InitChinese()
	{
		Utility.InitStringBuilder(ref builder,new object[]{Localization.Localize("VIP_text1")," "});
		moreChargeStr = builder.ToString();
		Utility.InitStringBuilder(ref builder,new object[]{Localization.Localize("VIP_text2"),"[FFA200]VIP"});
		// toVipTrans is kept in a field because ProcessVipExp repositions it on every data update.
		toVipTrans = transform.Find("vip_exp/noFullLevel/inform/toVip");
		if(toVipTrans != null)
		{
			UILabel toVip = toVipTrans.GetComponent<UILabel>();
			toVip.text = builder.ToString();
		}
	}
		
	private void InitUI()
	{
		
		UITable left = transform.Find("vip_detail/list/table").GetComponent<UITable>();
		Transform item = left.transform.Find("item");
		// The template is hidden so it stays out of the list; GetComponentsInChildren in SetVIP
		// skips inactive objects, so index 0 is the first clone.
		item.gameObject.SetActive(false);
		for(int i=0;i<10;i++)
		{
			// Clones are named 1 to 10; onClick parses that name back into the level.
			GameObject newItem = MathOperation.Clone(item,(i+1).ToString());
			newItem.SetActive(true);
			
			UILabel number = newItem.transform.Find("title/number").GetComponent<UILabel>();
			number.text = newItem.name;
			
			UICheckbox check = newItem.GetComponent<UICheckbox>();
			check.isChecked = false;
			UIEventListener.Get(check.gameObject).onClick += onClick;
		}
		left.Reposition();
		
		//默认显示vip1
		SetVIP(1);
	}
	private void onClick(GameObject go)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		// int.Parse throws if the name is not a number; only the cloned tabs register this
		// handler.
		int level = int.Parse(go.name);
		SetVIP(level);
		UIDraggablePanel draggablePanel = transform.Find("vip_detail/content/left/text").GetComponent<UIDraggablePanel>();
		// Stopping momentum and resetting the position makes the new description start from the
		// top instead of the previous scroll offset.
		draggablePanel.currentMomentum = Vector3.zero;
		draggablePanel.ResetPosition();
	}
	private void SetVIP(int level)
	{
		// This relies on the checkboxes coming back in the order the clones were created, so level
		// N maps to index N-1.
		UICheckbox[] checkVip = transform.Find("vip_detail/list/table").GetComponentsInChildren<UICheckbox>();
		UICheckbox current = checkVip[level-1];//vip等级从1开始
		current.isChecked = true;
		SetDescribe(level);
	}
	
	#region Describe
	private void SetDescribe(int level)
	{
		UILabel vipLevel = transform.Find("vip_detail/content/left/title/vip/2 number").GetComponent<UILabel>();
		vipLevel.text = level.ToString();
		
		UITable vipTable = vipLevel.transform.parent.GetComponent<UITable>();
		vipTable.Reposition();
		
		// Each level's description is read from the database only once; later selections reuse the
		// cached string, including an empty one when the query returned nothing.
		if(vipAccessDic == null)
		{
			vipAccessDic = new Dictionary<int, string>();
		}
		string des = null;
		if(!vipAccessDic.ContainsKey(level))
		{
			des = ReadVipFromTable(level);
			vipAccessDic.Add(level,des);
		}
		else
		{
			des = vipAccessDic[level];
		}
		UILabel vip = transform.Find("vip_detail/content/left/text/text").GetComponent<UILabel>();
		vip.text = des;
	}
	#endregion
	
	private void OnClick_Recharge()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		// Opens the recharge window before closing this one.
		NewRecharge_Model.OpenRechargeWindow();
		GTWindowManager.closeWindow(gameObject);
	}
	
	private string ReadVipFromTable(int vipLevel)
	{
		string des = string.Empty;
		if(builder != null)
		{
			// Clears the shared builder, which still holds text from earlier label building.
			builder.Remove(0,builder.Length);
		}
		string selectScript = "select * from type_vipdiscribe where viplevel = {0} order by num asc";
		localItem result = null; 
		LocalConifg.getInstance().getLocalItem(string.Format(selectScript,vipLevel),out result);
		if(result != null)
		{
			// Rows come ordered by num, and each becomes its number, a dot and its text; for
			// example, rows (1, A) and (2, B) give 1.A2.B, since no separator is added here.
			while(result.read())
			{
				int num = result.getByColumnName("num",0);
				builder.Append(num);
				builder.Append(".");
				string disc = result.getByColumnName("discribe",string.Empty);
				if(!string.IsNullOrEmpty(disc))
				{
					builder.Append(disc);
				}
			}
			des = builder.ToString();
			result.close();
		}
		return des;
	}
	#endregion
}
