/*
 * Renders one hero-investment project row. SetData stores the project, and ShowInvestInfo sets the
 * buy and claim buttons, the title with the project's cost, and a row of cloned HeroInvestItemUI
 * cells, centered when there are fewer than five. A buy click opens an OK/Cancel dialog; a
 * confirmed buy or a claim click sends the project id to the model as a named notification.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroOneInvestUI : MonoBehaviour
{
	private OneHeroInvest investInfo = null;
	private BaseModel model = null;
	private HeroInvestItemUI templeteItem = null;
	private List<HeroInvestItemUI> showedArr = new List<HeroInvestItemUI>();
	private UIGrid itemGrid = null;
	private Vector3 gridInitLoc;
	private FTImgLabel LabelTitle = null;
	private BoxCollider btnGain = null;
	private UISprite imgBtn = null;
	private Transform btnBuyInvest = null;
	public int uiPos = -1;

	/// <summary>
	/// May run before Awake has cached the widgets. In that case ShowInvestInfo does nothing, and
	/// Awake's own call shows the data.
	/// </summary>
	public void SetData(OneHeroInvest _investInfo)
	{
		this.investInfo = _investInfo;
		ShowInvestInfo();
	}
	void Awake()
	{
		this.model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Wonderful);

		Transform templeteItemTrans = transform.Find("RewardTable/RewardItem");
		if(templeteItemTrans != null)
		{
			this.templeteItem = templeteItemTrans.GetComponent<HeroInvestItemUI>();
		}
		Transform itemGridTrans = transform.Find("RewardTable");
		if(itemGridTrans != null)
		{
			this.itemGrid = itemGridTrans.GetComponent<UIGrid>();
			this.gridInitLoc = this.itemGrid.transform.localPosition;
		}
		Transform tabelLabelTrans = transform.Find("Label_Day");
		if(tabelLabelTrans != null)
		{
			this.LabelTitle = tabelLabelTrans.GetComponent<FTImgLabel>();
		}
		Transform btnGainTrans = transform.Find("btn_Gain");
		if(btnGainTrans != null)
		{
			this.btnGain = btnGainTrans.GetComponent<BoxCollider>();
			// The claim button starts hidden until ShowInvestInfo knows whether the project is
			// bought.
			this.btnGain.gameObject.SetActive(false);
		}
		Transform imgBtnTrans = transform.Find("btn_Gain/imgBtn");
		if(imgBtnTrans != null)
		{
			this.imgBtn = imgBtnTrans.GetComponent<UISprite>();
		}
		this.btnBuyInvest = transform.Find("btn_Buy");
		ShowInvestInfo();
	}
	// Use this for initialization
	void Start ()
	{
	
	}
	private void ShowInvestInfo()
	{
		if(investInfo != null && this.templeteItem != null)
		{
			// A reward is claimable when more positions are unlocked than received, e.g.
			// CanReceivePos 3 against ReceivedPos 2.
			bool bGain = (investInfo.CanReceivePos > investInfo.ReceivedPos);

			// Bought projects show the claim button, dimmed to black with its collider off when
			// nothing is claimable. Unbought projects show the buy button instead.
			this.btnGain.gameObject.SetActive(investInfo.bBuyInvest);
			this.imgBtn.color = (bGain ? Color.white : Color.black);
			this.btnGain.enabled = bGain;
			this.btnBuyInvest.gameObject.SetActive(!investInfo.bBuyInvest);
			this.LabelTitle.text = string.Format(Localization.Localize("Wonderful HeroInvestSort"),investInfo.m_cost);
			//内容
			List<HeroInvestItemUI> needRemove = new List<HeroInvestItemUI>();
			// Existing cells are refilled by index and any beyond the item count are destroyed;
			// the loop below creates cells only for indices past the kept ones.
			for(int i = 0;i < this.showedArr.Count;i++)
			{
				HeroInvestItemUI showedTemp = this.showedArr[i];
				if(i < investInfo.m_objInfo.Count)
				{
					HeroInvestItem itemTemp = investInfo.m_objInfo[i];
					showedTemp.SetData(itemTemp);
				}
				else
				{
					needRemove.Add(showedTemp);
				}
			}
			for(int i = 0;i < needRemove.Count;i++)
			{
				HeroInvestItemUI delTemp = needRemove[i];
				delTemp.gameObject.SetActive(false);
				delTemp.transform.parent = null;
				this.showedArr.Remove(delTemp);
				GameObject.Destroy(delTemp.gameObject);
			}
			for(int i = showedArr.Count;i < investInfo.m_objInfo.Count;i++)
			{
				HeroInvestItem itemTemp = investInfo.m_objInfo[i];
				GameObject oneItemObj = GameObject.Instantiate(this.templeteItem.gameObject) as GameObject;
				oneItemObj.transform.parent = this.templeteItem.transform.parent;
				oneItemObj.transform.localScale = this.templeteItem.transform.localScale;
				oneItemObj.transform.localPosition = this.templeteItem.transform.localPosition;
				HeroInvestItemUI itemUITemp = oneItemObj.GetComponent<HeroInvestItemUI>();
				itemUITemp.SetData(itemTemp);
				// The clone is activated after SetData, whatever the template's own active state.
				oneItemObj.SetActive(true);
				this.showedArr.Add(itemUITemp);
			}

			this.itemGrid.repositionNow = true;
			// Short rows are centered: each missing cell below five shifts the grid right by half
			// a cell width. For example, three items with cellWidth 100 move it 100 right of its
			// starting position.
			if(this.showedArr.Count < 5)
			{
				this.itemGrid.transform.localPosition = new Vector3(this.gridInitLoc.x+(5-this.showedArr.Count)*this.itemGrid.cellWidth/2,this.gridInitLoc.y,this.gridInitLoc.z);
			}
			else
			{
				this.itemGrid.transform.localPosition = this.gridInitLoc;
			}
		}
	}

	private void BtnClick_BuyOneOnvest(GameObject obj)
	{
		GTDialogManager.DialogBox(string.Empty,Localization.Localize("Wonderful BuyHero InvestTip"),Localization.Localize("Wonderful BurInvest"),GTDialog.DialogStyle.OKCancel,SureBuy);
	}
	private void SureBuy(GTDialog dialog, GTDialog.Action action)
	{
		// Only OK sends the purchase; Cancel, or a missing model, does nothing.
		if(action == GTDialog.Action.OK && this.model != null)
		{
			this.model.notifyfunction("BuyHeroInvest",this.investInfo.m_projectid);
		}
	}
	private void BtnClick_GainReward(GameObject obj)
	{
		if(this.model != null)
		{
			this.model.notifyfunction("GainOneItemInHeroInvest",this.investInfo.m_projectid);
		}
	}
}
