/*
 * Lays out the sign-in reward grid from SignDayInfo, one cloned SignDayItemUI per reward day, and
 * titles it with the number of days signed. On each model update through UpdataSignData, cells are
 * reused by index, extras are destroyed and missing ones are cloned from the template. Clicking a
 * cell sends that cell's day to the model.
 */
using UnityEngine;
using System.Collections.Generic;

public class SignDayUI : MonoBehaviour
{
	WonderfulModel model = null;
	SignDayInfo signData = null;
	//Item模板
	private SignDayItemUI templeteItem = null;
	private UIGrid tabelUI = null;
	private UILabel Label_TitleDes = null;

	List<SignDayItemUI> showedList = new List<SignDayItemUI>();
	
	void Awake()
	{
		this.model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Wonderful) as WonderfulModel;
		if(this.model != null)
		{
			this.model.RegisterViewObject("UpdataSignData",gameObject);
			signData = this.model.CurSignData;
		}
		Transform itemTrans = transform.Find("RewardContent/itemPanel/itemTable/OneDayItem");
		if(itemTrans != null)
		{
			this.templeteItem = itemTrans.GetComponent<SignDayItemUI>();
		}
		Transform tableTrans = transform.Find("RewardContent/itemPanel/itemTable");
		if(tableTrans != null)
		{
			this.tabelUI = tableTrans.GetComponent<UIGrid>();
		}
		Transform titleLabelTrans = transform.Find("titleUI/Label_TitleDes");
		if(titleLabelTrans != null)
		{
			this.Label_TitleDes = titleLabelTrans.GetComponent<UILabel>();
		}
		ShowDataToUI();
	}
	private void ShowDataToUI()
	{
		if(this.templeteItem && this.signData != null)
		{
			// Days already signed: curSignDay counts today only once the player has signed, so
			// curSignDay 5 while unsigned shows 4. The result is floored at 0.
			int showSignDay = this.signData.bSignToday ? this.signData.curSignDay : this.signData.curSignDay-1;
			if(showSignDay < 0)
			{
				showSignDay = 0;
			}
			this.Label_TitleDes.text = string.Format(Localization.Localize("Wonderful SignDes"),showSignDay);
			List<SignDayItemUI> needRemove = new List<SignDayItemUI>();
			for(int i = 0;i < showedList.Count;i++)
			{
				SignDayItemUI showedTemp = showedList[i];
				if(i < signData.rewardItemList.Count)
				{
					SignItemOneDay oneItem = signData.rewardItemList[i];
					showedTemp.SetData(oneItem);
				}
				else
				{
					needRemove.Add(showedTemp);
				}
			}
			// Extras are deactivated and unparented before Destroy, so the grid's reposition this
			// frame skips them.
			for(int i = 0;i < needRemove.Count;i++)
			{
				SignDayItemUI delItemUI = needRemove[i];
				GameObject delObj = delItemUI.gameObject;
				delObj.SetActive(false);
				delObj.transform.parent = null;
				this.showedList.Remove(delItemUI);
				Destroy(delObj);
			}
			Transform oneItemTrans = this.templeteItem.transform;
			// Only indices beyond the kept cells are cloned; names such as 3_item record the
			// index.
			for(int i = this.showedList.Count;i < signData.rewardItemList.Count;i++)
			{
				GameObject addOneObj = MathOperation.Clone(oneItemTrans,oneItemTrans.parent);
				addOneObj.name = i+"_item";
				SignDayItemUI addItemUI = addOneObj.GetComponent<SignDayItemUI>();
				addItemUI.uiPos = i;
				SignItemOneDay oneItem = signData.rewardItemList[i];
				addItemUI.SetData(oneItem);
				this.showedList.Add(addItemUI);
			}
			this.tabelUI.repositionNow = true;
		}
	}
	/// <summary>
	/// Destroys every cell, skipping entries already destroyed, and empties the list so the next
	/// ShowDataToUI clones all cells again.
	/// </summary>
	private void ClearOldShow()
	{
		for(int i = 0;i < showedList.Count;i++)
		{
			SignDayItemUI item = showedList[i];
			if(item != null)
			{
				item.gameObject.SetActive(false);
				item.transform.parent = null;
				Destroy(item.gameObject);
			}
		}
		this.showedList.Clear();
	}
	private void UpdataSignData(SignDayInfo _signData)
	{
		signData = _signData;
		ShowDataToUI();
	}
	private void BtnClick_OneDayItem(GameObject obj)
	{
		if(obj != null)
		{
			SignDayItemUI itemUI = obj.GetComponent<SignDayItemUI>();
			if(itemUI != null)
			{
				// A cell without data yields -1, which is still sent to the model.
				int cuDay = itemUI.GetCurDay();
				if(this.model != null)
				{
					this.model.notifyfunction("ClickItemSignOneDay",cuDay);
				}
			}
		}
	}
	void OnEnable()
	{
		if(this.tabelUI != null)
		{
			// Asks the grid to lay out its cells again each time the page is shown.
			this.tabelUI.repositionNow = true;
		}
	}
	void OnDisable()
	{
	}
}
