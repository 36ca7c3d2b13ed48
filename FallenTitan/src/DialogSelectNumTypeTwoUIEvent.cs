/*
 * Drives a quantity picker. A slider, moved directly or by the left and right click handlers, is
 * turned into a whole number from 1 to maxrang. That number is shown in a label and written to
 * selectNumber on a GTDialog on the same object. Start finds the slider, sets its step count and
 * per-click increment, loads the icon and runs the first update. Depending on loadicontype, the
 * icon is either a sprite name or a texture read through PakFileManager.
 */
using UnityEngine;

public class DialogSelectNumTypeTwoUIEvent : MonoBehaviour 
{
    public float maxrang=99;
    public int currentnum = 1;
    public float step = 1f;
    /// <summary>
    /// Slider distance moved by one arrow click, set in Start as step / maxrang. With the defaults
    /// that is 1 / 99, about 0.0101.
    /// </summary>
    float mobile;
    public string icon_path;
    public int loadicontype = 0;
    public GTDialog win;

    UISlider slider ;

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
    }

    UISlider GetSlider()
    {
        Transform maxslider = this.transform.Find("Camera/Panel/Slider");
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
        if (slider == null)
        {
            return;
        }
        slider.sliderValue -= mobile;
    }

    void ClickRight()
    {
        if (slider == null )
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
        // Maps the 0..1 slider value onto 1..maxrang, adding half a step before truncating so the
        // count rounds to the nearest step. With maxrang 99 and step 1, value 0 gives (int)(0.5) +
        // 1 = 1 and value 1 gives (int)(98.5) + 1 = 99.
        currentnum = (int)((slider.sliderValue + step / (maxrang - 1) / 2) * (maxrang - 1)) + 1;

        SetLabelText(currentnum.ToString(),"Camera/Panel/text/lb-para2-value");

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

        UISprite[] sprites = bk.GetComponentsInChildren<UISprite>(true);
        // Type 0 puts icon_path on the second sprite under bk as a sprite name. Any other type
        // hides that sprite and shows the Texture child, loaded from the pak instead.
        if (loadicontype == 0)
        {          
            if (sprites != null)
            {
                sprites[1].spriteName = icon_path;
            }
        }
        else
        {
            sprites[1].gameObject.SetActive(false);
            Transform texturetrans = bk.Find("Texture");
            if (texturetrans != null)
            {
                texturetrans.gameObject.SetActive(true);
                UITexture texture = texturetrans.GetComponent<UITexture>();                
                if (texture != null)
                {
                    GetTexture(icon_path, ref texture);
                }
            }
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
}
