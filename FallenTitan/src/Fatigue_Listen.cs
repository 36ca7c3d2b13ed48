/*
 * Drives the fatigue purchase panel. Start registers the static instance, fetches the
 * choose-dungeon model and fills the panel through initi_diamond. ClickBuy decides whether to ask
 * for confirmation before the purchase request goes out through the model; after a confirm,
 * fatuleovercallback sends the same request. The overload that takes a GM_BuyTiredResult refreshes
 * the same labels and marks a discounted price. Both overloads and ClickBuy read the VIP limits
 * through GetNum.
 */
using UnityEngine;

using ZalveFen;
using PBMessage;

public class Fatigue_Listen : MonoBehaviour
{
	/// <summary>
	/// Set in Start, so GetInstance returns null until an instance has started.
	/// </summary>
	private static Fatigue_Listen instance;
	private UISlider fatigue_sprite;
	private BaseModel fb_model;

	public static Fatigue_Listen GetInstance()
	{
		return instance;
	}
	// Use this for initialization
	void Start ()
	{
		instance = this;
		// Without this model no purchase request can be sent, so Start stops here and leaves the
		// labels unfilled.
		fb_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB);
		if(fb_model == null)
		{
			Helper.LogError("Fatigue_Listen.cs fb_model is null ....");
			return;
		}
		initi_diamond();
		 
	}
	void ClickBuy()
	{
		PlayerVip vip = PlayerVipMessage.getInterface().getVip();
		// The confirmation dialog appears only when all four hold: fatigue is below the cap,
		// diamonds exceed the price, purchases are below the VIP count, and buying would push
		// fatigue past the cap. E.g. cap 120, current 100, buy 60 gives 160, so the dialog shows;
		// with current 50 the total is 110, so the request goes out at once.
		if(FallenTitan.FTPlayerLocal.roleInfo.m_tiredValue < GetNum(0,(int)PlayerVipMessage.getInterface().getVip().m_viplv) 
		   && FallenTitan.FTPlayerLocal.roleInfo.diamond > FBManage.getInitialize().now_diamond && FBManage.getInitialize().now_num <GetNum(4,(int)vip.m_viplv)
		   && FallenTitan.FTPlayerLocal.roleInfo.m_tiredValue + FBManage.getInitialize().now_buy_tired >GetNum(0,(int)PlayerVipMessage.getInterface().getVip().m_viplv)){

			string text = Localization.Localize("plzyc");
			
			// Fills the localized text with the price, the amount bought, the current fatigue and
			// the cap, in that order.
			text = string.Format(text, FBManage.getInitialize().now_diamond, FBManage.getInitialize().now_buy_tired,
			                     FallenTitan.FTPlayerLocal.roleInfo.m_tiredValue,GetNum(0,(int)PlayerVipMessage.getInterface().getVip().m_viplv));
			GTDialogManager.DialogBox(null, text, GTDialog.DialogStyle.OKCancel, fatuleovercallback);
		
		}else{

			// In every other case the enclosing fatigue window closes and the request is sent with
			// no dialog.
			GTWindow wind = NGUITools.FindInParents<FTWindowsFatigue>(gameObject);
			GTWindowManager.CloseWindow(ref wind);
			fb_model.notifyfunction("requestBuyTiredValue",null);

		}
	}
	//查表总疲劳值，buy类型表格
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
		item.close();
		return value;

	}

	/// <summary>
	/// Fills the cap label, slider, price, purchase amount and remaining purchases, using the same
	/// data as in Start.
	/// </summary>
	public void initi_diamond()
	{
		PlayerVip vip = PlayerVipMessage.getInterface().getVip();
		int tired_level = GetNum(0,(int)vip.m_viplv);
		int now_tired = FallenTitan.FTPlayerLocal.roleInfo.m_tiredValue;
		int total_num = GetNum(4,(int)vip.m_viplv);

		int now_num = FBManage.getInitialize().now_num;

		// The clamp keeps the remaining count from going negative, e.g. total 5 and used 7 show 0
		// left.
		if(now_num > total_num)
			now_num = total_num;

		UILabel tired_label = transform.Find("bar/value").GetComponent<UILabel>();
		tired_label.text= now_tired+"/"+tired_level.ToString();

		fatigue_sprite = transform.Find("bar/Slider").GetComponent<UISlider>();
		float value = ((float)now_tired) / ((float)tired_level);
		fatigue_sprite.sliderValue = value;

		UILabel diamond_label = transform.Find("detail/price").GetComponent<UILabel>();
		diamond_label.text = FBManage.getInitialize().now_diamond.ToString();
		
		UILabel tired_label2 = transform.Find("detail/price1").GetComponent<UILabel>();
		tired_label2.text = FBManage.getInitialize().now_buy_tired.ToString();

		string str = Localization.Localize("Dialog_tips 2");
		str = string.Format(str,(total_num-now_num));
		
		UILabel num_label = transform.Find("detail/num").GetComponent<UILabel>();
		num_label.text = str;
	}

	/// <summary>
	/// Same refresh as the parameterless overload; the result is used only for the discount flag.
	/// </summary>
	public void initi_diamond(GM_BuyTiredResult tired_result)
	{
		PlayerVip vip = PlayerVipMessage.getInterface().getVip();
		int tired_level = GetNum(0,(int)vip.m_viplv);
		int now_tired = FallenTitan.FTPlayerLocal.roleInfo.m_tiredValue;
		int total_num = GetNum(4,(int)vip.m_viplv);
		
		int now_num = FBManage.getInitialize().now_num;
		
		if(now_num > total_num)
			now_num = total_num;

		Transform sprite = transform.Find("bar/value");
		UILabel tired_label = sprite.GetComponent<UILabel>(); 
		tired_label.text= now_tired+"/"+tired_level.ToString();
		fatigue_sprite = transform.Find("bar/Slider").GetComponent<UISlider>();
		float value = ((float)now_tired) / ((float)tired_level);
		fatigue_sprite.sliderValue = value;
		

		UILabel diamond_label = transform.Find("detail/price").GetComponent<UILabel>();
		// With isdiscount equal to 1 the price is prefixed with an NGUI colour tag, so it shows in
		// a different colour.
		if(tired_result.isdiscount == 1){
			diamond_label.text = "[46fa42]"+ FBManage.getInitialize().now_diamond.ToString();
		}else
		{
			diamond_label.text = FBManage.getInitialize().now_diamond.ToString();
		}
		
		UILabel tired_label2 = transform.Find("detail/price1").GetComponent<UILabel>();
		tired_label2.text = FBManage.getInitialize().now_buy_tired.ToString();
		
		string str = Localization.Localize("Dialog_tips 2");
		str = string.Format(str,(total_num-now_num));
		
		UILabel num_label = transform.Find("detail/num").GetComponent<UILabel>();
		num_label.text = str;
	}
	//点击确定会执行的函数
	void fatuleovercallback(GTDialog dialog, GTDialog.Action action)
	{
		if (action == GTDialog.Action.OK)
		{
			GTWindow wind = NGUITools.FindInParents<FTWindowsFatigue>(gameObject);
			GTWindowManager.CloseWindow(ref wind);
			fb_model.notifyfunction("requestBuyTiredValue",null);
		}
	}
	
}
