/*
 * Shows the player's current and maximum Exv value and an offer to buy more with diamonds, using
 * the rob-goods model. Start finds the labels and the bar sprite, registers for the ShowMyExvValue
 * callback, and requests the buy info. The callback fills the labels, the remaining purchase count
 * and the bar width; the buy button sends a purchase request to the model.
 */
using UnityEngine;
using ZalveFen;

public class RobExvBuyWindow : GTWindow {

	private BaseModel model;
	private UILabel label_AddExv;	//添加美誉值
	private UILabel label_CostDiamond; //消费钻石数
	private UILabel label_RemainDes;	//今日还可以买几次
	private UILabel label_ExvValue; //现有美誉值

	private UISprite imgScale; //滚动条
	private float maxWidth = 245.0f; //滚动条宽度

	void Start()
	{
		model = ModelManager.GetModelManager ().GetModelByName (Model_Type.Model_RobGoods);
		
		Transform tranT = transform.Find ("Camera/Anchor/Panel/Content/BuyInfo/label_AddNum");
		if (null != tranT) {
			label_AddExv = tranT.GetComponent<UILabel>();
		}

		tranT = transform.Find ("Camera/Anchor/Panel/Content/BuyInfo/label_CostNum");
		if (null != tranT) {
			label_CostDiamond = tranT.GetComponent<UILabel>();
		}

		tranT = transform.Find ("Camera/Anchor/Panel/Content/BuyInfo/label_RemainBuyTime");
		if (null != tranT) {
			label_RemainDes = tranT.GetComponent<UILabel>();
		}


		tranT = transform.Find ("Camera/Anchor/Panel/Content/ExvValueUI/label_ExvValue");
		if (null != tranT) {
			label_ExvValue = tranT.GetComponent<UILabel>();
		}

		tranT = transform.Find ("Camera/Anchor/Panel/Content/ExvValueUI/imgScale");
		if (null != tranT) {
			imgScale = tranT.GetComponent<UISprite>();
		}

		if (null != model) {
			model.RegisterViewObject("ShowMyExvValue",gameObject);
			model.notifyfunction("SendGetExvBuyInfo" ,null);
		}
	}

	void ShowMyExvValue(RobExvInfo exvValue)
	{
		if (null != exvValue && null != label_AddExv) {
			label_AddExv.text = exvValue.m_AddEXV  + string.Empty;
			label_CostDiamond.text = exvValue.m_BuyNeedDiamond + string.Empty;
			label_ExvValue.text = exvValue.m_NowEXV + "/" + exvValue.m_MaxEXV ;
			// Remaining purchases are the maximum minus those already used, passed into the
			// localized format string.
			label_RemainDes.text = string.Format(Localization.Localize("RobGoods ExvBuyTimeRemain") ,exvValue.m_MaxBuyCount - exvValue.m_NowBuyCount);
			
			// Bar width is proportional to the fill, e.g. 30 of 120 gives 245 * 30 / 120 = 61.25.
			// It is clamped to at least 0.01 and at most maxWidth, so a zero value keeps a tiny
			// nonzero scale.
			float newScale = maxWidth * exvValue.m_NowEXV /exvValue.m_MaxEXV;
			if(newScale <= 0 )
			{
				newScale = 0.01f;
			}

			if(newScale > maxWidth)
			{
				newScale = maxWidth;
			}
			
			// Only the x scale is changed, so the sprite keeps its height and depth.
			imgScale.transform.localScale = new Vector3(newScale ,imgScale.transform.localScale.y ,imgScale.transform.localScale.z);
		}
	}

	void BtnClick_BuyExv()
	{
		if (null != model) {
			model.notifyfunction("SendBuyExvByCost" , null);
		}
	}

	void CloseWindow()
	{	
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		GTWindowManager.closeWindow (gameObject);
	}
}
