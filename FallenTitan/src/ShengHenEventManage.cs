/*
 * Controller for the mark window: it wires the detail panel's buttons, fills that panel from local
 * tables when a mark is chosen, and sends lock, unlock, equip and unload requests through the
 * ShengHen model. Start registers four result names with the model, turns the main scene camera
 * off and opens the detail window; OnDestroy turns the camera back on. The detail panel is found
 * in OpenDetailCallback, so methods that touch m_window do nothing or return early until that
 * callback has run. Results come back to the Receive methods, which update the panel on success or
 * show a localized prompt on failure.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using System.Text;

/// <summary>
/// 窗口所有事件处理
/// </summary>
public class ShengHenEventManage : MonoBehaviour
{

    /// <summary>
    /// Set to the latest instance in Awake, so drag items can reach this window, for example to
    /// hide the detail panel.
    /// </summary>
    public static ShengHenEventManage m_current = null;

    private Transform m_window = null;
    public Transform DetailWindow
    {
        get { return m_window; }
        set { m_window = value; }
    }
    

    private StringBuilder m_path;
    private BlessInfo m_bless_info;
    private ShengHenModel m_sheng_model;

    private Transform m_equip_parent;	// 装备父节点
    /// <summary>
    /// Number of slots SendEquip scans, Item_0 through Item_7.
    /// </summary>
    private static readonly int MaxEquipNum = 8;

    void Awake()
    {
        m_current = this;
        m_path = new StringBuilder();
        GTScene currentScene = GTSceneManager.GetManager().GetCurrentScene();
        if (currentScene != null)
        {
            // The equip slot parent is only looked up when a current scene exists; without it
            // SendEquip never sends.
            m_equip_parent = transform.FindChild("Camera/Anchor/PanelLaoYing/Anchor/Left");
        }

    }

    void Start()
    {
        NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_WISH);

        m_sheng_model = (ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ShengHen) as ShengHenModel);

        if (m_sheng_model != null)
        {
            
            // These names match the Receive methods below that take the model's results.
            m_sheng_model.RegisterViewObject("ReceiveLockBlessResult", this.gameObject);
            m_sheng_model.RegisterViewObject("ReceiveUnLockBlessResult", this.gameObject);
            m_sheng_model.RegisterViewObject("ReceiveBlessEquipResult", this.gameObject);
            m_sheng_model.RegisterViewObject("ReceiveBlessUnloadResult", this.gameObject);
        }  
        FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();

        if (mainScene != null)
        {
            // The main scene camera stays off while this window exists; OnDestroy turns it back
            // on.
            mainScene.setCamera(false);
        }

        // The detail window opens beside this one (FTWindowShengHen closes it with this one); its
        // panel shows a chosen mark.
        GTWindowManager.OpenWindow(GTSceneManager.GetManager().GetCurrentScene(), "ui/ShengHen/ui_detail", GTWindow.WindowLayer.Dialog, typeof(FTWindowDetail), OpenDetailCallback);
    }

    private void OpenDetailCallback(GTWindow win)
    {
        // The panel is found under the opened window; the close button is wired here, and the
        // panel starts hidden until a mark is opened.
        DetailWindow = win.transform.FindChild("Camera/Anchor/Panel out_details");
        UIEventListener.Get(m_window.FindChild("first/Sprite (pb-guanbi-3)").gameObject).onClick = OnButtonClick;
        SetWindowEnable(false);
    }

    void OnDestroy()
    {
        FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();

        if (mainScene != null)
        {
            mainScene.setCamera(true);

        }
    }

    
    /// <summary>
    /// 按钮点击事件回调
    /// </summary>
    /// <param name="obj"></param>
    private void OnButtonClick(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }

        // Every non-null click plays the open sound, including the close button.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        switch (obj.name)
        {
            // Close only hides the detail panel; this window itself stays open.
            case "Sprite (pb-guanbi-3)":
                if (m_window != null)
                {
                    m_window.gameObject.SetActive(false);
                }
                break;
            // Lock and unlock go by the bag object's GMID, while unload goes by its grid.
            case "Image Button lock":
                if (m_bless_info != null && m_sheng_model != null && m_bless_info.bag_obj != null)
                {
                    m_sheng_model.SendLockBlessMsg(m_bless_info.bag_obj.GMID);
                }
                break;
            case "Image Button unlock":
                if (m_bless_info != null && m_sheng_model != null && m_bless_info.bag_obj != null)
                {
                    m_sheng_model.SendUnlockBlessMsg(m_bless_info.bag_obj.GMID);
                }
                break;
            case "Image Button unload":
                SendUnloadBless();
                break;
            case "Image Button equip":
                SendEquip();        
                break;
            case "Image Button Upgrade":
                // Upgrade hands the current mark to ShengPanelEate as an equipped-type drag, swaps
                // the visible panel to PanelEate and hides the detail panel.
                ShengPanelEate.m_drag_type = ShengHenDragType.TypeEquip;
                ShengPanelEate.m_equip_bless_data = m_bless_info;
                Helper.SetVisible(transform, "Camera/PanelLaoYing", false);
                Helper.SetVisible(transform, "Camera/PanelEate", true);
                SetWindowEnable(false);
                break;
            default:
                break;
        }
    }

    private void CloseWindow(GameObject go)
    {
        NewGuidanceManage.GetInterface().notifyDisplayEffect(SYSTEM_UNLOCK_LIST.NPG_WISH, false);

        GTWindowManager.closeWindow(this.gameObject);
    }

    private void ClickHelp(GameObject go)
    {

        HelpManager.GetInstance().OpenHelpWindow(Help_Layer.ShengHun, GTWindow.WindowLayer.GrandsonWindow);

    }
    
    /// <summary>
    /// 打开圣痕窗口
    /// </summary>
    /// <param name="bless_info"></param>
    /// <param name="local_pos"></param>
    public void OpenShengHenWindow(BlessInfo bless_info, Vector3 local_pos)
    {
        // The sound plays before the checks, so it is heard even when the call returns early.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        if (m_window == null || bless_info == null || bless_info.bag_obj == null)
        {
            return;
        }
        m_window.transform.localPosition = local_pos;
        // The mark is stored before the type lookup, so later button clicks act on it even if that
        // lookup fails and the panel is not shown.
        m_bless_info = bless_info;

        if (bless_info.bless_data == null)
        {
            // Missing data is replaced on bless_info itself with level 0 and exp 0, so the change
            // persists for later opens.
            bless_info.bless_data = new CBlessData();
            bless_info.bless_data.exp = 0;
            bless_info.bless_data.level = 0;
        }

        Type_Object type_obj = Local_Type_Object.getInstance().GetObj(bless_info.bag_obj.ObjetType);
        if (type_obj == null)
        {
            return;
        }

        int attri_index = 0;
        int color = 0;
        string prefix = string.Empty;
        localItem item = null;

        
        {
            // The row for this type gives the color and property index; if no row is read, both
            // stay 0 and the name and detail labels keep their old text.
            Utility.InitStringBuilder(ref m_path, "select * from type_wish where id = ", bless_info.bag_obj.ObjetType);
            string sql = m_path.ToString();
            FTFunctionClass.ReadLocalTable(sql, ref item, string.Empty);
            
            if (item != null && item.read())
            {
                color = item.getByColumnName("wishcolor", 0);
                Utility.InitStringBuilder(ref m_path, "bless color ", color);
                prefix = Localization.Localize(m_path.ToString());
                // The name label is the localized color prefix followed by the item name.
                Utility.InitStringBuilder(ref m_path, prefix, type_obj.m_name);
                FTFunctionClass.ChangeLabeText(m_window.transform, "first/Label name", m_path.ToString());

                attri_index = item.getByColumnName("propertyindex", 0);
                Utility.InitStringBuilder(ref m_path, "enFightAttribute ", attri_index);
                prefix = Localization.Localize(m_path.ToString());
                
                // Levels are shown one higher than stored: level 0 reads LV 1.
                Utility.InitStringBuilder(ref m_path, prefix, "  [FCF923]LV ", bless_info.bless_data.level + 1);
                FTFunctionClass.ChangeLabeText(m_window.transform, "Panel drag/third/Label details", m_path.ToString());

            }
        } 

        
        {
            // The stored level, not the shown one, keys this lookup; attri_index is then reused to
            // hold the returned property value, shown as +value.
            Utility.InitStringBuilder(ref m_path, "select propertyvalue from type_wishproperty where wishcolor = ", color,
                    " and wishlevel = ", bless_info.bless_data.level, " and propertyindex = ", attri_index);
            string sql = m_path.ToString();
            attri_index = FTFunctionClass.ReadLocalTable(sql, ref item, "propertyvalue");
            Utility.InitStringBuilder(ref m_path, "+", attri_index);
            FTFunctionClass.ChangeLabeText(m_window.transform, "Panel drag/third/LabelLv", m_path.ToString());
        }

        { 
            string sql = "select totalexp from type_wishupdateexp where wishcolor = {0} and wishlevel = {1}";
            // strengthExp is the total for the current level and totalExp the one for the next;
            // when no next-level row is read, totalExp falls back to strengthExp.
            int strengthExp = FTFunctionClass.ReadLocalTable(string.Format(sql, color,bless_info.bless_data.level), ref item, "totalexp");
            int totalExp = strengthExp;
            FTFunctionClass.ReadLocalTable(string.Format(sql, color, bless_info.bless_data.level+1), ref item, string.Empty);

            if (item != null && item.read())
            {
                totalExp = item.getByColumnName("totalexp", strengthExp);
            }

            Transform current = m_window.transform.FindChild("second/Sprite (label_22)");
            Transform exp_spt = m_window.transform.FindChild("second/Sprite (label_14_2)");
            Vector3 scale = exp_spt.localScale;
            // Worked example: exp 30, current-level total 100 and next-level total 200 give
            // 130/200 = 0.65, so the bar's x scale is 0.65 times the reference's and the label
            // reads 130/200.
            float progress = (bless_info.bless_data.exp + strengthExp) * 1.0f/ totalExp;
            
            // The bar width is scaled from the width of the reference sprite.
            scale.x = current.localScale.x * progress;
            exp_spt.localScale = scale;
            Utility.InitStringBuilder(ref m_path, bless_info.bless_data.exp + strengthExp, "/", totalExp);
            FTFunctionClass.ChangeLabeText(m_window.transform, "second/Label exp", m_path.ToString());
            
            if (item != null)
            {
                // The reader is closed once, after all three lookups have shared it.
                item.close();
            }
        }

        // Order matters: the lock buttons are set first, then ShowEquipbtn hides both of them for
        // an equipped mark.
        ShowLockBtn(bless_info.bless_data.islock == 0);
        // A mark counts as equipped when its bag object is in the dress bag.
        ShowEquipbtn(bless_info.bag_obj.CurBagType == BagType.enDressBless);
        m_window.gameObject.SetActive(true);
    }

    /// <summary>
    /// 激活活动界面
    /// </summary>
    /// <param name="is_enable"></param>
    public void SetWindowEnable(bool is_enable)
    {
        if (m_window != null)
        {
            // The close sound plays only when an active panel is hidden; showing the panel, or
            // hiding one that is already hidden, is silent.
            bool was_active = m_window.gameObject.activeSelf;
             m_window.gameObject.SetActive(is_enable);
            if (!is_enable && was_active)
            {
                StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
            }
        }
    }

    private void SendEquip()
    {
        if (m_equip_parent == null || m_bless_info == null || m_sheng_model == null)
        {
            return;
        }
        Transform check_target = null;
        // The first slot whose Effect node has no children is taken as empty and gets one equip
        // request; if all eight are filled or missing, nothing is sent.
        for (int i = 0; i < MaxEquipNum; ++i)
        {
            check_target = m_equip_parent.FindChild("Item_" + i.ToString() + "/Effect");
            if (check_target != null && check_target.childCount == 0)
            {
                m_sheng_model.SendBlessEquipMsg(m_bless_info.bag_obj.GMID, i);
                break;
            }
        }
    }

    private void SendUnloadBless()
    {
        if (m_bless_info == null || m_sheng_model == null || m_bless_info.bag_obj == null)
        {
            return;
        }
        
        m_sheng_model.SendBlessUnloadMsg(m_bless_info.bag_obj.GetGrid());
    }
    
    /// <summary>
    /// 处理圣痕锁定的相关数据
    /// </summary>
    /// <param name="bless_info"></param>
    private void ReceiveLockBlessResult(BlessInfo bless_info)
    {
        if (bless_info == null)
        {
            return;
        }

        // On success the buttons flip so unlock shows; on failure the result code is cast to
        // AngelResult, and its name forms the localization key.
        if (bless_info.result == (int)AngelResult.EAngel_Success)
        {
            ShowLockBtn(false);
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + (AngelResult)bless_info.result));
        }
    }

    /// <summary>
    /// 处理圣痕解锁的相关数据
    /// </summary>
    /// <param name="bless_info"></param>
    private void ReceiveUnLockBlessResult(BlessInfo bless_info)
    {
        if (bless_info == null)
        {
            return;
        }

        if (bless_info.result == (int)AngelResult.EAngel_Success)
        {
            ShowLockBtn(true);
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + (AngelResult)bless_info.result));
        }
    }

    /// <summary>
    /// 处理圣痕装备的相关数据
    /// </summary>
    /// <param name="result"></param>
    private void ReceiveBlessEquipResult(int result)
    {
        // Equip and unload share this handling: success hides the panel, failure shows the prompt.
        if (result == (int)AngelResult.EAngel_Success)
        {
            if (m_window != null)
            {
                m_window.gameObject.SetActive(false);
            }
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + (AngelResult)result));
        }
    }

    /// <summary>
    /// 处理圣痕卸载的相关数据
    /// </summary>
    /// <param name="result"></param>
    private void ReceiveBlessUnloadResult(int result)
    {
        if (result == (int)AngelResult.EAngel_Success)
        {
            if (m_window != null)
            {
                m_window.gameObject.SetActive(false);
            }
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + (AngelResult)result));
        }
    }

    private void ShowLockBtn(bool is_lock_enable)
    {
        // Lock and unlock are shown as opposites, and each one that is found gets the click
        // handler attached again.
        Transform lock_btn = FTFunctionClass.SetVisible(m_window.transform, "button_row/Image Button lock", is_lock_enable);
        if (null != lock_btn)
        {
            UIEventListener.Get(lock_btn.gameObject).onClick = OnButtonClick;
        }

        Transform unlock_btn = FTFunctionClass.SetVisible(m_window.transform, "button_row/Image Button unlock", !is_lock_enable);
        if (null != unlock_btn)
        {
            UIEventListener.Get(unlock_btn.gameObject).onClick = OnButtonClick;
        }
    }

    /// <summary>
    /// 设置锁定零和解锁的按钮状态
    /// </summary>
    /// <param name="is_enable"></param>
    private void ShowAllLockBtn(bool is_enable)
    {
        // Unlike ShowLockBtn, both buttons get the same visibility.
        Transform lock_btn = FTFunctionClass.SetVisible(m_window.transform, "button_row/Image Button lock", is_enable);
        if (null != lock_btn)
        {
            UIEventListener.Get(lock_btn.gameObject).onClick = OnButtonClick;
        }

        Transform unlock_btn = FTFunctionClass.SetVisible(m_window.transform, "button_row/Image Button unlock", is_enable);
        if (null != unlock_btn)
        {
            UIEventListener.Get(unlock_btn.gameObject).onClick = OnButtonClick;
        }
    }

    /// <summary>
    /// 设置装备状态
    /// </summary>
    /// <param name="is_equip_enable"></param>
    private void ShowEquipbtn(bool is_equip_enable)
    {
        if (is_equip_enable)
        {
            // For an equipped mark both lock buttons are hidden; for an unequipped one they keep
            // what ShowLockBtn set.
            ShowAllLockBtn(!is_equip_enable);
        }
        Transform btn = FTFunctionClass.SetVisible(m_window.transform, "button_row/Image Button unload", is_equip_enable);
        if (null != btn)
        {
            UIEventListener.Get(btn.gameObject).onClick = OnButtonClick;
        }

        btn = FTFunctionClass.SetVisible(m_window.transform, "button_row/Image Button Upgrade", is_equip_enable);
        if (null != btn)
        {
            UIEventListener.Get(btn.gameObject).onClick = OnButtonClick;
        }

        // Equip shows only for a mark that is not equipped, the reverse of unload and Upgrade.
        btn = FTFunctionClass.SetVisible(m_window.transform, "button_row/Image Button equip", !is_equip_enable);
        if (null != btn)
        {
            UIEventListener.Get(btn.gameObject).onClick = OnButtonClick;
        }
    }
}
