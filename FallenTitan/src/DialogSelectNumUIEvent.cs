using UnityEngine;

/// <summary>
/// Quantity picker of the shop: the slider picks how many lots of the goods to buy (1 to
/// maxrang), each lot holding limit pieces at price; the dialog's selectNumber is the number of
/// pieces.
/// </summary>
public class DialogSelectNumUIEvent : XSlider
{
    public ShopObject shopobj;
    public uint limit = 1;
    public string price = "0";
    public int buy_type;
    public int kindId;

    public DialogSelectNumUIEvent()
    {
        maxrang = 99;
    }

    protected override void OnSliderChange()
    {
        int currentnum = SelectedCount();
        int unitPrice;
        int.TryParse(price, out unitPrice);
        Helper.ChangeLabeText(transform, "Camera/Panel/text/lb-para1-value", price);
        Helper.ChangeLabeText(transform, "Camera/Panel/text/lb-para2-value", (currentnum * limit).ToString());
        Helper.ChangeLabeText(transform, "Camera/Panel/text/lb-para3-value", (currentnum * unitPrice).ToString());
        GTDialog dialog = GetComponent<GTDialog>();
        if (dialog != null)
        {
            dialog.selectNumber = (int)(currentnum * limit);
        }
    }
}
