/*
 * Lets the player feed lower-quality blessings from the blessing bag into one chosen blessing.
 * OnEnable takes the target from the static drag fields. SearchBag then redraws the target's
 * stars, level, property and experience bar, and clones a template row for each eligible bag
 * blessing. Checkbox toggles reach OnActivate, which keeps m_all_select_bless keyed by GMID.
 * Confirm sends one eat message per selected GMID. ReceiveBlessEatResult, registered on the model
 * in Awake, counts the replies down and rebuilds the list after the last one.
 */
using System.Collections;
using UnityEngine;
using FallenTitan;
using System;
using System.Text;
using System.Collections.Generic;

public class ShengPanelEate : MonoBehaviour
{
    /// <summary>
    /// Source of the target blessing: OnEnable reads m_bag_bless_data when m_drag_type is TypeBag
    /// and m_equip_bless_data when it is TypeEquip, so the matching field must be non-null before
    /// the panel is enabled.
    /// </summary>
    public static ShengDragItem m_bag_bless_data = null;
    public static BlessInfo m_equip_bless_data = null;
    public static ShengHenDragType m_drag_type = ShengHenDragType.TypeBag;

    /// <summary>
    /// The blessing being fed. Its colour caps which bag blessings are listed, and its GMID is the
    /// receiver in every eat message sent on confirm.
    /// </summary>
    BagObject m_bag_obj = null;
    CBlessData m_bless_data = null;
    /// <summary>
    /// Grid that holds the rows, and the "Item_" template cloned for each row; ClearAllItem
    /// destroys only active children, so the template survives a rebuild only while it stays
    /// inactive.
    /// </summary>
    Transform m_row_parent = null;
    Transform m_row_child = null;
    ShengHenModel m_sheng_model = null;
    /// <summary>
    /// Shared label buffer, cleared before each use; it is created in OnEnable, so every drawing
    /// method and ResetSelectAllBtn need OnEnable to have run first.
    /// </summary>
    StringBuilder m_path = null;
    /// <summary>
    /// Blessings ticked as fodder, keyed by GMID so a bag object appears at most once.
    /// </summary>
    Dictionary<long, ShengDragItem> m_all_select_bless = null;
    Transform m_view_camera = null;
    /// <summary>
    /// Camera position captured in Awake and restored by InitCameraPostion at the start of each
    /// SearchBag.
    /// </summary>
    Vector3 m_view_start_pos = Vector3.zero;
    bool m_is_select_all = false;
    static Dictionary<string, int> m_test;

