/*
 * Runs the angel-blessing panel. The player checks one of five angel portraits and pays gold, or
 * uses a free bless, to add a blessing to a row of slots, then picks blessings up one at a time or
 * all at once. Button and checkbox handlers only send named requests through the ShengHenModel.
 * The replies come back into the Receive methods registered in Awake, which redraw the slots
 * through DrawAllItems and DrawItem and play gold or fly-out effects. Per-angel prices are
 * requested in Awake and cached in m_silever_num for the affordability check in OnClickAngel. Two
 * guides are chained: the wish guide ends on the first successful bless, then the wear guide
 * starts.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using ZalveFen;
using FallenTitan;
using PBMessage;

//圣痕主面板
public class ShengHenPanelMain : MonoBehaviour
{
    private ShengHenModel m_sheng_model;//天使祝福相关数据操作类
    /// <summary>
    /// Set only when a portrait checkbox turns on in OnActivate. Read by the VIP summon check and
    /// as the index into m_silever_num.
    /// </summary>
    private int m_current_select_angel;//天使id,从0开始
    /// <summary>
    /// Lives under a separate effect camera. Its parent is shown in OnEnable and hidden in
    /// OnDisable, so the effects appear only while the panel is open.
    /// </summary>
    private Transform m_effect_table;//特效桌子
    private LoginAnimationListen m_effect_listen;

    /// <summary>
    /// Reused for the per-angel label paths in ReceiveAngelBlessCostReturn, which clears it on
    /// every pass.
    /// </summary>
    private StringBuilder m_path;

    /// <summary>
    /// Filled by ReceiveAngelBlessCostReturn with each price already multiplied by the discount
    /// ratio. Index i matches the checkbox Role_i.
    /// </summary>
    private int[] m_silever_num = null;//表示所有天使分别的祝福银币数目

    /// <summary>
    /// Cached by DoEquipSoulGuide so that the pick handlers know whether to move the guide pointer
    /// to the go-to-bag button.
    /// </summary>
    private bool equipSoulGuide;                // 指示引导完毕否

    #region MonoBehaviour messages
    void Awake()
    {
        m_path = new StringBuilder();

        // Looked up from the grandparent because the effect table sits under the effect camera,
        // not inside this panel.
        m_effect_table = base.transform.parent.parent.FindChild("effectCamera/effectAnchor/PanelMain/EffectTable");

        //获取金币特效监听对象
        Transform effect = base.transform.parent.FindChild("PanelBackground/money_efc/");
        if (effect != null)
        {
            m_effect_listen = effect.GetComponent<LoginAnimationListen>();
            // When the money animation reports that it has finished, EffecfDisable hides it again.
            // PlayGoldEffect re-activates it for each gold pickup.
            m_effect_listen.m_finished = EffecfDisable;
        }

        //复制item
        Transform item = base.transform.Find("Anchor/Background/Table/item");
        // Clones the template slot MaxCount times. Each clone is named by its index, so later code
        // finds slot i with FindChild(i.ToString()).
        for (int i = 0; i < ShengHenModel.MaxCount; i++)
        {
            Transform slot = MathOperation.Clone(item, i.ToString()).transform;

            // Slots are spaced 128 units apart, measured from the template's position. For
            // example, slot 3 sits 384 units to its right.
            slot.localPosition += (i * 128) * Vector3.right;
        }

        m_sheng_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ShengHen) as ShengHenModel;
        if (m_sheng_model != null)
        {
            // These registered names are the same as the receiver methods defined further down in
            // this class.
            m_sheng_model.RegisterViewObject("ReceiveAngelData", base.gameObject);
            m_sheng_model.RegisterViewObject("ReceieveAngelBlessResult", base.gameObject);
            m_sheng_model.RegisterViewObject("ReceiveVipAngelBlessResult", base.gameObject);
            m_sheng_model.RegisterViewObject("ReceivePickAngelBlessReturn", base.gameObject);
            m_sheng_model.RegisterViewObject("ReceivePickAllAngelBlessResult", base.gameObject);
            m_sheng_model.RegisterViewObject("ReceiveAngelBlessCostReturn", base.gameObject);

            //主动请求天使祝福费用
            m_sheng_model.SendAngleBlessCostMsg();
        }
    }

    void Start()
    {
        m_silever_num = new int[5];

        //初始化天使身上的祝福万能石所要花费的游戏币数目
        Transform background = base.transform.Find("Anchor/Background");
        //祝福标题
        FTFunctionClass.ChangeLabeText(background, "title", Localization.Localize("angel bless title"));

        //一键祝福
        FTFunctionClass.ChangeLabeText(background, "Btn/ButtonAutoQiFu/Label", Localization.Localize("angel bless one key get bless"));
        //一键拾取
        FTFunctionClass.ChangeLabeText(background, "Btn/ButtonAutoShiQu/Label", Localization.Localize("angel bless one key get"));
        //去背包
        FTFunctionClass.ChangeLabeText(background, "Btn/ButtonQiFu/Label", Localization.Localize("angel bless go bag"));

        //当前免费祝福
        string free_label = Localization.Localize("angle current free bless");
        FTFunctionClass.ChangeLabeText(background, "CheckBoxList/Role_0/LabelFree", free_label);
        FTFunctionClass.ChangeLabeText(background, "CheckBoxList/Role_1/LabelFree", free_label);
        FTFunctionClass.ChangeLabeText(background, "CheckBoxList/Role_2/LabelFree", free_label);
        FTFunctionClass.ChangeLabeText(background, "CheckBoxList/Role_3/LabelFree", free_label);
        FTFunctionClass.ChangeLabeText(background, "CheckBoxList/Role_4/LabelFree", free_label);
    }

    void OnEnable()
    {
        if (m_sheng_model != null)
        {
            // Angel data is requested again every time the panel is shown, and auto-bless is
            // switched off.
            m_sheng_model.notifyfunction("SendRequestAngelDataMsg");

            m_sheng_model.Is_Auto_Bless = false;
        }
 
        //打开特效桌子
        if (m_effect_table != null)
        {
            m_effect_table.parent.gameObject.SetActive(true);
        }

        NewGuidelines guide = NewGuidelines.NG_Wish;
        bool is_guide = Guide_Model.GetHasGuide(guide);
        // While the basic wish guide is still pending, the wear guide does not start.
        // ReceieveAngelBlessResult finishes the wish guide and then calls DoEquipSoulGuide.
        if (is_guide)
        {
            return;
        }

        DoEquipSoulGuide();
    }
    void OnDisable()
    {
        //关闭特效桌子
        if (m_effect_table != null)
        {
            m_effect_table.parent.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Runs only when the NG_WishWear guide is pending. If the bless bag already holds an item, the
    /// pointer goes to the go-to-bag button; otherwise it goes to one-key pick.
    /// </summary>
    private void DoEquipSoulGuide()
    {
        NewGuidelines guide = NewGuidelines.NG_WishWear;
        equipSoulGuide = Guide_Model.GetHasGuide(guide);
        if (equipSoulGuide)
        {
            if (BlessBagHasSoul())
            {
                GuidePutToGoSoulBag();
            }
            else
            {
                GuidePutToOneKeyPick();
            }
        }
    }

    // 指示点击“一键拾取”
    private void GuidePutToOneKeyPick()
    {
        Transform one_key = transform.Find("Anchor/Background/Btn/SystemGuide1");
        GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_WishWear, one_key, Vector3.zero);
    }

    // 指示点击“去背包”
    private void GuidePutToGoSoulBag()
    {
        Transform go_bag = transform.Find("Anchor/Background/Btn/SystemGuide2");
        GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_WishWear, go_bag, Vector3.zero);
    }
    #endregion MonoBehaviour messages

    #region Functions

    //隐藏特效所在物体
    private void EffecfDisable(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        obj.SetActive(false);
    }

    //按钮点击
    void OnButtonClick(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }

        // Dispatches on the GameObject name of the clicked button. Names that are not listed do
        // nothing.
        switch (obj.name)
        {
            case "ButtonQiFu":
                {
                    // Switches to the sibling PanelLaoYing and hides this main panel.
                    Helper.SetVisible(transform.parent, "PanelLaoYing", true);
                    Helper.SetVisible(transform.parent, "PanelMain", false);
                }
                break;
            case "ButtonZhaoHuan":
                {
                    if (m_sheng_model != null)
                    {
                        //已经有三个天使在身边了,不能再见习天使来祝福了
                        if (m_current_select_angel >= 3)
                        {
                            string vip_bless = Localization.Localize("angel vip bless 0");
                            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, vip_bless);
                        }
                        else
                        {
                            GTWindow parent_window = transform.parent.parent.GetComponent<GTWindow>();
                            // The summon costs 200 diamonds. A negative result is the shortfall,
                            // which goes to the no-money dialog. For example, 150 diamonds gives
                            // -50, and the dialog is told 50.
                            long result = FTPlayerLocal.roleInfo.diamond - 200;
                            if (result >= 0)
                            {
                                m_sheng_model.notifyfunction("SendRequestVipAngelBlessMsg");
                            }
                            else
                            {
                                GTWindowManager.DialogBoxNoMoneyTip(GTSceneManager.GetManager().GetCurrentScene(), (int)(-result), parent_window, true);
                            }
                        }
                    }
                }
                break;
            case "ButtonAutoQiFu":
                {
                    // One-key bless is open to players with a VIP level above 0 or a character
                    // level of 50 or more. Everyone else gets an OK/Cancel prompt that leads to
                    // SureOpenVip.
                    if ((PlayerVipMessage.getInterface().getVip() != null && PlayerVipMessage.getInterface().getVip().m_viplv > 0) || FTPlayerLocal.roleInfo.m_Level >= 50)
                    {
                        //一键祝福
                        if (m_sheng_model != null)
                        {
                            m_sheng_model.notifyfunction("SendAutoAngelBlessMsg");
                        }
                    }
                    else
                    {
                        string sure_open_vip = Localization.Localize("angel vip 0");
                        GTDialogManager.DialogBox(string.Empty, sure_open_vip, GTDialog.DialogStyle.OKCancel, SureOpenVip);
                    }
                }
                break;
            case "ButtonAutoShiQu":
                {
                    //一键拾取
                    if (m_sheng_model != null)
                    {
                        m_sheng_model.notifyfunction("SendPickAllBlessMsg");
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Acts only on OK. When the shop's ChargePublic flag is set, this window is closed before the
    /// charge view opens.
    /// </summary>
    private void SureOpenVip(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            ShopModle m_shop = ((ShopModle)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop));
            if (m_shop != null)
            {               
                //充值界面无情关闭
                if (m_shop.ChargePublic == true)
                {
                    GTWindowManager.closeWindow(base.gameObject);
                }

                //打开充值界面
                m_shop.OpenChargeView();
            }
        }
    }

    //点击单个祝福装备
    void OnSelectBless(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }

        //圣痕主界面存在这个对象，不做判断
        int pos = Helper.GetCheckBoxId(obj.name);
        if (pos < 0)
        {
            return;
        }
        if (m_sheng_model != null)
        {
            m_sheng_model.notifyfunction("SendPickBlessMsg", pos);
        }
    }

    //天使头像的按钮事件，由checkbox触发
    void OnActivate(bool is_check)
    {
        if (UICheckbox.current == null)
        {
            return;
        }

        Transform target = UICheckbox.current.transform;
        Collider collider = target.collider;
        if (collider != null)
        {
            collider.enabled = is_check;
        }

        int card_id = Helper.GetCheckBoxId(target.name);

        if (m_effect_table != null)
        {
            //配置有序
            Transform effect = m_effect_table.parent.FindChild("SelectEffect/current_" + card_id);
            if (effect != null)
            {
                effect.gameObject.SetActive(is_check);
            }
        }

        if (is_check == true)
        {
            m_current_select_angel = card_id;

            // Clicks on the now-selected portrait go to OnClickAngel, which requests the bless.
            UIEventListener.Get(target.gameObject).onClick = OnClickAngel;
        }

        //换天使mask
        UISprite mask = target.Find("Sprite (bk)").GetComponent<UISprite>();
        if (mask != null)
        {
            mask.alpha = is_check ? 1.0f : 0.3f;
        }
    }
    //点击祝福按钮
    void OnClickAngel(GameObject obj)
    {
        if (m_sheng_model == null || m_current_select_angel > m_silever_num.Length)
        {
            return;
        }

        Transform free = obj.transform.FindChild("LabelFree");
        // The free state is read from whether the LabelFree child is active. DrawAllItems and the
        // bless result set that from the server's freebless count.
        bool is_free = free != null ? free.gameObject.activeSelf : false;

        //免费5次的祝福没了之后,需要发协议告诉服务器.如果银币非要做到最后一次免费祝福才扣除，那么老是显示银币不足
        //1.分支(1)
        long money = (FTPlayerLocal.roleInfo.m_gold - m_silever_num[m_current_select_angel]);
        if (money >= 0 || is_free == true)
        {
            m_sheng_model.notifyfunction("SendRequestAngelBlessMsg");
        }
        else
        {
            GTWindow parent_window = NGUITools.FindInParents<GTWindow>(base.gameObject);
            GTDialogManager.OpenDialogSpecial(GTDialogManager.QuickBuyObject.Gold, parent_window);
        }
    }
    #endregion

    #region RecieveFrom the server
    //接受天使数据
    void ReceiveAngelData(CAngelData angel_data)
    {
        if (angel_data == null)
        {
            return;
        }

        //拾取
        Transform free = DrawAllItems(angel_data);

        NewGuidelines guide = NewGuidelines.NG_Wish;
        bool is_guide = Guide_Model.GetHasGuide(guide);
        if (is_guide && free != null)
        {
            GuideManage.GetInterface().ShowGuide(guide, free.Find("guideplayer"), Vector3.zero);
        }
    }

    //单次祝福结果
    void ReceieveAngelBlessResult(CAngelBlessReturn angel_bless_return)
    {
        Transform bless_root = base.transform.Find("Anchor/Background/Table");

        //获取最后祝福所在的位置
        Transform last_bless = null;

        // A result of 0 means success. Any other value is turned into a localized message key
        // through the AngelResult enum name.
        if (angel_bless_return.result == 0)
        {
            // The new blessing is assumed to occupy the last filled slot. For example, a count of
            // 3 redraws slot "2". A count of 0 gives -1, and no slot is drawn.
            int last_bless_id = m_sheng_model.GetCurrentBlessCount() - 1;
            if (last_bless_id != -1)
            {
                last_bless = bless_root.FindChild(last_bless_id.ToString());
                if (last_bless != null)
                {
                    DrawItem(last_bless, angel_bless_return.blesstype, 0);
                }
            }

            //免费祝福的判断.上一次使用的天使
            string last_angle_path = "Anchor/Background/CheckBoxList/Role_" +
                angel_bless_return.last_angel.ToString();
            Transform last_angle = base.transform.Find(last_angle_path);
            //取消免费提示
            Helper.SetVisible(last_angle, "LabelFree", false);
            Helper.SetVisible(last_angle, "guideplayer", false);

            //当前天使使用的天使
            string angle_path = "Anchor/Background/CheckBoxList/Role_" +
                angel_bless_return.angel.ToString();
            Transform cur_angle = base.transform.Find(angle_path);
            if (cur_angle != null)
            {
                //发服务器选择天使操作,选中当前天使
                UICheckbox checkbox = cur_angle.GetComponent<UICheckbox>();
                if (checkbox != null)
                {
                    checkbox.isChecked = true;
                }
                Helper.SetVisible(cur_angle, "LabelFree", angel_bless_return.freebless > 0);
            }

            // 圣痕引导
            NewGuidelines guide = NewGuidelines.NG_Wish;
            bool is_guide = Guide_Model.GetHasGuide(guide);
            // The first successful bless finishes the wish guide and immediately hands over to the
            // wear guide.
            if (is_guide)
            {
                GuideManage.GetInterface().CloseGuide(guide);
                NewGuidanceManage.GetInterface().nofityFinishGuide(guide);
                DoEquipSoulGuide();
            }
        }
        else
        {
            string result = Localization.Localize("angel bless result " + ((AngelResult)angel_bless_return.result));
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, result);
        }
    }

    //vip召唤天使判断
    void ReceiveVipAngelBlessResult(CAngelVipReturn vip_return)
    {
        if (vip_return == null)
        {
            return;
        }

        if (vip_return.result == 0)
        {
            //当前天使使用的天使
            Transform current_angel = base.transform.Find("Anchor/Background/CheckBoxList/Role_" +
                vip_return.angel);
            if (current_angel != null)
            {
                //发服务器选择天使操作,选中当前天使
                UICheckbox checkbox = current_angel.GetComponent<UICheckbox>();
                if (checkbox != null)
                {
                    checkbox.isChecked = true;
                }
            }
        }
        else
        {
            string result = Localization.Localize("angel bless result " + ((AngelResult)vip_return.result));
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, result);
        }
    }
    /// <summary>
    /// Acts only on OK. It opens the recharge window when EffectFilter.hasRecharge is set, and
    /// otherwise shows the "no recharge" prompt.
    /// </summary>
    void SureOpenRecharge(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            if (EffectFilter.hasRecharge)
            {
                NewRecharge_Model.OpenRechargeWindow();
            }
            else
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no recharge"));
            }
        }
    }

    //拾取圣痕祝福的结果
    void ReceivePickAngelBlessReturn(CAngelData angel_data)
    {
        if (angel_data.result == 0)
        {
            //执行特效
            if (angel_data.costblesslist.Count > 0)
            {
                CBlessData bless_data = angel_data.costblesslist[0];
                //金币
                if (bless_data.typeid == 1708030001)
                {
                    PlayGoldEffect(bless_data);
                }
                else
                {
                    if (equipSoulGuide)
                    {
                        GuidePutToGoSoulBag();
                    }
                    PlayEffectMove(bless_data);
                }
            }

            // The slots are redrawn after the effects start. The effects are cloned from the slot
            // children, so they keep their starting look even after the slot is cleared.
            DrawAllItems(angel_data);
        }
        else
        {
            string result = Localization.Localize("angel bless result " + ((AngelResult)angel_data.result));
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, result);
        }
    }

    //,一键拾取,成功发送的该协议，否则发送吃祝福协议
    void ReceivePickAllAngelBlessResult(CAngelData angel_data)
    {
        if (angel_data.result == 0)
        {
            // 指示点击“去背包”
            if (equipSoulGuide)
            {
                GuidePutToGoSoulBag();
            }

            //扣除金币
            for (int index = 0; index < angel_data.costblesslist.Count; index++)
            {
                CBlessData bless_data = angel_data.costblesslist[index];
                //金币
                if (bless_data.typeid == 1708030001)
                {
                    this.PlayGoldEffect(bless_data);
                }
                else
                {
                    this.PlayEffectMove(bless_data);
                }
            }
            DrawAllItems(angel_data);
        }
        else
        {
            string result = Localization.Localize("angel bless result " + ((AngelResult)angel_data.result));
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, result);
        }
    }

    //每个天使祝福的花费
    void ReceiveAngelBlessCostReturn(GM_AngelBlessCostTypeReturn all_cost)
    {
        if (all_cost == null || all_cost.costType == null)
        {
            return;
        }

        if (all_cost.result != 0)
        {
            //请求圣坛祝福购买价格失败
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("dungeon ret 7"));
            return;
        }

        GM_AngelBlessCostType cost;
        for (int index = 0; index < all_cost.costType.Count; index++)
        {
            cost = all_cost.costType[index];
            m_path.Remove(0, m_path.Length);
            m_path.Append("Anchor/Background/CheckBoxList/Role_");
            m_path.Append(index);
            m_path.Append("/LabelNum");

            //显示，费用折扣
            string prefix = string.Empty;
            if (all_cost.goldratio >= 1.0f)
            {
                prefix = "[ffffff]";
            }
            else
            {
                prefix = "[00ff00]";
            }
            FTFunctionClass.ChangeLabeText(base.transform, m_path.ToString(), prefix + cost.costnumber);

            // The cached price is the discounted value truncated to int, while the label keeps the
            // base number. For example, a cost of 1000 with a ratio of 0.8 shows "[00ff00]1000"
            // and stores 800.
            m_silever_num[index] = (int)(all_cost.goldratio * cost.costnumber);
        }
    }

    #endregion

    #region Functions

    //绘制所有圣痕界面
    private Transform DrawAllItems(CAngelData angel_data)
    {
        //1.天使选择状态
        string angle_path = "Anchor/Background/CheckBoxList/Role_" + angel_data.blessangel.ToString();
        Transform current_angle = transform.Find(angle_path);
        if (current_angle != null)
        {
            //发服务器选择天使操作,选中当前天使
            UICheckbox checkbox = current_angle.GetComponent<UICheckbox>();
            if (checkbox != null)
            {
                checkbox.isChecked = true;
            }
        }

        Helper.SetVisible(current_angle, "LabelFree", angel_data.freebless > 0);

        //2.绘制圣痕图标
        Transform bless_root = transform.Find("Anchor/Background/Table");
        Transform bless_item = null;
        for (int i = 0; i < angel_data.blesslist.Count; i++)
        {
            int bless_id = angel_data.blesslist[i];

            if (bless_root != null)
            {
                bless_item = bless_root.FindChild(i.ToString());

                if (bless_item != null)
                {
                    //总共包含5个
                    DrawItem(bless_item, bless_id, 0);
                }
            }
        }
        //中间可能存在零碎祝福，进行隐藏
        for (int i = angel_data.blesslist.Count; i < ShengHenModel.MaxCount; i++)
        {
            bless_item = bless_root.FindChild(i.ToString());
            if (bless_item != null)
            {
                Helper.ChangeLabeText(bless_item, "Label", null);

                //点击
                BoxCollider collider = bless_item.collider as BoxCollider;
                if (collider != null)
                {
                    collider.enabled = false;
                }

                //特效
                ShengHenEffectHelper.GetInstance().ClearEffect(bless_item, "Effect");

                //背景
                Transform background = bless_item.Find("bk");
                if (background != null)
                {
                    background.gameObject.SetActive(false);
                }
            }
        }

        return current_angle;
    }

    //获得金币特效
    private void PlayGoldEffect(CBlessData bless_data)
    {
        if (bless_data == null)
        {
            return;
        }

        //启动主背景的银币冲天特效

        if (m_effect_listen != null)
        {
            m_effect_listen.gameObject.SetActive(true);
            m_effect_listen.IsStart = true;
        }

        //1.1查找当前圣痕所在面板位置
        Transform bless_parent = base.transform.Find("Anchor/Background/Table/" + bless_data.pos);
        if (bless_parent == null)
        {
            return;
        }
        //1.2查找面板上圣痕模板
        Transform bless_label = bless_parent.FindChild("bk/Label");
        if (bless_label == null)
        {
            return;
        }
        //获得获得银币的数目
        Type_Object wish_config = Local_Type_Object.getInstance().GetObj((uint)bless_data.typeid);
        if (wish_config == null)
        {
            return;
        }

        //2.背包天使祝福金币克隆一个item
        GameObject effect_item = bless_parent.gameObject.AddObj(bless_label.gameObject, Vector3.zero, "clone");
        FTFunctionClass.ChangeLabelText(effect_item, "[EF7139]" + Localization.Localize("addgold 0") + wish_config.m_buygold.ToString());
        TweenPosition tp = TweenPosition.Begin(effect_item, 0.5f, Vector3.zero);
        tp.from = 0.01f * Vector3.one;
        tp.to = 25f * Vector3.up;
        tp.onFinished = TweenFinished;
    }

    //播放祝福飞行特效
    private void PlayEffectMove(CBlessData bless_data)
    {
        if (bless_data == null)
        {
            return;
        }

        //1.1查找当前圣痕所在面板位置
        Transform bless_parent = base.transform.Find("Anchor/Background/Table/" + bless_data.pos);
        if (bless_parent == null)
        {
            return;
        }
        //1.2查找万能石的坐标
        Transform gem_parent = base.transform.Find("Anchor/Background/Btn/ButtonQiFu");
        if (gem_parent == null)
        {
            return;
        }
        //2.背包天使祝福特效
        Transform particle = bless_parent.FindChild("Effect");
        if (particle == null)
        {
            return;
        }
        Transform sprite = base.transform.Find("Anchor/Background/Sprite(suipian)");
        if (sprite == null)
        {
            return;
        }

        //2.克隆一个
        GameObject particle_clone = gem_parent.parent.gameObject.AddObj(particle.gameObject,
            bless_parent.localPosition + bless_parent.parent.localPosition, "Effect" + bless_data.pos);
        ParticleSystem[] particles = particle_clone.GetComponentsInChildren<ParticleSystem>(true);
        foreach (ParticleSystem node in particles)
        {
            if (node != null)
            {
                // Particle size is divided by the screen scale. Local simulation space keeps the
                // emitted particles moving with the tweened object.
                node.startSize = 0.2f * (1 / FTSceneManager.screenScale);
                node.simulationSpace = ParticleSystemSimulationSpace.Local;
                Vector3 node_pos = node.transform.localPosition;
                node.transform.localPosition = new Vector3(node_pos.x, node_pos.y, node_pos.z - 5f);
            }
        }

        Vector3 target_pos = (bless_data.typeid == (int)StableGoodsId.BlessingChip) ? sprite.localPosition : gem_parent.localPosition;
        TweenPosition tween = TweenPosition.Begin(particle_clone, 1.0f, target_pos);
        tween.onFinished = TweenFinished;
        // Because of this setting, the flight follows the game's time scale.
        tween.ignoreTimeScale = false;
    }

    //tween动画结束
    private void TweenFinished(UITweener tween)
    {
        if (tween != null)
        {
            MonoBehaviour.Destroy(tween.gameObject);
        }
    }

    //spring动画结束
    private void SpringFinished(SpringPosition spring)
    {
        if (spring != null)
        {
            MonoBehaviour.Destroy(spring.gameObject);
        }
    }

    //绘制一个圣痕
    private void DrawItem(Transform item, int typeID, int wishLevel)
    {
        if (item == null)
        {
            return;
        }

        Type_Object cfg = Local_Type_Object.getInstance().GetObj((uint)typeID);
        if (cfg == null)
        {
            return;
        }

        int wishcolor = 0;
        string color_string = string.Empty;
        int propertyIndex = 0;

        localItem myObj = null;
        string sql;

        sql = "select * from type_wish where id = " + typeID;
        FTFunctionClass.ReadLocalTable(sql, ref myObj);
        if (myObj != null && myObj.read())
        {
            wishcolor = myObj.getByColumnName("wishcolor");

            color_string = Localization.Localize("bless color " + wishcolor);

            propertyIndex = myObj.getByColumnName("propertyindex");
        }

        Transform bk = item.Find("bk");

        Transform star = bk.Find("star");
        if (wishcolor <= 0)
        {
            star.gameObject.SetActive(false);

            Helper.ChangeLabeText(bk, "Label (value)", string.Empty);
            // The localized colour string is placed in front of the item name.
            Helper.ChangeLabeText(bk, "Label (name)", cfg.m_name.Insert(0, color_string));
        }
        else
        {
            this.DrawStar(star, wishcolor);
            star.gameObject.SetActive(true);

            sql = "select * from type_wishproperty where wishcolor={0} and wishlevel={1} and propertyindex={2}";
            LocalConifg.getInstance().getLocalItem(string.Format(sql, wishcolor,wishLevel,propertyIndex), out myObj);
            int propertyValue = 0;
            if (myObj != null && myObj.read())
            {
                propertyValue = myObj.getByColumnName("propertyvalue");

            }
            Helper.ChangeLabeText(bk, "Label (name)", cfg.m_name.Insert(0, color_string));
            // Join with "+" puts a plus sign between the colour string and the value. For example,
            // a value of 12 gives the colour string followed by "+12".
            Helper.ChangeLabeText(bk, "Label (value)", string.Join("+", color_string, propertyValue.ToString()));
        }

        bk.gameObject.SetActive(true);

        BoxCollider collider = item.collider as BoxCollider;

        if (collider == null)
        {
            //防止玩家点击间距中间
            collider = item.gameObject.AddComponent<BoxCollider>();
            // The collider is 75 by 75 while slots are 128 apart, so clicks in the gaps between
            // slots hit nothing.
            collider.size = new Vector3(75, 75, 1);	
        }
        else
        {
            collider.enabled = true;
        }
        // Every drawn slot routes clicks to OnSelectBless, which sends a pick request for that
        // slot index.
        UIEventListener.Get(item.gameObject).onClick = OnSelectBless;

        //特效

        BlessInfo tmpInfo = new BlessInfo();
        tmpInfo.color = wishcolor;
        tmpInfo.propertyindex = propertyIndex;
        // The slot's effect is chosen from the same colour and property index read above.
        ShengHenEffectHelper.GetInstance().loadEffect(item, "Effect",  tmpInfo,
             "MYUI", Vector3.zero);
        if (myObj != null)
        {
            // Closes the reader held by myObj at this point, which is the property query's reader
            // when stars were drawn.
            myObj.close();
        }
    }

    //移除圣痕星级
    private void ClearStar(Transform parent)
    {
        if (parent == null)
        {
            return;
        }
        int child_count = parent.childCount;
        Transform child = null;
        for (int i = 0; i < child_count; i++)
        {
            child = parent.GetChild(i);
            if (child != null && child.gameObject.activeSelf)
            {
                MonoBehaviour.Destroy(child.gameObject);
            }
        }
    }

    // 绘制星级
    private void DrawStar(Transform parent, int num)
    {
        if (parent == null)
        {
            return;
        }
        this.ClearStar(parent);

        Transform icon_star = parent.FindChild("Sprite (icon_6)");
        if (icon_star == null)
        {
            return;
        }

        // 第一个星星位置
        Vector3 pos = icon_star.localPosition;
        // 星星个数
        int star_count = num;
        // 间距
        float width = (star_count - 1) * icon_star.localScale.x;
        float start_x = pos.x - width / 2;
        // With a single star the space is 0, which avoids dividing by zero and places that star on
        // the template's x position.
        float space = star_count > 1 ? width / (star_count - 1) : 0f;
        GameObject star = null;

        for (int i = 0; i < num; i++)
        {
            // 坐标
            float x = start_x + i * space;
            pos.Set(x, pos.y, pos.z);

            star = parent.gameObject.AddObj(icon_star.gameObject, pos, i.ToString());
            if (star != null)
            {
                star.SetActive(true);
            }
        }
    }

    // 检查背包是否有圣痕
    private bool BlessBagHasSoul()
    {
        bool hasSoul = false;
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.enPackageBless);
        if (bag == null)
        {
            return hasSoul;
        }
        for (int i = 0; i < (int)bag.GridCount; i++)
        {
            BagObject obj = bag.getGridByIndex(i);
            if (obj != null)
            {
                hasSoul = true;
                break;
            }
        }
        return hasSoul;
    }
    #endregion
}
