/*
 * Drives the shop window. Start looks up the shop model, subscribes to its limited-time
 * notification, finds the child objects by path and, if the 3D model texture is present, asks for
 * the countdown and opens the default shop page. Switching pages sets the title, shows or hides
 * the fashion preview with a scale tween on the top menu, and loads the page's item list. Update
 * decrements the shared Shop_Info countdown roughly once per second and hides the limited-time
 * panel and its menu button when it reaches zero. The fashion handlers change what the preview
 * model wears and re-render it through Crate3DShopTexture.
 */
using System.Collections;
using UnityEngine;

public class UI_Shop : MonoBehaviour {
	
	private BaseModel m_model = null;
    private GameObject mUIhero_obj;
    private GameObject mUIscale_obj;
    private UILabel mUItitle;
    private GameObject mUItable;
    private GameObject mUIpublic_panel;
    private GameObject mUIlimitShop_obj;
    private UILabel mUIlimit_time_label;
    private UI_ShopListen mUIshop_listen;
    private Crate3DShopTexture mUIcrateTextrue;
    private GameObject mUIkind_btn_13;

    private SecondSystem now_type;
    private int choose_type;
    private bool is_loadTexture;
    /// <summary>
    /// The first key leaves with slope 3 and the last arrives flat, so the menu tween starts fast
    /// and slows as it ends.
    /// </summary>
    private static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));
    void Start()
    {
        bool isExitModel = ModelManager.GetModelManager().CheckModelByName(Model_Type.Model_Shop);
        if (isExitModel == true)
        {
            m_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop);
            if (m_model == null)
            {
                Helper.LogError("Model_Shop is null...");
                return;
            }
            RegisterViewObject();
        }

        mUIhero_obj = transform.Find("Camera/Anchor/Body/Fashion/Hero").gameObject;
        mUIscale_obj = transform.Find("Camera/Anchor/TopMenu/kind_1/tween").gameObject;
        mUItitle = transform.Find("Camera/Anchor/bk/title").GetComponent<UILabel>();
        mUItable = transform.Find("Camera/Anchor/Body/public/table").gameObject;
        mUIpublic_panel = transform.Find("Camera/Anchor/Body/public").gameObject;
        mUIlimitShop_obj = transform.Find("Camera/Anchor/Body/limitShop").gameObject;
        mUIlimit_time_label = transform.Find("Camera/Anchor/Body/limitShop/time").GetComponent<UILabel>();
        mUIkind_btn_13 = transform.Find("Camera/Anchor/TopMenu/kind_13").gameObject;
        mUIshop_listen = mUIpublic_panel.transform.GetComponent<UI_ShopListen>();
        mUIcrateTextrue = transform.Find("Crate3DModel").GetComponent<Crate3DShopTexture>();
        // Without the 3D texture component, Init never runs, so no countdown is requested and no
        // page opens.
        if (mUIcrateTextrue == null)
            return;
     
        Init();
    }
    void Init()
    {
        RequestLimitTime();
        openShopwin(ShopModle.type);
    }
	void Update () 
    {
        if (Shop_Info.is_limit_end)
        {
            if (Shop_Info.limit_time <= 0)
            {
                Shop_Info.limit_time = 0;
                Shop_Info.is_limit_end = false;
                mUIlimit_time_label.text = string.Empty;
                mUIlimitShop_obj.SetActive(false);
                mUIkind_btn_13.SetActive(false);
                return;
            }
            // Counts down in whole seconds. For example, delta 1.4 takes 1 from limit_time and
            // restarts the timer from now.
            float delta = Time.time - Shop_Info.start_time;
            if (delta >= 1)
            {
                Shop_Info.limit_time -= ((int)delta);
                Shop_Info.start_time = Time.time;
            }
            mUIlimit_time_label.text = CountDownTime(Shop_Info.limit_time);
        }
    }
    void OnDestroy()
    {
        UngisterViewObject();
    }
    void RegisterViewObject()
    {
        m_model.RegisterViewObject("UpdateLimitTimeResult", this.gameObject);
    }
    void UngisterViewObject()
    {
        if (m_model == null) return;
        m_model.UngisterViewObject("UpdateLimitTimeResult", this.gameObject);
    }
    void RequestLimitTime()
    {
        if (m_model == null) return;
        m_model.notifyfunction("RequestLimitShopState", null);
    }
    /// <summary>
    /// 处理限时购商品剩余时间的返回
    /// </summary>
    void UpdateLimitTimeResult()
    {
        Shop_Info.is_limit_end = true;
        if (Shop_Info.limit_time > 1)       //判断是否有限时购商品
        {
            mUIkind_btn_13.SetActive(true);
        }
        else
        {
            mUIlimitShop_obj.SetActive(false);
            mUIkind_btn_13.SetActive(true);
        }
    }
    /// <summary>
    /// 切换到选择的商城
    /// </summary>
    /// <param name="type"></param>
    public void pull_down(SecondSystem type)
    {
        if (now_type == type) return;
        bool is_limitTime = type == SecondSystem.Shop_LimitBuy ? true : false;
        mUIlimitShop_obj.SetActive(is_limitTime);
        if ((int)type <= 1006)      //是ForAll商城界面，播放一个打开界面的动画
        {
            // 0.1 or less counts as collapsed, since the collapsing tween ends at 0.0001.
            float scaleY = mUIscale_obj.transform.localScale.y;
            if (type == SecondSystem.Shop_FashionHead && scaleY <= 0.1f)
            {
                TweenScale ts = mUIscale_obj.GetComponent<TweenScale>();
                if (ts != null)
                {
                    Destroy(ts);
                }
                ts = mUIscale_obj.AddComponent<TweenScale>();
                ts.enabled = true;
                UICheckbox[] ctos = mUIscale_obj.transform.Find("offset").GetComponentsInChildren<UICheckbox>();
                foreach(UICheckbox cho in ctos)
                {
                    if (cho.name.Equals("kind_2"))
                    {
                        cho.isChecked = true;                       //设置按钮为选择状态
                    }
                    else
                    {
                        cho.isChecked = false;                      //取消选择状态
                    }
                }
                ts.from = new Vector3(1f, 0.0001f, 1f);
                ts.to = Vector3.one;
                ts.duration = 0.5f;
                ts.style = UITweener.Style.Once;
                ts.animationCurve = mTweenCurve;
            }
            mUIhero_obj.SetActive(true);        //显示商城主界面
        }
        else
        {
            mUIhero_obj.SetActive(false);       //隐藏商城主界面
            float scaleY = mUIscale_obj.transform.localScale.y;
            if (scaleY == 1f)
            {
                TweenScale ts = mUIscale_obj.GetComponent<TweenScale>();
                if (ts != null)
                {
                    Destroy(ts);
                }
                ts = mUIscale_obj.AddComponent<TweenScale>();
                ts.enabled = true;
                ts.from = new Vector3(1f, 1f, 1f);
                ts.to = new Vector3(1f, 0.0001f, 1f);
                ts.duration = 0.5f;
                ts.style = UITweener.Style.Once;
                ts.animationCurve = mTweenCurve;
            }
        }
        now_type = type;
    }
    /// <summary>
    /// 改变标题
    /// </summary>
    /// <param name="type"></param>
    public void varyTitle(SecondSystem type)
    {
        if ((int)type <= 1006)
        {
            mUItitle.text = Localization.Localize("Shopmall title title_1001");
        }
        else
        {
            int temp = (int)type - 5;
            mUItitle.text = Localization.Localize("Shopmall title title_" + temp);
        }
    }
    /// <summary>
    /// 调整模型位置
    /// </summary>
    /// <param name="vec"></param>
    void OnDrag(Vector2 vec)
    {
        mUIcrateTextrue.RotateMode(vec);
    }
    /// <summary>
    /// 打开商城首页的方法
    /// </summary>
    private void openShopwin(SecondSystem kind)
    {
        varyTitle(kind);
        pull_down(kind);
        mUIpublic_panel.SetActive(true);
        mUIshop_listen.LoadNowType_Shop(kind);
        AllCheckboxBtn(kind);
    }
    /// <summary>
    /// 设置按钮状态
    /// </summary>
    /// <param name="kind"></param>
    void AllCheckboxBtn(SecondSystem kind)
    {
        UICheckbox[] ctos = transform.Find("Camera/Anchor/TopMenu").GetComponentsInChildren<UICheckbox>();
        foreach (UICheckbox cho in ctos)
        {
            UI_ShopKindButton kindBtn = cho.gameObject.GetComponent<UI_ShopKindButton>();
            if (kindBtn.kind == kind)
            {
                cho.isChecked = true;                       //设置按钮为选择状态
            }
            else
            {
                cho.isChecked = false;                      //取消选择状态
            }
        }
    }
    void OpenRchargeWindows()
    {
        PlayAudio(true);
        NewRecharge_Model.OpenRechargeWindow();
        ZalveFen.GTWindowManager.closeWindow(this.gameObject);
    }
    void ClickMaxFashion()
    {
        PlayAudio(true);
        mUIhero_obj.SetActive(false);
        mUItable.SetActive(false);
        // is_loadTexture becomes true only after setFashionTexture finishes, so later clicks reuse
        // the rendered texture.
        if (!is_loadTexture)
        {
            StartCoroutine(setFashionTexture());
        }
    }
    void ClickMinFashion()
    {
        PlayAudio(true);
        mUIhero_obj.SetActive(true);
        mUItable.SetActive(true);   
    }
    /// <summary>
    /// The model must be rebuilt for the player's profession before it is rendered into the
    /// fitting-room texture; each step waits for the one before.
    /// </summary>
    IEnumerator setFashionTexture()
    {
        UITexture textrue = transform.Find("Camera/Anchor/Body/Fashion/fitting_room/icon").GetComponent<UITexture>();
        yield return StartCoroutine(mUIcrateTextrue.ChangeModel((Profession)FallenTitan.FTPlayerLocal.roleInfo.m_profession));
        yield return StartCoroutine(mUIcrateTextrue.setTexture(textrue));
        setFashionCamera();
        is_loadTexture = true;
    }
    /// <summary>
    /// 点击时装，穿脱时装
    /// </summary>
    /// <param name="btn_obj"></param>
    void ClickFashioin(GameObject btn_obj)
    {
        string name_str = btn_obj.name;
        int index = name_str.IndexOf("_");
        if (index == -1) return;
        int Kind = int.Parse(name_str.Substring(0, index));
        name_str = name_str.Remove(0, index + 1);
        int Id = int.Parse(name_str);
        if (choose_type == Id) return;
        choose_type = Id;
        // Kind 1003 looks up kind 1005 and puts on the suit's first three items, so a suit needs
        // at least three entries in m_suititems. Any other Kind writes the type id into
        // fashion_list at Kind minus 1000.
        if ((Kind + 2) == 1005)      //判断是否是时装套装试穿
        {
            ShopKind sKind = ShopModle.m_Kinds.getShopKindByID(Kind + 2);
            ShopObject sObj = sKind.getShopObjectByTypeId(Id);
            if (sObj != null)
            {
                setFashionDetail(sObj.m_suititems[0]);
                setFashionDetail(sObj.m_suititems[1]);
                setFashionDetail(sObj.m_suititems[2]);
            }
        }
        else
        {
            mUIcrateTextrue.fashion_list[Kind - 1000] = choose_type;       //设置时装
        }
        StartCoroutine(mUIcrateTextrue.ChangeModel((Profession)FallenTitan.FTPlayerLocal.roleInfo.m_profession));
        setFashionCamera();
    }
    /// <summary>
    /// 处理类型ID
    /// </summary>
    /// <param name="typeId"></param>
    void setFashionDetail(int typeId)
    {
        int pos = Shop_Local.GetEquipPlace(typeId);
        if (pos < 0) return;
        mUIcrateTextrue.fashion_list[pos] = typeId;
    }
    /// <summary>
    /// 设置摄像机的位置
    /// </summary>
    public void setFashionCamera()
    {
        Camera camera = mUIcrateTextrue.transform.Find("ModelCamera").GetComponent<Camera>();
        camera.fieldOfView = 30f;
    }
    /// <summary>
    /// 播放音效
    /// </summary>
    /// <param name="isOpen"></param>
    private void PlayAudio(bool isOpen)
    {
        if (isOpen)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }
    /// <summary>
    /// 限时购，格式化时间字符
    /// 
    /// </summary>
    /// <param name="second"></param>
    /// <returns></returns>
    private string CountDownTime(int second)
    {
        if (second <= 0)
            return string.Empty;

        int hour = (second - second % 3600) / 3600;
        int i = second % 3600 / 60;
        second %= 60;
        string str = string.Empty;
        if (hour < 10)
        {
            str = str + "0" + hour.ToString();
        }
        else
        {
            str += hour.ToString();
        }
        str += ":";
        if (i < 10)
        {
            str = str + "0" + i.ToString();
        }
        else
        {
            str += i.ToString();
        }
        str += ":";
        if (second < 10)
        {
            str = str + "0" + second.ToString();
        }
        else
        {
            str += second.ToString();
        }
        return str;
    }
}