    void Awake()
    {
        m_all_select_bless = new Dictionary<long, ShengDragItem>();

        Transform tran = transform.FindChild("View UI/AnchorCenter/view Camera");
        if (tran != null && tran.camera != null)
        {
            // Raises the view camera's depth so it renders after cameras with a lower depth value.
            tran.camera.depth = 301;
            m_view_camera = tran;
            m_view_start_pos = tran.localPosition;
        }

        m_sheng_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ShengHen) as ShengHenModel;
        if (m_sheng_model != null)
        {
            // Registers this GameObject with the model under the name of the reply handler
            // ReceiveBlessEatResult.
            m_sheng_model.RegisterViewObject("ReceiveBlessEatResult", gameObject);
        }
    }

    void OnEnable()
    {
        m_path = new StringBuilder();

        Transform tran = transform.Find("View UI/AnchorCenter/Right");
        if (tran != null)
        {
            m_row_parent = tran;
            m_row_child = tran.FindChild("Item_");
        }

        m_is_select_all = false;
        // Must come after m_path is created, since ResetSelectAllBtn writes through it.
        ResetSelectAllBtn();

        // If m_drag_type is neither value, the fields from the previous enable are kept.
        if (m_drag_type == ShengHenDragType.TypeBag)
        {
            m_bag_obj = m_bag_bless_data.m_bag_obj;
            m_bless_data = m_bag_bless_data.BlessData;
        }
        else if(m_drag_type == ShengHenDragType.TypeEquip)
        {
            m_bag_obj = m_equip_bless_data.bag_obj;
            m_bless_data = m_equip_bless_data.bless_data;
        }

        SearchBag();
    }

    void InitCameraPostion()
    {
        if (m_view_camera != null)
        {
            m_view_camera.localPosition = m_view_start_pos;
        }
    }

    void ClearAllItem()
    {
        if (m_row_parent == null)
        {
            return;
        }
        // Unity's Destroy takes effect at the end of the frame, so the cached count and the
        // indices stay valid while this loop runs.
        int count = m_row_parent.childCount;
        for (int i = 0; i < count; i++)
        {
            Transform obj = m_row_parent.GetChild(i);
            if (obj != null && obj.gameObject.activeSelf)
            {
                Destroy(obj.gameObject);
            }
        }
    }

    /// <summary>
    ///  绘制当前祝福
    /// </summary>
    void DrawCurrentItem()
    {
        if (m_sheng_model == null)
        {
            return;
        }
        localItem item    = null;
        string    str     = null;
        int       color   = 0;
        string    name    = null;
        int index    = 0;
        CBlessData blessData;
        UILabel lab             = null;
        Vector3 out_pos         = Vector3.zero;
        int       value         = 0;

        // With no type object for the target's type, nothing about the target is drawn.
        Type_Object qipao_info = Local_Type_Object.getInstance().GetObj(m_bag_obj.ObjetType);
        if (qipao_info == null)
        {
            return;
        }

        // Reads colour and property index from the wish row; if the row is missing, colour stays 0
        // and the name stays null.
        str = "select * from type_wish where id = " + m_bag_obj.ObjetType;
        FTFunctionClass.ReadLocalTable(str, ref item);
        if (item != null && item.read())
        {
            color = item.getByColumnName("wishcolor");
            name = Localization.Localize("bless color " + color);
            index = item.getByColumnName("propertyindex");
            value = item.getByColumnName("propertyindex");
        }
        blessData = m_sheng_model.GetBlessDataByGmid(m_bag_obj);
        DrawStar(transform.Find("Stars"), color);
        m_path.Remove(0,m_path.Length);
        m_path.Append(name);
        // Shows the stored level plus one, so level 0 appears as 1.
        m_path.Append(blessData.level + 1);
        lab = FTFunctionClass.ChangeLabeText(transform, "LabelLv", m_path.ToString());

        if (lab != null)
        {
            out_pos.Set(lab.transform.localPosition.x, lab.transform.localPosition.y, lab.transform.localPosition.z);
            lab.transform.localPosition = out_pos;
        }
        // The property bonus depends on colour, current level and property index together.
        str = "select propertyvalue from type_wishproperty where wishcolor = "+ color + " and wishlevel = " + blessData.level + " and propertyindex = " + value;
        value = FTFunctionClass.ReadLocalTable(str, ref item, "propertyvalue");
        m_path.Remove(0, m_path.Length);
        m_path.Append(name);
        m_path.Append(qipao_info.m_name);

        m_path.Append("  +");
        m_path.Append(value);
        FTFunctionClass.ChangeLabeText(transform, "Label",m_path.ToString());

        // cur_totalExp is the threshold at the current level and next_totalExp the one at the next
        // level; if the next row is missing, both are equal. Example: exp 30, cur 100, next 250
        // gives a slider of 130/250 = 0.52 and a label of "130/250".
        str = "select totalexp from type_wishupdateexp where wishcolor = {0} and wishlevel = {1}";
        int cur_totalExp = FTFunctionClass.ReadLocalTable(string.Format(str, color, blessData.level), ref item,"totalexp");
        int next_totalExp = cur_totalExp;

        FTFunctionClass.ReadLocalTable(string.Format(str, color,blessData.level + 1), ref item);
        if (item != null && item.read())
        {
            next_totalExp = item.getByColumnName("totalexp",cur_totalExp);
        }

        Transform tran = transform.Find("Progress Bar");
        if (tran != null)
        {
            UISlider m_slider = tran.GetComponent<UISlider>();
            if (m_slider != null)
            {
                m_slider.sliderValue = (blessData.exp + cur_totalExp) * 1f / next_totalExp;
            }
        }
        Helper.ChangeLabeText(transform, "progress", (blessData.exp + cur_totalExp) + "/" + next_totalExp);

        if (item != null)
        {
            item.close();
        }

        BlessInfo effectData = new BlessInfo();
        effectData.color = color;
        effectData.propertyindex = index;
        // Builds the effect from colour and property index at a fixed offset; DrawBlessItem uses
        // the same offset for each row.
        ShengHenEffectHelper.GetInstance().loadEffect(transform, "Effect", effectData, "MYUI",new Vector3(28,-7, -10));
    }

    /// <summary>
    /// 品质 紫色4 橙色5 红色6
    /// </summary>
    void DrawStar(Transform parent, int num)
    {
        if (parent == null)
        {
            return;
        }
        // Clears the old clones first; the template is found by name and cloned, and it survives
        // only if it is inactive.
        ClearStar(parent);
        Transform tran = parent.FindChild("Sprite (icon_14)");
        if (tran == null)
        {
            return;
        }
        Vector3 tran_pos = tran.localPosition;
        int star_num = num;
        // Centres num stars on the template, spaced one template width (localScale.x) apart.
        // Example: num 3, width 20 and template x 0 give stars at -20, 0 and 20; num 1 gives one
        // star at 0; num 0 draws none.
        float total_dis = (star_num - 1) * tran.localScale.x;
        float start_posX = tran_pos.x - total_dis / 2;
        float space = star_num > 1 ? total_dis / (star_num - 1) : 0;
        GameObject new_star = null;
        for (int i = 0; i < num; i++)
        {
            float new_posX = start_posX + i * space;
            tran_pos.Set(new_posX, tran_pos.y, tran_pos.z);

            new_star = FTFunctionClass.AddObj(parent.gameObject, tran.gameObject, tran_pos, i.ToString());
            if (new_star != null)
            {
                new_star.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 清除星级
    /// </summary>
    void ClearStar(Transform parent)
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
                Destroy(child.gameObject);
            }
        }
    }

    /// <summary>
    /// 下面背包中的祝福
    /// </summary>
    void DrawBlessItem(int row, BagObject obj)
    {
        if (obj == null || m_row_parent == null || m_row_child == null)
        {
            return;
        }
        m_path.Remove(0, m_path.Length);
        m_path.Append("Item_");
        m_path.Append(row);
        localItem item = null;
        string str = null;
        int color = 0;
        string name = null;
        int index = 0;
        CBlessData blessData;
        UILabel lab = null;
        Vector3 out_pos = Vector3.zero;
        int value = 0;
        string qipao = null;
        // Bag items with no type object are skipped and get no row.
        Type_Object qipao_info = Local_Type_Object.getInstance().GetObj(obj.ObjetType);
        if (qipao_info == null)
        {
            return;
        }

        str = "select * from type_wish where id = " + obj.ObjetType;
        FTFunctionClass.ReadLocalTable(str, ref item);
        if (item !=null && item.read())
        {
            color = item.getByColumnName("wishcolor");
            name = Localization.Localize("bless color " + color);
            index = item.getByColumnName("propertyindex");
            value = item.getByColumnName("propertyindex");
            qipao = Localization.Localize("enFightAttribute " + value);
        }

        //品质比当前的祝福还高就不显示/当前点击的不显示,
        if (color > m_bless_data.color || obj.GMID == m_bag_obj.GMID)
        {
            return;
        }

        // Only blessings that pass the colour and GMID filter above get a row.
        GameObject item_obj = FTFunctionClass.AddObj(m_row_parent.gameObject, m_row_child.gameObject, Vector3.zero,m_path.ToString());
        if (item_obj != null)
        {
            m_path.Remove(0, m_path.Length);
            m_path.Append("Item_");
            m_path.Append(color);
            item_obj.name = m_path.ToString();
            Vector3 out_obj = Vector3.zero;

            blessData = m_sheng_model.GetBlessDataByGmid(obj);
            m_path.Remove(0, m_path.Length);
            m_path.Append(name);
            m_path.Append(qipao_info.m_name);

            FTFunctionClass.ChangeLabeText(item_obj.transform, "LabelName", m_path.ToString());
            // The star-count label shows the colour number.
            FTFunctionClass.ChangeLabeText(item_obj.transform, "Stars/LabelNums", color.ToString());
            m_path.Remove(0, m_path.Length);
            m_path.Append(name);
            m_path.Append(blessData.level + 1);
            lab = FTFunctionClass.ChangeLabeText(item_obj.transform, "LabelLv", m_path.ToString());
            if (lab != null)
            {
                // Keeps the label's x and y but sets z to -3.
                out_obj.Set(lab.transform.localPosition.x, lab.transform.localPosition.y, -3);
                lab.transform.localPosition = out_obj;
            }

            str = "select propertyvalue from type_wishproperty where wishcolor = " + color + " and wishlevel = " + blessData.level + " and propertyindex = " + value;
            value = FTFunctionClass.ReadLocalTable(str, ref item, "propertyvalue");
            FTFunctionClass.ChangeLabeText(item_obj.transform, "Label", qipao + "  +" + value);

            str = "select totalexp from type_wishupdateexp where wishcolor = {0} and wishlevel = {1}";
            int cur_totalExp = FTFunctionClass.ReadLocalTable(string.Format(str, color, blessData.level), ref item, "totalexp");
            int next_totalExp = cur_totalExp;

            FTFunctionClass.ReadLocalTable(string.Format(str, color, blessData.level + 1), ref item);
            if (item != null && item.read())
            {
                next_totalExp = item.getByColumnName("totalexp", cur_totalExp);
            }
            // Draws the experience bar by scaling the fill sprite's y to the background's y times
            // the ratio. Example: background y 100 and ratio 0.4 give a fill y of 40.
            Transform tran = item_obj.transform.FindChild("Sprites/Sprite (label_22)");
            Transform cur_tran = item_obj.transform.FindChild("Sprites/Sprite (icon_1)");
            Vector3 out_pos_1 = cur_tran.localScale;
            float rateValue = (blessData.exp + cur_totalExp) * 1f / next_totalExp;
            out_pos_1.y = tran.localScale.y * rateValue;
            cur_tran.localScale = out_pos_1;

            if (item != null)
            {
                item.close();
            }
            BlessInfo effectData = new BlessInfo();
            effectData.color = color;
            effectData.propertyindex = index;
            GameObject effect = ShengHenEffectHelper.GetInstance().loadEffect(item_obj.transform, "Effect", effectData, "MYUI", new Vector3(28, -7, -10));
            if (effect != null)
            {
                // The ShengDragItem on the effect carries the bag object and its blessing data;
                // OnActivate later finds it through the checkbox's sibling "Effect". The fields
                // are filled only when the component is newly added.
                ShengDragItem obj_drag = effect.GetComponent<ShengDragItem>();
                if (obj_drag == null)
                {
                    obj_drag = effect.gameObject.AddComponent<ShengDragItem>();
                    obj_drag.m_bag_obj = obj;
                    obj_drag.BlessData = blessData;
                    obj_drag.BlessData.color = color;
                    obj_drag.BlessData.typeid = (int)obj.ObjetType;
                    // The lock sprite is shown when islock is non-zero.
                    FTFunctionClass.SetVisible(item_obj.transform, "SpriteLock", obj_drag.BlessData.islock != 0);
                }
            }
        }
    }

    /// <summary>
    /// 搜索包裹
    /// </summary>
    void SearchBag()
    {
        // The camera reset, the target redraw and the clearing of the selection run before the
        // early return, so they happen even when the bag or the row parent is missing.
        InitCameraPostion();
        DrawCurrentItem();
        m_all_select_bless.Clear();
        
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.enPackageBless);
        if (m_row_parent == null || bag == null || m_sheng_model == null)
        {
            return;
        }
        ClearAllItem();

        // Every non-null grid slot is passed in with its index; DrawBlessItem decides whether a
        // row is created.
        for (int i = 0; i < bag.GridCount; ++i)
        {
            BagObject obj = bag.getGridByIndex(i);
            if (obj != null)
            {
                DrawBlessItem(i, obj);
            }
        }
        StartCoroutine(Repositon(m_row_parent));
    }

    /// <summary>
    /// Runs Reposition on two consecutive frames. Rows destroyed in ClearAllItem stay children
    /// until the end of the frame, so the second call, one frame later, lays out only the rows that
    /// remain.
    /// </summary>
    IEnumerator Repositon(Transform grid_tran)
    {
        if (grid_tran == null)
        {
            yield break;
        }
        UIGrid grid = grid_tran.GetComponent<UIGrid>();
        if (grid == null)
        {
            yield break;
        }
        int count = 2;
        while (count > 0)
        {
            grid.Reposition();
            count -= 1;
            yield return 0;
        }
    }

    void OnButtonClick(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        // Dispatches on the clicked object's name.
        switch (obj.name)
        {
            case "ButtonReturn":
                Helper.SetVisible(transform.parent, "PanelLaoYing", true);
                Helper.SetVisible(transform.parent, "PanelEate", false);
                break;
            case "ButtonConfirm":
                // Sends one message per selected GMID, each with the target's GMID as receiver; an
                // empty selection sends nothing.
                foreach (long gmid in m_all_select_bless.Keys)
                {
                    if (m_bag_obj != null && m_sheng_model != null)
                    {
                        m_sheng_model.SendBlessEatMsg(m_bag_obj.GMID, gmid);
                    }
                }
                break;
            case "ButtonSelectAll":
                m_is_select_all = !m_is_select_all;
                // Sets every checkbox under the row grid to the new toggle state.
                FTFunctionClass.SetCheckBoxState(m_row_parent, m_is_select_all);
                ResetSelectAllBtn();
                break;
        }
    }

    void ResetSelectAllBtn()
    {
        m_path.Remove(0, m_path.Length);
        m_path.Append("ShengHenBtn");
        // StringBuilder.Append(bool) writes "True" or "False", so the key becomes
        // "ShengHenBtnTrue" or "ShengHenBtnFalse".
        m_path.Append(m_is_select_all);
        FTFunctionClass.ChangeLabeText(transform, "Buttons/ButtonSelectAll/Label", Localization.Localize(m_path.ToString()));
    }

    void OnActivate(bool is_chech)
    {
        if (UICheckbox.current == null)
        {
            return;
        }
        // UICheckbox.current is the checkbox being toggled; its parent row holds the "Effect"
        // object whose ShengDragItem identifies the blessing.
        Transform tran = UICheckbox.current.transform.parent.FindChild("Effect");
        if (tran != null)
        {
            ShengDragItem obj_drag = tran.GetComponentInChildren<ShengDragItem>();
            if (obj_drag != null && obj_drag.m_bag_obj != null)
            {
                // Ticking adds the GMID only if absent, and unticking removes it only if present,
                // so repeated events leave one entry or none.
                if (is_chech)
                {
                    if (!m_all_select_bless.ContainsKey(obj_drag.m_bag_obj.GMID))
                    {
                        m_all_select_bless.Add(obj_drag.m_bag_obj.GMID, obj_drag);
                    }
                }
                else
                {
                    if (m_all_select_bless.ContainsKey(obj_drag.m_bag_obj.GMID))
                    {
                        m_all_select_bless.Remove(obj_drag.m_bag_obj.GMID);
                    }
                }
            }
        }
    }

    void ReceiveBlessEatResult(CBlessEatReturn m_bless_eat_return)
    {
        if (m_bless_eat_return == null)
        {
            return;
        }
        // Each reply removes one pending item. Only when the last one is counted is the list
        // rebuilt and a success's prompt shown, so the result of a batch appears once. A non-zero
        // result shows the prompt immediately.
        int count = m_all_select_bless != null ? m_all_select_bless.Count : 1;
        // A null selection counts as 1. Example: with three selected, the first two replies drop
        // the count from 3 to 2 and from 2 to 1; the third sees 1 and runs SearchBag, which also
        // clears the selection.
        if (count == 1)
        {
            SearchBag();
        }
        else
        {
            // Removes whichever key enumerates first, then breaks at once, so the dictionary is
            // not enumerated after it has been changed.
            foreach (long gmid in m_all_select_bless.Keys)
            {
                m_all_select_bless.Remove(gmid);
                break;
            }
        }
        if (count == 1 || m_bless_eat_return.result != 0)
        {
            // The prompt key ends with the AngelResult enum name of the returned code.
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + (AngelResult)m_bless_eat_return.result));
        }
    }
}
