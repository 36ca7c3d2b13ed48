/*
 * Displays one item of a compose recipe as an icon plus a colour-tagged name. SetShowItem and
 * Start both call ShowDataInfo, which draws only when the icon texture was found and an item is
 * set. An item set before Start is therefore shown once Start runs. CurShowItem returns the stored
 * item.
 */
using UnityEngine;

public class OneItemForCompose : MonoBehaviour {

   private ComposeItemInfo item;

    UITexture imgIcon;
    UILabel labelName;

	// Use this for initialization
	void Start () {

        Transform trans;
        trans = transform.Find("item_Icon");
        if (trans != null)
        {
            imgIcon = trans.GetComponent<UITexture>();
        }

        trans = transform.Find("item_Label");
        if (trans != null)
        {
            labelName = trans.GetComponent<UILabel>();
        }

        ShowDataInfo();

	}

    public void SetShowItem(ComposeItemInfo _item)
    {
        item = _item;
        ShowDataInfo();
    }

    public ComposeItemInfo CurShowItem()
    {
        return item;
    }

    void ShowDataInfo()
    {
        if (imgIcon != null && item != null)
        {
            Type_Object obj = Local_Type_Object.getInstance().GetObj((uint)item.composeItemID);

            if (obj != null)
            {
                UI_Smithy_Common.SetTexture(obj,imgIcon);

                string str = Localization.Localize("color" + ' ' + obj.m_color);

                // A count of 1 or less shows just the name; a count of 3 gives "name *3", with the
                // count inside the colour tag.
                if (item.composeItemNum > 1)
                {
                    labelName.text = str + obj.m_name + " *" + item.composeItemNum.ToString() + "[-]";
                }
                else
                {
                    labelName.text = str + obj.m_name + "[-]";
                }
            }
        }
    }


}
