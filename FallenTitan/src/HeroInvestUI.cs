/*
 * Builds the hero-investment page from the model's HeroInvestData. Awake caches the child widgets
 * and the scroll panel's starting position and clip range, then ShowAllInvestInfo fills a grid
 * with one cloned HeroOneInvestUI row per project. When nothing is bought (buyInvestID is -1),
 * every project is listed and the send tip is shown. Once a project is bought, only its row is
 * kept, scrolling is frozen, and a slider shows the player's level against the highest level its
 * items need. Model updates re-enter ShowAllInvestInfo through UpdataHeroInvestInfo, and OnDisable
 * calls SetNeedShowRed(false) once the page has been reopened.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroInvestUI : MonoBehaviour
{
	//数据
	WonderfulModel model = null;
	HeroInvestData investData = null;
	//描述
	private UILabel labelDes = null;
	private UISprite Img_SendTip = null;
	//模板
	private HeroOneInvestUI templeteInvest = null;
	//TableUI
	//投资内容
	private List<HeroOneInvestUI> showedList = new List<HeroOneInvestUI>();
	private UIGrid investTable = null;
	//缩放UI
	private Transform scaleUI = null;
	/// <summary>
	/// Panel position and clip range are saved in Awake, and PanelInit writes them back so the list
	/// does not stay scrolled.
	/// </summary>
	private Vector3 dgPanelUILoc;
	private Vector4 dgPanelUIClipR;
	private UIPanel dgPanelUI = null;
	private UIDraggablePanel dgPanel = null;
	private UISlider sliderUI = null;
	private UILabel labelScaleDes = null;
	private UILabel label_Left = null;
	private UILabel label_Right = null;

	private SpringPanel dgPanelSPPanel = null;

	/// <summary>
	/// bFirstOpen lets OnEnable skip the enable that follows Awake, so bOpend is set only from the
	/// second enable on; bOpend gates the flag reset in OnDisable.
	/// </summary>
	private bool bFirstOpen = true;	//记录是否第一次打开
	private bool bOpend = false;

	
	void Awake(){
		this.model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Wonderful) as WonderfulModel;
		if(this.model != null)
		{
			// The registered name matches the private method UpdataHeroInvestInfo below, which
			// nothing in this class calls directly.
			this.model.RegisterViewObject("UpdataHeroInvestInfo",gameObject);
			this.investData = this.model.CurHeroInvestInfo;
		}
		//模板
		Transform templeteInvestTrans = transform.Find("RewardUI/oneInvest");
		if(templeteInvestTrans != null)
		{
			this.templeteInvest = templeteInvestTrans.GetComponent<HeroOneInvestUI>();
		}
		//TableUI
		Transform investTableTrans = transform.Find("RewardUI");
		if(investTableTrans != null)
		{
			this.investTable = investTableTrans.GetComponent<UIGrid>();
			this.dgPanelUI = investTableTrans.GetComponent<UIPanel>();
			this.dgPanel = investTableTrans.GetComponent<UIDraggablePanel>();
			this.dgPanelSPPanel = investTableTrans.GetComponent<SpringPanel>();

			// Requires a UIPanel on RewardUI; these saved values are what PanelInit restores
			// later.
			this.dgPanelUILoc = this.dgPanelUI.transform.localPosition;
			this.dgPanelUIClipR = this.dgPanelUI.clipRange;
		}
		//描述
		Transform labelDesTrans = transform.Find("titleUI/Label_TitleDes");
		if(labelDesTrans != null)
		{
			this.labelDes = labelDesTrans.GetComponent<UILabel>();
		}
		Transform Img_SendTipTrans = transform.Find("Img_SendTip");
		if(Img_SendTipTrans != null)
		{
			this.Img_SendTip = Img_SendTipTrans.GetComponent<UISprite>();
		}
		//scaleUI
		Transform sliderUITrans = transform.Find("scaleUI/slider");
		if(sliderUITrans != null)
		{
			this.sliderUI = sliderUITrans.GetComponent<UISlider>();
		}
		Transform sliderDesTrans = transform.Find("scaleUI/slider/thumb/labelDes");
		if(sliderDesTrans != null)
		{
			this.labelScaleDes = sliderDesTrans.GetComponent<UILabel>();
		}
		Transform label_Left_Trans = transform.Find("scaleUI/label_Left");
		if(label_Left_Trans != null)
		{
			this.label_Left = label_Left_Trans.GetComponent<UILabel>();
		}
		Transform label_Right_Trans = transform.Find("scaleUI/label_Right");
		if(label_Right_Trans != null)
		{
			this.label_Right = label_Right_Trans.GetComponent<UILabel>();
		}
		this.scaleUI = transform.Find("scaleUI");
		ShowAllInvestInfo();
	}
	private void UpdataHeroInvestInfo(HeroInvestData _heroInvestInfo)
	{
		this.investData = _heroInvestInfo;
		ShowAllInvestInfo();
	}
	private void PanelInit()
	{
		// If Awake found no SpringPanel, it is looked up again. When one exists it is disabled, so
		// it cannot keep moving the panel after the saved position and clip range are written
		// back.
		if(this.dgPanelSPPanel == null)
		{
			Transform investTableTrans = transform.Find("RewardUI");
			if(investTableTrans != null)
			{
				this.dgPanelSPPanel = investTableTrans.GetComponent<SpringPanel>();
			}
		}
		if(this.dgPanelSPPanel != null)
		{
			this.dgPanelSPPanel.enabled = false;
		}
		this.dgPanelUI.transform.localPosition = this.dgPanelUILoc;
		this.dgPanelUI.clipRange = this.dgPanelUIClipR;
	}
	private void ShowAllInvestInfo()
	{
		if(this.investData != null && this.templeteInvest != null)
		{
			this.dgPanel.enabled = true;
			//描述
			labelDes.text = this.investData.DesStr;

			// A buyInvestID of -1 shows the send tip and hides the level slider; any other id does
			// the reverse.
			bool bNormalShow = (this.investData.buyInvestID == -1) ? false : true;
			this.Img_SendTip.gameObject.SetActive(!bNormalShow);
			this.scaleUI.gameObject.SetActive(bNormalShow);

			//内容
			OneHeroInvest oneInfo = null;
			List<HeroOneInvestUI> needRemove = new List<HeroOneInvestUI>();
			// Existing rows are reused by index. A row is refreshed when nothing is bought or its
			// project is the bought one; otherwise, or when there are more rows than projects, it
			// is marked for removal.
			for(int i = 0;i < this.showedList.Count;i++)
			{
				HeroOneInvestUI showedTemp = this.showedList[i];
				if(i < this.investData.allInvestArr.Count)
				{
					OneHeroInvest investTemp = this.investData.allInvestArr[i];
					if(this.investData.buyInvestID == -1 || this.investData.buyInvestID == investTemp.m_projectid)
					{
						if(this.investData.buyInvestID == investTemp.m_projectid)
						{
							oneInfo = investTemp;
						}
						showedTemp.SetData(investTemp);
					}
					else
					{
						needRemove.Add(showedTemp);
					}
				}
				else
				{
					needRemove.Add(showedTemp);
				}
			}
			for(int i = 0;i < needRemove.Count;i++)
			{
				HeroOneInvestUI delTemp = needRemove[i];
				GameObject delObj = delTemp.gameObject;
				// The row is deactivated and unparented first, because Destroy only takes effect
				// at the end of the frame; this way the grid's next layout no longer counts it.
				delObj.SetActive(false);
				delObj.transform.parent = null;
				this.showedList.Remove(delTemp);
				Destroy(delObj);
			}
			Transform templeteInvestTrans = this.templeteInvest.transform;
			// Starts at the kept row count, so only indices without a row get a new one.
			for(int i = this.showedList.Count;i < this.investData.allInvestArr.Count;i++)
			{
				OneHeroInvest investTemp = this.investData.allInvestArr[i];
				if(this.investData.buyInvestID == -1 || this.investData.buyInvestID == investTemp.m_projectid)
				{
					if(this.investData.buyInvestID == investTemp.m_projectid)
					{
						oneInfo = investTemp;
						// Finding the bought project among the new indices destroys every row made
						// so far, so only its own row remains.
						for(int j = 0;j < this.showedList.Count;j++)
						{
							HeroOneInvestUI removeTemp = this.showedList[j];
							GameObject deleteObj = removeTemp.gameObject;
							deleteObj.SetActive(false);
							deleteObj.transform.parent = null;
							Destroy(deleteObj);
						}
						this.showedList.Clear();
					}
					GameObject oneInvestObj = MathOperation.Clone(templeteInvestTrans,templeteInvestTrans.parent);
					HeroOneInvestUI oneInvestUI = oneInvestObj.GetComponent<HeroOneInvestUI>();
					// uiPos holds the project's index in allInvestArr, not its place among the
					// shown rows.
					oneInvestUI.uiPos = i;
					oneInvestUI.SetData(investTemp);
					this.showedList.Add(oneInvestUI);
				}
			}
			// Runs only when the bought project was found in this pass; oneInfo stays null if no
			// project carries that id.
			if(this.investData.buyInvestID != -1 && oneInfo != null)
			{
				this.PanelInit();
				// Dragging and the scroll bar are switched off after PanelInit resets the panel,
				// so the single row stays at the saved position.
				this.dgPanel.enabled = false;
				if(this.dgPanel.verticalScrollBar != null)
				{
					this.dgPanel.verticalScrollBar.gameObject.SetActive(false);
				}
				//ScrollBar隐藏后再设置
				int maxLevelInInvest = 1;
				for(int i = 0;i < oneInfo.m_objInfo.Count;i++)
				{
					HeroInvestItem itemTemp = oneInfo.m_objInfo[i];
					if(itemTemp.m_NeedLevel > maxLevelInInvest)
					{
						maxLevelInInvest = itemTemp.m_NeedLevel;
					}
				}
				string labelStr = Localization.Localize("Gemstone Tip Level");
				this.label_Left.text = "1"+labelStr;
				this.label_Right.text = maxLevelInInvest+labelStr;

				this.labelScaleDes.text = "LV"+FallenTitan.FTPlayerLocal.roleInfo.m_Level;
				// Fraction of the way to the top level, capped at 1: level 30 with a top of 60
				// gives 0.5, and level 90 gives 1.5, clamped to 1.
				float trueLevel = FallenTitan.FTPlayerLocal.roleInfo.m_Level*1.0f/maxLevelInInvest;
				this.sliderUI.sliderValue = Mathf.Min(trueLevel,1);
			}
			// Flags the grid to lay out the kept, added and removed rows on its next update.
			this.investTable.repositionNow = true;
		}
	}
	void OnEnable()
	{
		// Restores the saved scroll state each time the page is shown.
		PanelInit();

		if(!bFirstOpen)
		{
			this.bOpend = true;
		}
		bFirstOpen = false;

		if(this.investTable != null)
		{
			this.investTable.repositionNow = true;
		}
	}
	void OnDisable()
	{
		if(this.bOpend)
		{
			// Reached only after the page has been enabled at least twice, per bFirstOpen and
			// bOpend.
			this.investData.SetNeedShowRed(false);
		}
	}
}
