/*
 * Chooses a splash image by comparing the screen's pixel area with a table of known resolutions
 * and writes the chosen size as the sprite name, such as "1280x720". Start then hides the logo UI,
 * activates gtupdate_obj and destroys this object one second later. TextureHolder and ByteHolder
 * are plain holders for a texture and a byte array.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class TextureHolder
{
	public Texture2D m_Texture = null;
}
public class ByteHolder
{
    public byte[] m_Bytes;
}


public class CyriRel3LogoManager : MonoBehaviour
{
    UISprite cyrirel3;
    public GameObject gtupdate_obj;
    float run_time;
    bool is_end;
    GameObject ui_obj;

     /// <summary>
     /// Flat list of width,height pairs. An even index i is a width and i+1 is its height, so
     /// "step" below always holds the even index of a pair.
     /// </summary>
     int[] m_all_screen_size = new int[] //全屏分辨率适配步值
     {
        480,800,
        480,854,
        540,960,
        600,1024,
        720,1280,
        800,480,
        800,1280,
        854,480,
        960,540,
        1024,600,
        1280,720,
        1280,800,
        640,960,
        640,1136,
        768, 1024,
        960, 640, 
        1024, 768,
        1136, 640,
        1536, 2048,
        2048, 1536,
    };


    void Start() 
    {
        ui_obj = transform.Find("ui").gameObject;
        cyrirel3 = transform.Find("ui/Camera/panel_back/Anchor_center/Sprite (Cyrirel3)").GetComponent<UISprite>();
        cyrirel3.spriteName = ComputeCyrirel3Name();

        // The sprite name is set before the UI is hidden, so it is already in place if the UI is
        // shown again.
        FinishLogoUI();
    }

    void Update() 
    {
    }


    void FinishLogoUI()
    {
        ui_obj.SetActive(false);
        // When gtupdate_obj is unassigned, no destroy is scheduled, so this object stays alive
        // with its UI hidden.
        if (gtupdate_obj == null)
        {
            Debug.LogError("cyrirel3 load ui error...!!!");
            return;
        }
        gtupdate_obj.SetActive(true);
        StartCoroutine(DestroyGameobj());
    }

    IEnumerator DestroyGameobj()
    {
        // The object is destroyed one second after gtupdate_obj is activated, not in the same
        // frame.
        yield return new WaitForSeconds(1f);
        GameObject.Destroy(this.gameObject);
        yield break;

    }



    struct ScreenResult 
    {
        public float percent;
        public int step;
        public int width;
        public int height;
    }

    /// <summary>
    /// 计算合适的启动图尺寸
    /// </summary>
    string ComputeCyrirel3Name()
    {
        System.Text.StringBuilder strname = new System.Text.StringBuilder();
        int all_Step = 0;
        float compute_percern = 0;
        List<ScreenResult> all_percent = new List<ScreenResult>();
        // Keeps every table entry whose area is within ±10% of the screen's area. For a 1280x720
        // screen (921600 pixels), 1280x720 and 720x1280 both give 1.0 and are kept. 1280x800 gives
        // about 1.11 and 1136x640 about 0.79, so both are dropped.
        for (int i = 0; i < m_all_screen_size.Length; i+=2)
        {
            all_Step = m_all_screen_size[i] * m_all_screen_size[i + 1];
            compute_percern = all_Step * 1.0f / (Screen.width * Screen.height);
            if (Mathf.Abs(compute_percern - 1.0f) <= 0.1f)
            {
                ScreenResult re = new ScreenResult();
                re.step = i;
                re.width = m_all_screen_size[i];
                re.height = m_all_screen_size[i+1];
                re.percent = compute_percern;
                all_percent.Add(re);
            }
        }

        if (all_percent.Count > 0)
        {
            // ComparePercent sorts the entry whose ratio is nearest 1 to the end, so the last
            // entry is the best match.
            all_percent.Sort(ComparePercent);
            int last = all_percent[all_percent.Count - 1].step;
            strname.Append(m_all_screen_size[last]);
            strname.Append("x");
            strname.Append(m_all_screen_size[last+1]);
            return strname.ToString();
        }

        // Fallback when no entry is within 10% of the screen area.
        return "2048x1536";
    }

    /// <summary>
    /// Returns 1 when "last" should sort after "next": its ratio is closer to 1, or the ratios are
    /// equal and its width is closer to Screen.width. For the 1280x720 example, 1280x720 beats
    /// 720x1280 on width.
    /// </summary>
    int ComparePercent(ScreenResult last,ScreenResult next)
    {
        if (Mathf.Abs(last.percent - 1) < Mathf.Abs(next.percent - 1))
        {
            return 1;
        }
        else if (last.percent == next.percent)
        {
            if (Mathf.Abs(last.width - Screen.width) < Mathf.Abs(next.width - Screen.width))
            {
                return 1;
            }
            else if (Mathf.Abs(last.width - Screen.width) == Mathf.Abs(next.width - Screen.width))
            {
                return 0;
            }
            return -1;
        }
        return -1;
    }
}
