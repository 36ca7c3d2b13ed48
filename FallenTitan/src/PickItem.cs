/*
 * Shows one loot slot. ShowGettedItem calls SetItem on each fresh clone before the clone's Start
 * runs, and Start then finds the icon and count children and fills them from the stored item.
 */
using UnityEngine;

public class PickItem : MonoBehaviour {

    PickUpItem item;
    UITexture Img_Icon;
    UILabel Label_Num;

    public void SetItem(PickUpItem _item)
    {
        item = _item;
    }

    void Start()
    {
        Transform temp = transform.Find("Img_Icon");
        if (temp != null)
            Img_Icon = temp.GetComponent<UITexture>();
        temp = transform.Find("Label_Num");
        if (temp != null)
            Label_Num = temp.GetComponent<UILabel>();

        ShowData();
    }

    void ShowData()
    {
        if(item != null)
        {
            // The count label is activated only for a positive count, but its text is always set.
            if (item.count > 0)
                Label_Num.gameObject.SetActive(true);
            Label_Num.text = item.count+"";

            SetTexture(Img_Icon);
        }
    }

    void SetTexture(UITexture texture)
    {
        if (texture == null)
            return;

        // The icon is looked up from the item id.
        Type_Object tempObject = Local_Type_Object.getInstance().GetObj((uint)item.id);
        UI_Smithy_Common.SetTexture(tempObject,texture);
    }
}
