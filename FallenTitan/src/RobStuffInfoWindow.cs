/*
 * Shows one compose material: its icon, how many the player holds and how many the recipe needs,
 * with a rob button only when the material must be robbed. The ComposeItemInfo comes in through
 * SetComposeStuffInfo and the widgets are found in Start. Both call ShowItemToUI, which needs the
 * info and the icon, so the UI fills on whichever runs last. The rob button closes the window and
 * asks the model to open the rob list for this material.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class RobStuffInfoWindow : GTWindow
{
    private BaseModel model;

    //公式
    private ComposeItemInfo cmpInfo;

    private UITexture itemIcon;
    private UILabel label_NameAndNum;
    private UILabel label_Des;
    private Transform btnRob;

	/////////////////////////////////////////////
	//功能函数
	/////////////////////////////////////////////
    public void SetComposeStuffInfo(ComposeItemInfo _cmpInfo)
    {
        cmpInfo = _cmpInfo;
        ShowItemToUI();
    }
	/////////////////////////////////////////////
	//生命函数
	/////////////////////////////////////////////
	void Start()
	{
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RobGoods);

        Transform tm = null;

        tm = this.transform.Find("Camera/Anchor/Panel/Content/btnRob");
        if (tm != null)
        {
            btnRob = tm;
        }

        tm = this.transform.Find("Camera/Anchor/Panel/Content/targetItem/item_Icon");
        if (tm != null)
        {
            itemIcon = tm.GetComponent<UITexture>();
        }

        tm = this.transform.Find("Camera/Anchor/Panel/Content/targetItem/label_Num");
        if (tm != null)
        {
            label_NameAndNum = tm.GetComponent<UILabel>();
        }

        tm = this.transform.Find("Camera/Anchor/Panel/Content/label_Des");
        if (tm != null)
        {
            label_Des = tm.GetComponent<UILabel>();
        }
        
        ShowItemToUI();


        // The guide flag for NG_RobGoods decides whether a guide pointing at the rob button is
        // shown, offset by (-257, 0, -27).
        bool ptf = Guide_Model.guide_num[(int)NewGuidelines.NG_RobGoods];
        if (ptf)
        {
            GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_RobGoods, btnRob, new Vector3(-257, 0, -27));
        }
    }

    void ShowItemToUI()
    {
        if (cmpInfo != null && itemIcon != null)
        {
            // needRob is set by StuffItemUI.ClickItem from that tile's bDarkShow flag.
            btnRob.gameObject.SetActive(cmpInfo.needRob);

            Type_Object object_Chip = Local_Type_Object.getInstance().GetObj((uint)cmpInfo.checkStuffID);

            if (object_Chip != null)
            {
                string colorLab = Localization.Localize("color " + object_Chip.m_color);
                UI_Smithy_Common.SetTexture(object_Chip, itemIcon);

                //碎片玩家已经拥有的数量
                Bag checkImgBag = PlayerBagManager.getInstance().getBagByType(BagType.enPackageChip);
                // Sums Count over every grid of the chip bag whose object type equals
                // checkStuffID, so stacks of 3 and 4 show as "*7"; a missing bag gives 0.
                uint checkImgNum = 0;
                if (checkImgBag != null)
                {
                    for (uint i = 0; i < checkImgBag.GridCount; ++i)
                    {
                        BagObject bgItem = checkImgBag.BagObjects[(int)i];
                        if (bgItem != null && (int)bgItem.ObjetType == cmpInfo.checkStuffID)
                        {
                            checkImgNum += bgItem.Count;
                        }
                    }
                }

                this.label_NameAndNum.text = colorLab + object_Chip.m_name + "[-]" + " *" + checkImgNum + "";

                string ComposeStuffDes = Localization.Localize("RobGoods ComposeStuffDes");

                Type_Object comTarget = Local_Type_Object.getInstance().GetObj((uint)cmpInfo.composeItemID);
                if (comTarget != null)
                {
                    string colorLab2 = Localization.Localize("color " + comTarget.m_color);
                    string comItemName = colorLab2 + comTarget.m_name + "[-]";

                    // Amount of this material the recipe needs: 0 if it is not in struffItems, and
                    // the last matching entry wins if several match.
                    int needNum = 0;
                    for (int i = 0; i < cmpInfo.struffItems.Count; i++)
                    {
                        materialStruct tmp = cmpInfo.struffItems[i];
                        if (tmp.itemID == cmpInfo.checkStuffID)
                        {
                            needNum = tmp.itemNum;
                        }
                    }

                    // The pattern is filled with the needed count, the number of target items
                    // composed and the colored target name, in that order.
                    label_Des.text = string.Format(ComposeStuffDes, needNum, cmpInfo.composeItemNum, comItemName);
                }
                else
                {
                    label_Des.text = string.Empty;
                }

            }
        }
    }

    void BtnClick_RobThisItem()
    {
        // With no model the button does nothing, not even closing.
        if (model != null)
        {
            CloseWindow(this.gameObject);
            model.notifyfunction("OpenRobListUI", cmpInfo.checkStuffID);
        }
    }

    void CloseWindow(GameObject go)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        GTWindowManager.closeWindow(this.gameObject);
    }
}
