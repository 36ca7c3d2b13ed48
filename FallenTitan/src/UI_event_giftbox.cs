/*
 * Runs a short timed opening of a gift box and hands its contents to GoodsRecieveManager. Start
 * takes the gift box manager's current item, registers this object with the goods-use model under
 * CloseWishGiftBoxWindow and updategiftboxgoods, reads the number of uses and begins a run through
 * openextractUI. Update fills the progress bar from elapsed Time.time and, once full, sends one
 * request carrying all remaining uses. updategiftboxgoods plays the effect, passes box type id,
 * dialog position and items to GoodsRecieveManager, then closes the window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;
/// <summary>
/// //礼包开启物品结束选择功能
/// </summary>
public class UI_event_giftbox : MonoBehaviour
{
    bool conect = false;
    float opentime;
    float starttime;
    /// <summary>
    /// Time.time at the start of a run; Update measures elapsed time from it.
    /// </summary>
    float begintime;
    /// <summary>
    /// Seconds a run takes to fill the bar.
    /// </summary>
    private float spendtime = 0.5f;
    GameObject slider;
    GameObject m_Achor;
    /*开启礼包需要绑定的数据model*/
    BaseModel bagmodel;
    private int m_times = 1;

    public GoodsInfo m_goodsinfo = new GoodsInfo();

    // Use this for initialization
    void Start()
    {
        GameObject wishBoxUIobj = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract").gameObject;
        GameObject Btn_cancel = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/Btn_cancel").gameObject;

        Transform tips = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/tips");
        Transform Count = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/Progress Bar Count");
        m_Achor = transform.Find("Camera/Anchor").gameObject;

        Count.gameObject.SetActive(false);
        tips.gameObject.SetActive(false);

        Btn_cancel.SetActive(true);
        wishBoxUIobj.SetActive(true);

        m_goodsinfo = giftboxmanager.GetInstance().m_ObjInfo;
        //滚动条
        slider = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/Progress Bar").gameObject;
        if (slider != null)
        {
            UISlider useslider = slider.GetComponent<UISlider>();
            useslider.sliderValue = 0.0f;
        }
        bagmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
        if (bagmodel != null)
        {
            bagmodel.RegisterViewObject("CloseWishGiftBoxWindow", this.gameObject);
            bagmodel.RegisterViewObject("updategiftboxgoods", this.gameObject);
        }
        m_times = giftboxmanager.GetInstance().GetGoodsUseTimes();
        UI_tween_style.GetInstance().Dialog_TweenStyle(m_Achor);//添加tween弹出效果
        openextractUI();
    }
    void Update()
    {
        if (conect)
        {
            starttime = UnityEngine.Time.time - begintime;
            // With a positive opentime this test reduces to elapsed <= spendtime, so opentime
            // cancels out. Example: 0.25 s elapsed gives 0.25 * 12 = 3 <= 6 and a bar at 0.5; past
            // 0.5 s the bar is set full.
            if (starttime * (opentime / spendtime) <= opentime)
            {
                slider.GetComponent<UISlider>().sliderValue = starttime / spendtime;
            }
            else
            {
                slider.GetComponent<UISlider>().sliderValue = 1.0f;
                // Sent once per run because conect is cleared right after; Update then idles until
                // openextractUI starts another run.
                sendUsewishboxmsg();
                conect = false;
            }
        }
    }

    IEnumerator ReadingSilderLine()
    {
        while (conect)
        {
            yield return new WaitForSeconds(0.01f);
            if (starttime <= opentime)
            {
                // Steps of 0.1 toward opentime 6 take about 60 waits of at least 0.01 s each
                // before the request goes out.
                slider.GetComponent<UISlider>().sliderValue = starttime / opentime;
                starttime = starttime + 0.1f;
            }
            else
            {
                slider.GetComponent<UISlider>().sliderValue = 1.0f;
                sendUsewishboxmsg();
                conect = false;
            }
        }
    }
    private void Btn_opengiftboxCancel()
    {
        this.gameObject.SetActive(false);
    }
    private void Btn_opengiftboxSure()
    {
        this.gameObject.SetActive(false);
        slider.GetComponent<UISlider>().sliderValue = 0f;
    }
    /// <summary>
    /// 更新抽到的物品
    /// </summary>
    IEnumerator updategiftboxgoods(List<PBMessage.GM_Object> infolist)
    {
        start_play_animation();
        yield return new WaitForSeconds(1.5f);
        if (infolist != null)
        {
            // Set before opening so the manager already holds the box type id when the results
            // load.
            GoodsRecieveManager.GetManager().BoxTypeID = giftboxmanager.GetInstance().m_ObjInfo.typeid;
            GoodsRecieveManager.GetManager().DialogPosition = 210f;
            GoodsRecieveManager.GetManager().OpenGoodsRecieveUI(infolist);
            // Closes after the first result whatever m_times is, since sendUsewishboxmsg put all
            // uses into one request.
            GTWindowManager.closeWindow(this.gameObject);
        }
    }

    /// <summary>
    /// 退出
    /// </summary>
    void Btn_ExitOnclicked()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        // For this one type id, exit leaves the window open; the close sound still plays because
        // it starts first.
        if (giftboxmanager.GetInstance().m_ObjInfo.typeid == 1308230044)
        {
            return;
        }
        GTWindowManager.closeWindow(this.gameObject);
    }

    private void openextractUI()
    {
        opentime = 6f;
        starttime = 0;
        // Set here so Update measures from the start of this run, not from scene start.
        begintime = Time.time;
        conect = true;
        GameObject wishBoxUIobj = transform.Find("Camera/Anchor/Panel wishbox").gameObject;
        GameObject wishBoxSubUI = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract").gameObject;

        wishBoxUIobj.SetActive(true);
        wishBoxSubUI.SetActive(true);

        PlayGiftboxAnimation(true);
    }
    void sendUsewishboxmsg()
    {
        GoodsInfo goodsinfo = giftboxmanager.GetInstance().m_ObjInfo;
        if (goodsinfo == null)
            return;
        // Writes the remaining uses into the item before sending, so 5 uses send count 5 in one
        // request.
        goodsinfo.count = m_times;
        BaseModel bagmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
        if (bagmodel != null)
        {
            bagmodel.notifyfunction("SendGiftboxUseRequest", goodsinfo);
        }
    }

    void start_play_animation()
    {
        PlayGiftboxAnimation(false);

        //贯穿动画 26_02
        Transform ani_guanchuan = this.transform.Find("effectCamera/effectAnchor/26_02");
        if (ani_guanchuan != null)
        {
            // Each call adds a new active copy of the effect with the source's parent, local
            // position and scale.
            GameObject go = GameObject.Instantiate(ani_guanchuan.gameObject) as GameObject;
            go.transform.parent = ani_guanchuan.parent;
            go.transform.localPosition = ani_guanchuan.localPosition;
            go.transform.localScale = ani_guanchuan.localScale;
            go.SetActive(true);
        }
    }

    void CloseWishGiftBoxWindow()
    {
        GTWindowManager.closeWindow(this.gameObject);
    }

    /// <summary>
    /// true enables the rotation tween and plays the sound; false disables it and resets the
    /// picture to zero rotation.
    /// </summary>
    void PlayGiftboxAnimation(bool play)
    {
        Transform giftboxpicturetrasform = this.transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/giftboxpicture");

        if (giftboxpicturetrasform != null)
        {
            TweenRotation tweenrotation = giftboxpicturetrasform.GetComponent<TweenRotation>();
            if (tweenrotation != null)
            {
                tweenrotation.enabled = play;
            }
            if (!play)
            {
                giftboxpicturetrasform.localEulerAngles = Vector3.zero;
            }
            else
            {
                StartCoroutine(AudioManager.singleton().playEff("uieffect/10093.mp3"));
            }
        }
    }

    void OnDestroy()
    {
        // Clears the manager's window reference so it no longer points at this destroyed object.
        giftboxmanager.GetInstance().Getwindow = null;
    }
}
