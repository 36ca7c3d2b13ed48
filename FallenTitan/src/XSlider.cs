using UnityEngine;

/// <summary>
/// Count picker of a stack of goods (to split it, or to use several at once): the slider picks 1
/// to maxrang, and the dialog's selectNumber follows it.
/// </summary>
public class XSlider : MonoBehaviour
{
    public int maxrang = 1;
    public string icon_id;

    private UISlider slider;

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
        OnSliderChange();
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

    void MoveSlider(int count)
    {
        if (slider == null || maxrang <= 1)
        {
            return;
        }
        slider.sliderValue += count / (float)(maxrang - 1);
    }

    /// <summary>
    /// The count the slider picks, 1 to maxrang.
    /// </summary>
    protected int SelectedCount()
    {
        if (slider == null || maxrang <= 1)
        {
            return 1;
        }
        return Mathf.RoundToInt(slider.sliderValue * (maxrang - 1)) + 1;
    }

    protected virtual void OnSliderChange()
    {
        int currentnum = SelectedCount();
        Helper.ChangeLabeText(transform, "Camera/Panel/text/lb-para2-value", currentnum.ToString());
        GTDialog dialog = GetComponent<GTDialog>();
        if (dialog != null)
        {
            dialog.selectNumber = currentnum;
        }
    }
}
