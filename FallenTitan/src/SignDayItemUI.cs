/*
 * Displays one sign-in day's reward cell: the item icon and colored name from the object table,
 * the count, a highlight when the reward can be claimed, a claimed mark with a faded icon, and a
 * VIP bonus badge. Start caches the child widgets and hides the optional ones. Both Start and
 * SetData call ShowItemToUI, so data set before Start appears once Start runs.
 */
using UnityEngine;

public class SignDayItemUI : MonoBehaviour
{
	private SignItemOneDay itemData = null;
	private UITexture itemIcon = null;
	private UISprite imgState = null;
	private UISprite imgLight = null;
	private UILabel labelName = null;
	private UILabel Label_Count = null;
	public int uiPos = -1;
	//双倍
	private Transform doubleUI = null;
	private UILabel labelDoubleDes = null;

	public SignItemOneDay CurItemData
	{
		get
		{
			return this.itemData;
		}
	}

	public void SetData(SignItemOneDay _itemData)
	{
		this.itemData = _itemData;
		ShowItemToUI();
	}
	public int GetCurDay()
	{
		if(this.itemData != null)
		{
			return this.itemData.m_days;
		}
		// -1 marks a cell with no data; SignDayUI passes this day on to the model when the cell is
		// clicked.
		return -1;
	}
	// Use this for initialization
	void Start ()
	{
		Transform itemIconTrans = transform.Find("itemIcon");
		if(itemIconTrans != null)
		{
			this.itemIcon = itemIconTrans.GetComponent<UITexture>();
		}
		Transform imgStateTrans = transform.Find("imgState");
		if(imgStateTrans != null)
		{
			this.imgState = imgStateTrans.GetComponent<UISprite>();
			imgStateTrans.gameObject.SetActive(false);
		}
		Transform imgLightTrans = transform.Find("imgLight");
		if(imgLightTrans != null)
		{
			this.imgLight = imgLightTrans.GetComponent<UISprite>();
			imgLightTrans.gameObject.SetActive(false);
		}
		Transform labelNameTrans = transform.Find("label_Name");
		if(labelNameTrans != null)
		{
			this.labelName = labelNameTrans.GetComponent<UILabel>();
		}
		Transform countLabelTrans = transform.Find("Label_Count");
		if(countLabelTrans != null)
		{
			this.Label_Count = countLabelTrans.GetComponent<UILabel>();
		}
		//双倍
		this.doubleUI = transform.Find("Double");
		if(this.doubleUI != null)
		{
			this.doubleUI.gameObject.SetActive(false);
		}
		Transform labelDoubleDesTrans = transform.Find("Double/labelDes");
		if(labelDoubleDesTrans != null)
		{
			this.labelDoubleDes = labelDoubleDesTrans.GetComponent<UILabel>();
		}
		ShowItemToUI();
	}
	private void ShowItemToUI()
	{
		// itemIcon is only set in Start, so this returns without drawing until Start has run.
		if(this.itemIcon != null && this.itemData != null)
		{
			Type_Object itemObj = Local_Type_Object.getInstance().GetObj((uint)(itemData.m_objid));
			if(itemObj != null)
			{
				labelName.text = itemObj.colorName;
				//物品图标
				UI_Smithy_Common.SetTexture(itemObj, this.itemIcon);
			}
			else
			{
				// Unknown object ids show the raw id as the name.
				labelName.text = itemData.m_objid+string.Empty;
			}
			this.Label_Count.text = this.itemData.m_objNum + string.Empty;
			// The count label is shown only for more than one item.
			this.Label_Count.gameObject.SetActive((this.itemData.m_objNum > 1 ? true : false));
			this.imgLight.gameObject.SetActive((itemData.m_state == Wonderful_State.WonderfulState_CanAch ? true : false));
			// Claimed rewards show the state mark and draw the count and icon at half opacity;
			// other states restore full opacity.
			if(this.itemData.m_state == Wonderful_State.WonderfulState_HadAch)
			{
				this.imgState.gameObject.SetActive(true);
				this.Label_Count.alpha = 0.5f;
				this.itemIcon.alpha = 0.5f;
			}
			else
			{
				this.imgState.gameObject.SetActive(false);
				this.Label_Count.alpha = 1f;
				this.itemIcon.alpha = 1f;
			}
			//双倍
			this.doubleUI.gameObject.SetActive(this.itemData.AddNum > 1 ? true : false);
			// The badge text uses NGUI color tags and a localization key ending in the multiplier;
			// for example, AddNum 2 reads the key Wonderful SignMoreReward2.
			if(this.itemData.AddNum > 1)
			{
				this.labelDoubleDes.text = "[fcf923]VIP" + itemData.needVipLevel+"[-][f86565]"+Localization.Localize("Wonderful SignMoreReward"+itemData.AddNum)+"[-]";
			}
		}
	}
}
