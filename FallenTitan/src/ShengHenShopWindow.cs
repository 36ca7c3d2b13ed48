/*
 * Shows the bless-fragment exchange shop. It registers its private handlers with the ShengHen
 * model by name, and then asks the model for fragment data and the exchange list. The list handler
 * clones a template row for each exchangeable bless type and fills it from the local wish tables,
 * adding an effect through ShengHenEffectHelper. Ticking a row records its type id for
 * ClickConvert. A successful exchange lowers the local fragment count.
 */
using UnityEngine;
using PBMessage;
using System.Text;
using FallenTitan;

public class ShengHenShopWindow : GTWindow
{
    public ShengHenShopWindow()
    {
    }

    void Awake()
    {
        m_table = transform.Find("AnchorCenter/Table");
        // The description label is shown only for players at level 70 or above.
        FTFunctionClass.SetVisible(transform.parent, "ui_shenghen_shop/Camera/PanelTop/AnchorCenter/Background/LabelDescripte1",
            FTPlayerLocal.roleInfo.m_Level >= 70);
        m_path = new StringBuilder();
    }

    void Start()
    {
        hasChipStr = Localization.Localize("angel bless has chip number");
        Helper.ChangeLabeText(transform.parent, "ui_shenghen_shop/Camera/PanelTop/AnchorCenter/Background/ButtonExchange/Label",
            Localization.Localize("angel bless convert"));

        m_sheng_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ShengHen) as ShengHenModel;
        if (m_sheng_model != null)
        {
            // The registered names match the private Receive handlers below, which the model
            // reaches through this gameObject.
            m_sheng_model.RegisterViewObject("ReceiveAngelData", gameObject);
            m_sheng_model.RegisterViewObject("ReceiveExchListResult", gameObject);
            m_sheng_model.RegisterViewObject("ReceiveExchResult", gameObject);

            m_sheng_model.notifyfunction("SendAngelData", null);
            m_sheng_model.SendChageListMsg();
        }
    }

    void OnDestroy()
    {
        if (m_sheng_model != null)
        {
            // Removes every registration at once, so a destroyed window no longer receives model
            // results; CloseWindow leads here by destroying the parent.
            m_sheng_model.UngisterViewObject(gameObject);
        }
    }

    private void ReceiveAngelData(CAngelData angel_data)
    {
        if (angel_data == null)
        {
            return;
        }

        m_bless_num = angel_data.blessdebris;

        UpdateChipNum();
    }

    private void ReceiveExchListResult(CDebrisExchlist exchlist)
    {
        if (exchlist == null || exchlist.items == null)
        {
            return;
        }

        Transform drag_tran = m_table.Find("Checkbox_");
        localItem info = null;

        // Walks the items in reverse and offsets each clone 128 units down by its distance from
        // the end. With 3 items, item 2 stays at the template position, item 1 moves 128 down and
        // item 0 moves 256 down, so list order runs bottom to top.
        for (int i = exchlist.items.Count - 1; i >= 0; --i)
        {
            CDebrisWxchItem item = exchlist.items[i];
            // Each clone is named by its bless type, and OnActivate reads that name back as the
            // selected id.
            Transform ts = drag_tran.Clone(item.blesstype.ToString()).transform;
            ts.localPosition += (exchlist.items.Count - 1 - i) * 128 * Vector3.down;

            string str_sql = "select * from type_wish where id={0}";

            LocalConifg.getInstance().getLocalItem(string.Format(str_sql, item.blesstype), out info);
            if (info != null && info.read())
            {
                int color_id = info.getByColumnName("wishcolor", 0);
                int attr_id = info.getByColumnName("propertyindex", 0);

                string color_name = Localization.Localize("bless color " + color_id.ToString());
                string attr_name = Localization.Localize(attr_id.ToString().Insert(0, "enFightAttribute "));
                int value = 0;

                str_sql = "select * from type_wishproperty where wishcolor={0} and wishlevel={1} and propertyindex={2}";

                // Shows the property value at wish level 0, the value a newly exchanged bless has.
                LocalConifg.getInstance().getLocalItem(string.Format(str_sql, color_id, 0, attr_id), out info);
                if (info != null && info.read())
                {
                    value = info.getByColumnName("propertyvalue", 0);
                }

                m_path.Remove(0, m_path.Length);
                m_path.Append(attr_name);
                m_path.Append("+");
                m_path.Append(value);

                FTFunctionClass.ChangeLabeText(ts, "bk/Label", m_path.ToString());
                // The star badge shows the colour number only for colours above 0.
                if (color_id > 0)
                {
                    Transform star = ts.Find("bk/star");
                   
                    FTFunctionClass.ChangeLabeText(star, "Label",color_id.ToString());
                    star.gameObject.SetActive(true);
                }

                // set effect
                BlessInfo effect_info = new BlessInfo();
                effect_info.color = color_id;
                effect_info.propertyindex = attr_id;

                ShengHenEffectHelper.GetInstance().loadEffect(ts, "Effect", effect_info, "MYUI", 3 * Vector3.back);

                Type_Object o_obj = Local_Type_Object.getInstance().GetObj((uint)item.blesstype);
                // Returning here ends the whole method, so the rows for the remaining items are
                // not built and info is not closed.
                if (o_obj == null)
                {
                    return;
                }

                m_path.Remove(0, m_path.Length);
                m_path.Append(color_name);
                m_path.Append(o_obj.m_name);

                FTFunctionClass.ChangeLabeText(ts, "bk/Label (name)", m_path.ToString());
            }
        }

        // info is reused by every query in the loop and closed once here.
        if (info != null)
        {
            info.close();
        }
    }

    private void OnActivate(bool is_check)
    {
        if (UICheckbox.current == null)
        {
            return;
        }

        if (is_check)
        {
            // The checkbox's parent is the cloned row, whose name is the bless type id.
            m_current_type_id = FTFunctionClass.GetCheckBoxId(UICheckbox.current.transform.parent.name);
        }
    }

    private void ReceiveExchResult(CExchangeBlessReturn exchange_resutl)
    {
        // A result of 0 lowers the local fragment count by the amount spent instead of requesting
        // the data again.
        if (exchange_resutl.result == 0)
        {
            m_bless_num -= exchange_resutl.debrisnum;

            UpdateChipNum();
        }
    }

    // 关闭窗口
    void CloseWindow(GameObject go)
    {
        Object.Destroy(transform.parent.gameObject);
    }

    //兑换点击
    void ClickConvert(GameObject go)
    {
        // m_current_type_id stays -1 until a row is ticked, so clicking before choosing shows the
        // error prompt.
        if (m_current_type_id >= 0 && m_sheng_model != null)
        {
            m_sheng_model.SendExchangeBlessMsg(m_current_type_id);
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel exchange error 0"));
        }
    }

    private void UpdateChipNum()
    {
        // Builds the label as the localised prefix followed by the fragment count.
        Helper.ChangeLabeText(transform.parent, "ui_shenghen_shop/Camera/PanelTop/AnchorCenter/Background/Label",
            m_bless_num.ToString().Insert(0, hasChipStr));
    }

    private ShengHenModel m_sheng_model;

    private int m_bless_num;

    /// <summary>
    /// -1 means that no exchange row has been selected.
    /// </summary>
    private int m_current_type_id = -1;

    private Transform m_table;

    private string hasChipStr;

    private StringBuilder m_path;
}
