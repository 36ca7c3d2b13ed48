/*
 * Drives one tile of the compose view: a material chip when bShowStuff is true, else the compose
 * target. SetItemInfo stores the recipe, item ID and count, and Start finds the child widgets and
 * routes clicks to ClickItem. Both call ShowItemToUI, which needs itemID set and the icon found,
 * so the tile fills on whichever runs last. Clicking a material tile hands the recipe to the model
 * to open the material info window; PlayEffMC and StopEffMC start and stop the tile's effect.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class StuffItemUI : MonoBehaviour
{
    private BaseModel model;
    private bool bDarkShow = false;

    /// <summary>
    /// TRUE,显示需要的碎片，否则显示合成目标，
    /// </summary>
    public bool bShowStuff = true;

    /// <summary>
    /// -1 means no item is set yet, and ShowItemToUI then leaves the tile untouched.
    /// </summary>
    protected int itemID = -1;

    protected int itemNum = 0;
    private ComposeItemInfo itemInfo;

    private UILabel labelItemName;
    private UISprite effImg;
    private UILabel labelNum;
    private UITexture icon;

    /// <summary>
    /// TRUE 需要掠夺， 否则就是有足够的
    /// </summary>
	/// <param name="item">合成方法 </param>
	/// <param name="_itemID">需要的那个碎片 </param>
	/// <param name="num">碎片的数量 </param>
    public void SetItemInfo(bool _bDarkShow,
        ComposeItemInfo item, int _itemID, int num)
    {
        bDarkShow = _bDarkShow;
        itemInfo = item;
        itemID = _itemID;
        itemNum = num;
        ShowItemToUI();
    }
    

    void Start()
    {
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RobGoods);
        Transform tm = this.transform.Find("label_Num");
        if (tm != null)
        {
            labelNum = tm.GetComponent<UILabel>();
        }

        tm = this.transform.Find("EffUI/imgEff");
        if (tm != null)
        {
            effImg = tm.GetComponent<UISprite>();
            effImg.transform.localPosition =
                new Vector3(effImg.transform.localPosition.x, effImg.transform.localPosition.y, -15);
            
        }

        tm = this.transform.Find("item_Icon");
        if (tm != null)
        {
            icon = tm.GetComponent<UITexture>();
        }

        // Only target tiles look up a name label, so material tiles never show a name.
        if (!bShowStuff)
        {
            tm = this.transform.Find("label_Name");
            if (tm != null)
            {
                labelItemName = tm.GetComponent<UILabel>();
            }
        }

        
        // UIButtonMessage calls functionName on target when the tile is clicked, which routes
        // clicks to ClickItem.
        UIButtonMessage msg = transform.gameObject.AddComponent<UIButtonMessage>();
        msg.functionName = "ClickItem";
        msg.target = transform.gameObject;

        ShowItemToUI();
    }
    
    /// <summary>
    /// 显示合成项目或者合成材料
    /// </summary>
    void ShowItemToUI()
    {
        if (itemID != -1 && icon != null)
        {
            Type_Object object_Chip = Local_Type_Object.getInstance().GetObj((uint)itemID);


            if (object_Chip != null)
            {
                UI_Smithy_Common.SetTexture(object_Chip, icon);

                if (!bShowStuff && labelItemName != null)
                {
                    string colorLab = Localization.Localize("color " + object_Chip.m_color);
                    colorLab = colorLab + object_Chip.m_name + "[-]";
                    this.labelItemName.text = colorLab + "";
                }
            }

            // Tiles flagged dark get the gray icon shader, the others the normal transparent one.
            icon.shader = bDarkShow
                    ? Shader.Find("ZalveFen/__GTIcon_Gray") :
                Shader.Find("Unlit/Transparent Colored");

            if (itemNum == 1 && !bShowStuff)
            {
                this.labelNum.text = string.Empty;
            }
            else
            {
                this.labelNum.text = itemNum + ("");
            }

            // This branch sets the label's final text: a material shows a red 0 when dark, else
            // its count in green (5 gives "[46fa42]5[-]"); a target shows no number for a count of
            // 1.
            if (bShowStuff)
            {
                labelNum.text = bDarkShow ? "[ff0000]0[-]" : "[46fa42]" + itemNum + "[-]";
            }
            else
            {
                if (itemNum == 1)
                {
                    this.labelNum.text = string.Empty;
                }
                else
                {
                    this.labelNum.text = itemNum + ("");
                }
            }
            
        }
    }

    void ClickItem()
    {
        if (bShowStuff && model != null)
        {
            // Writes into the shared ComposeItemInfo, so the info window reads this chip's ID and
            // its rob flag from the same object.
            itemInfo.checkStuffID = itemID;
            itemInfo.needRob = bDarkShow;
            model.notifyfunction("OpenRobStuffInfoUI", itemInfo);

        }
    }

    public void PlayEffMC()
    {
        if (effImg != null)
        {
            effImg.alpha = 0;
            // Only target tiles rotate and scale; scale is reset to the tween's start value so
            // each replay begins at the same size.
            if (!bShowStuff)
            {
                RotateAperture rb = effImg.GetComponent<RotateAperture>();
                rb.enabled = true;
                TweenScale ts = effImg.GetComponent<TweenScale>();
                rb.transform.localScale = new Vector3(ts.from.x, ts.from.y, ts.from.z);
                ts.Reset();
                ts.Play(true);
            }

            TweenAlpha[] tfArr = effImg.GetComponents<TweenAlpha>();
            foreach (TweenAlpha tf in tfArr)
            {
                tf.Reset();
                effImg.alpha = 0;
                tf.Play(true);
            }
            


            effImg.gameObject.SetActive(true);
        }
    }

    public void StopEffMC()
    {
         if (effImg != null)
         {
             effImg.alpha = 0;
             effImg.gameObject.SetActive(false);
             // PlayEffMC enabled the rotation for target tiles, so it is stopped here too.
             if (!bShowStuff)
             {
                 RotateAperture rb = effImg.GetComponent<RotateAperture>();
                 rb.enabled = false;
             }

         }
    }


}
