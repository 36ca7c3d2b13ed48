/*
 * Runs a timed opening of a fashion box and shows what it yields. Start looks up the dialog parts,
 * registers this object with the goods-use model under CloseWishGiftBoxWindow and
 * updategiftboxgoods, reads the remaining uses and starts the progress coroutine. When the bar
 * fills, sendUsewishboxmsg asks the model to send a use request for the fashion box manager's
 * current item. updategiftboxgoods plays the effect, hands the items to GoodsRecieveManager, then
 * starts another run or closes the window when no uses remain.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

public class UI_FashionBox_event : MonoBehaviour
{
    /// <summary>
    /// True while a progress run is active; ReadingSilderLine loops only while it is set, and
    /// clearing it ends the run after one request.
    /// </summary>
    bool conect = false;
    float opentime;
    float starttime;
    GameObject slider;
    GameObject m_Achor;
    /*开启礼包需要绑定的数据model*/
    BaseModel bagmodel;
    /// <summary>
    /// Remaining uses; each non-null result lowers it by one.
    /// </summary>
    private int m_times = 1;

    public GoodsInfo m_goodsinfo = new GoodsInfo();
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
        m_times = fashionboxmanager.GetInstance().GetGoodsUseTimes();
        UI_tween_style.GetInstance().Dialog_TweenStyle(m_Achor);//添加tween弹出效果
        // openextractUI sets conect first; started before that, the coroutine's loop would end at
        // once without sending a request.
        openextractUI();
        StartCoroutine(ReadingSilderLine());
    }
    void Update()
    {
    }
    /// <summary>
    /// Each step waits at least 0.01 s and adds 0.1 to starttime, so about 60 steps reach opentime
    /// 6; at starttime 3 the bar shows 0.5. Real duration follows frame timing, since waits resume
    /// on frames.
    /// </summary>
    IEnumerator ReadingSilderLine()
    {
        while (conect)
        {
            yield return new WaitForSeconds(0.01f);
            if (starttime <= opentime)
            {
                slider.GetComponent<UISlider>().sliderValue = starttime / opentime;
                starttime += 0.1f;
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
        // Rotation stops and the effect spawns before the 1.5 s wait, so it plays before the
        // results appear.
        start_play_animation();
        yield return new WaitForSeconds(1.5f);
        if (infolist != null )
        {
            // Results of successive uses merge into the manager's shared list until its window is
            // closed.
            GoodsRecieveManager.GetManager().DialogPosition = 210f;
            GoodsRecieveManager.GetManager().OpenGoodsRecieveUI(infolist);
            // With 3 uses, results one and two restart the progress and the third closes this
            // window. A null list changes nothing and the window stays open.
            m_times--;
            if (m_times > 0)
            {
                openextractUI();
                StartCoroutine(ReadingSilderLine());
            }
            else
            {
                GTWindowManager.closeWindow(this.gameObject);
            }
        }
	}
	
	/// <summary>
	/// 退出
	/// </summary>
	void Btn_ExitOnclicked()
	{
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		GTWindowManager.closeWindow(this.gameObject);
    }
	
    private void openextractUI()
    {
        opentime = 6f;
        starttime = 0f;
        conect = true;
        GameObject wishBoxUIobj = transform.Find("Camera/Anchor/Panel wishbox").gameObject;
        GameObject wishBoxSubUI = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract").gameObject;

        wishBoxUIobj.SetActive(true);
        wishBoxSubUI.SetActive(true);

        PlayGiftboxAnimation(true);
    }
    void sendUsewishboxmsg()
    {
        // The manager's item is sent as it is; unlike the gift-box version, no count is written
        // into it.
        GoodsInfo goodsinfo = fashionboxmanager.GetInstance().m_ObjInfo;

        if (goodsinfo == null)
            return;
        BaseModel bagmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
        if (bagmodel != null)
        {
            bagmodel.notifyfunction("SendFashionBoxUseRequest", goodsinfo);
        }

    }

    void start_play_animation()
    {
        PlayGiftboxAnimation(false);

        //贯穿动画 26_02
        Transform ani_guanchuan = this.transform.Find("effectCamera/effectAnchor/26_02");
        if (ani_guanchuan != null)
        {
            // The source object is left as it is; each call adds a new active copy with its
            // parent, local position and scale.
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
    /// true starts the rotation tween and plays the sound; false stops it and turns the picture
    /// back to zero rotation. A missing picture skips both.
    /// </summary>
    void PlayGiftboxAnimation(bool flag)
    {
        Transform giftboxpicturetrasform = this.transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/giftboxpicture");

        if (giftboxpicturetrasform != null)
        {
            TweenRotation tweenrotation = giftboxpicturetrasform.GetComponent<TweenRotation>();
            if (tweenrotation != null)
            {
                tweenrotation.enabled = flag;
            }
            if (!flag)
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
        fashionboxmanager.GetInstance().Getwindow = null;
    }
}

public class foropengoodswindow : GTWindow
{
}
