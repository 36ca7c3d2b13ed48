using UnityEngine;

/// <summary>
/// Quantity picker of the shop: the slider picks how many lots of the goods to buy (1 to
/// maxrang), each lot holding limit pieces at price; the dialog's selectNumber is the number of
/// pieces.
/// </summary>
public class DialogSelectNumUIEvent : MonoBehaviour
{
    public ShopObject shopobj;
    public int maxrang = 99;
    public uint limit = 1;
    public string price = "0";
    public int buy_type;
    public int kindId;
    public string icon_id;

    private UISlider slider;
    private int currentnum = 1;

    void Start()
    {
        Transform sliderTrans = transform.Find("Camera/Panel/Slider");
        if (sliderTrans != null)
        {
            slider = sliderTrans.GetComponent<UISlider>();
        }
        if (slider != null)
        {
            slider.numberOfSteps = maxrang;
            slider.sliderValue = 0;
        }
        LoadIcon();
        update_slider();
    }

    void LoadIcon()
    {
        Transform bk = transform.Find("Camera/Panel/bk");
        UITexture texture = bk != null ? bk.GetComponentInChildren<UITexture>() : null;
        if (texture != null)
        {
            texture.mainTexture = PakFileManager.getInstance().getTextureFromPak(icon_id);
            texture.MakePixelPerfect();
        }
    }

    void ClickLeft()
    {
        MoveSlider(-1);
    }

    void ClickRight()
    {
        MoveSlider(1);
    }

    void MoveSlider(int lots)
    {
        if (slider == null || maxrang <= 1)
        {
            return;
        }
        slider.sliderValue += lots / (float)(maxrang - 1);
    }

    void OnSliderChange()
    {
        update_slider();
    }

    void update_slider()
    {
        currentnum = 1;
        if (slider != null && maxrang > 1)
        {
            currentnum = Mathf.RoundToInt(slider.sliderValue * (maxrang - 1)) + 1;
        }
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
