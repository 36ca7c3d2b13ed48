/*
 * Runs a purchase quantity dialog. A slider, moved directly or by arrow clicks that also play a
 * sound, gives a count from 1 to maxrang. The count is shown in a label, multiplied by the unit
 * price read from another label into a total, and written to selectNumber on a GTDialog on the
 * same object. Start sets up the slider, loads the icon texture from the pak and runs the first
 * update. It also shows the shop guide overlay while that guide runs, and calls Discard last to
 * lock the slider when only one count is possible. closeWindow plays the close sound before
 * handing the object to GTWindowManager.
 */
using UnityEngine;

public class DialogSelectNumTypeUIEvent : MonoBehaviour 
{
    public float maxrang=99;
    public int currentnum = 1;
    public float step = 1f;
    float mobile;
    public string icon_path;
    public GTDialog win;

    UISlider slider ;

    public int price = 0;
    // Use this for initialization
    void Start ()
    {
        slider = GetSlider();
        slider.numberOfSteps = (int)maxrang;

        mobile = step / maxrang;

        slider.sliderValue = 0;

        if (slider == null)
        {
            return;
        }

        LoadIcon();

        update_slider();
        if (NewGuidanceManage.GetInterface().is_RunGuide(GuideType.TaskShop))
        {
            GameObject ui = transform.Find("Camera/Panel/TaskGuide").gameObject;
            ui.SetActive(true);
        }
        Discard();
    }

    UISlider GetSlider()
    {
        Transform maxslider = transform.Find("Camera/Panel/Slider");
        if (maxslider == null)
        {
            return null;
        }

        UISlider newslider = maxslider.GetComponent<UISlider>();
        if (newslider == null)
        {
            return null;
        }
        return newslider;
    }

    void ClickLeft()
    {
        PlayAudio(true);
        // With maxrang of 1 or less only one count exists, so the click still plays its sound but
        // leaves the slider where it is.
        if (slider == null || maxrang <= 1)
        {
            return;
        }
        slider.sliderValue -= mobile;
    }

    void ClickRight()
    {
        PlayAudio(true);
        if (slider == null || maxrang <= 1)
        {
            return;
        }
        slider.sliderValue += mobile;
    }

    void OnSliderChange()
    {
        if (slider == null)
        {
            return;
        }

        update_slider();
    }

    void update_slider()
    {
        // A range of 1 or less would make the maxrang - 1 factor zero or negative, so the count is
        // pinned to 1.
        if (maxrang <= 1)
        {
            currentnum = 1;
        }
        else
        {
            currentnum = (int)((slider.sliderValue + step / (maxrang - 1) / 2) * (maxrang - 1)) + 1;
        }
        
        SetLabelText(currentnum.ToString(),"Camera/Panel/text/lb-para2-value");

        UILabel priceLabel = transform.Find("Camera/Panel/text/lb-para1-value").GetComponent<UILabel>();

        // The unit price is parsed from the text of the lb-para1-value label, so that text must be
        // a whole number or int.Parse throws. For example, a price of 20 with a count of 5 shows
        // 100.
        int currentprice = int.Parse(priceLabel.text) * currentnum;

        SetLabelText(currentprice.ToString(), "Camera/Panel/text/lb-para3-value");

        SetNumber(currentnum);
    }

    void SetLabelText(string splitestring, string compentpath)
    {
        Transform zhuanghuatransform = this.gameObject.transform.Find(compentpath);
        if (zhuanghuatransform != null)
        {
            UILabel zhuangghualabel = zhuanghuatransform.gameObject.GetComponent<UILabel>();
            if (zhuangghualabel != null)
            {
                zhuangghualabel.text = splitestring;
            }
        }
    }

    void SetNumber(int number)
    {
        GTDialog gdialog = this.gameObject.GetComponent<GTDialog>();
        if (gdialog != null)
        {
            gdialog.selectNumber = number;
        }
    }

    void LoadIcon()
    {
        Transform bk = transform.Find("Camera/Panel/bk");
        if (bk == null)
        {
            return;
        }

        UITexture texture = bk.GetComponentInChildren<UITexture>();
        if (texture != null)
        {
            GetTexture(icon_path, ref texture);
            texture.MakePixelPerfect();
        }
    }

    void GetTexture(string iconname, ref UITexture iconTexture)
    {
        if (PakFileManager.getInstance() == null)
        {
            return;
        }

        iconTexture.mainTexture = PakFileManager.getInstance().getTextureFromPak(iconname);
    }

    void PlayAudio(bool isOpen)
    {
        if (isOpen)
        {
            StartCoroutine(     AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }
    void closeWindow()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        ZalveFen.GTWindowManager.closeWindow(gameObject);
    }
    void Discard()
    {
        // For a range of 0 or 1, both colliders are disabled so the thumb and bar stop taking
        // input, and the slider is shown full.
        if (slider == null || maxrang == 1 || maxrang == 0)
        {
            BoxCollider thumbCollider = transform.Find("Camera/Panel/Slider/Thumb").GetComponent<BoxCollider>();
            thumbCollider.enabled = false;

            BoxCollider sliderCollider = transform.Find("Camera/Panel/Slider").GetComponent<BoxCollider>();
            sliderCollider.enabled = false;
            if (slider != null)
            {
                slider.sliderValue = 1f;
            }

        }
    }
}
