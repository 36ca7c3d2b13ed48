/*
 * Shows one card's item in a card slot, with a colour-tagged name, a count and the item icon. The
 * card's item ID is looked up as an item definition. SetCardData and Start both call
 * ShowDataToFace, which draws only once both the background sprite and the card data exist.
 * Whichever of the two calls comes second does the drawing.
 */
using UnityEngine;

public class OneCardUI : MonoBehaviour {

    public int cardPos;//这个是卡牌所在的位置

    CardDataInfo cardData;

    UISprite imgBack;
    UILabel LabelName;
    UITexture itemIcon;

    public void SetCardData(CardDataInfo _cardData)
    {
        cardData = _cardData;
        ShowDataToFace();
    }

	// Use this for initialization
	void Start () {

        Transform trans;
        trans = transform.Find("Background");
        if (trans != null)
        {
            imgBack = trans.GetComponent<UISprite>();
        }

        trans = transform.Find("LabelName");
        if (trans != null)
        {
            LabelName = trans.GetComponent<UILabel>();
        }

        trans = transform.Find("Icon");
        if (trans != null)
        {
            itemIcon = trans.GetComponent<UITexture>();
        }

        ShowDataToFace();

	}

    void ShowDataToFace()
    {
        if (imgBack != null && cardData != null)
        {
            Type_Object obj = Local_Type_Object.getInstance().GetObj((uint)cardData.m_ItemID);

            imgBack.spriteName = "label_FB_1";
            if (obj != null)
            {
                // The localized "color N" text opens a colour tag and the trailing "[-]" closes
                // it, so only the name is tinted and the " *count" suffix is not.
                string str = Localization.Localize("color" + ' ' + obj.m_color);
                str = str + obj.m_name + "[-]";
                LabelName.text = str + " *" + cardData.m_Itemnum;

                UI_Smithy_Common.SetTexture(obj, itemIcon);
            }
            else
            {
                // An unknown item ID falls back to showing the raw ID with no icon.
                LabelName.text = cardData.m_ItemID + string.Empty;
            }
            LabelName.gameObject.SetActive(true);

        }
    }
	
}
