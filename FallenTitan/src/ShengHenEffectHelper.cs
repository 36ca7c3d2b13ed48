/*
 * Builds and positions the particle effects and the detail popup for bless items, and orders pairs
 * of bless items for merging. The first call to GetInstance runs the constructor, which fills the
 * static lookup tables that loadEffect uses to turn a property index and a colour into a resource
 * path. CompareBless and CompareAutoBless both write into the single static m_eat_result and
 * return it, so each call overwrites what the previous caller got back. OpenDetailWindow stores
 * the dragged item and opens the window; the window manager's callback then fills that window from
 * local tables through OpenShengHenWindow.
 */
using System.Collections.Generic;
using System.Text;
using ZalveFen;
using PBMessage;
using UnityEngine;

public class ShengHenEffectHelper
{
    private static ShengHenEffectHelper m_current;

    /// <summary>
    /// Maps a property index to the folder and prefab base name under the shard effect path; the
    /// same name is used twice in loadEffect.
    /// </summary>
    private static Dictionary<int, string> m_effect_path;

    /// <summary>
    /// Maps a bless colour to the suffix added to the prefab name.
    /// </summary>
    private static Dictionary<int, string> m_effect_color;

    /// <summary>
    /// One result object shared by every caller of the two Compare methods; holding on to a
    /// returned reference means seeing it change on the next compare.
    /// </summary>
    public static CBlessEatResoult m_eat_result;

    /// <summary>
    /// Each constructor run replaces the static tables and the shared result, so instances are
    /// expected to come only from GetInstance.
    /// </summary>
    public ShengHenEffectHelper()
    {
        m_effect_path = new Dictionary<int, string>();
        m_effect_path.Add(-1, "Lose");
        m_effect_path.Add(1, "Life");
        m_effect_path.Add(7, "Physicalattack");
        m_effect_path.Add(8, "Magicattack");
        m_effect_path.Add(10, "Defense");
        m_effect_path.Add(11, "Magicdefense");
        m_effect_path.Add(12, "PhysicalCrit");
        m_effect_path.Add(13, "MagicCrit");
        m_effect_path.Add(14, "target");
        m_effect_path.Add(15, "Dodge");
        m_effect_path.Add(16, "Parry");
        m_effect_path.Add(-2, "zhufu");
        m_effect_path.Add(0, "jingyan");
        m_effect_path.Add(21, "bisha");
       
        m_effect_color = new Dictionary<int, string>(); 
        m_effect_color.Add(-2, "_red");
        m_effect_color.Add(-1, "_white");
        m_effect_color.Add(0, "_red");
        m_effect_color.Add(1, "_green");
        m_effect_color.Add(2, "_blue");
        m_effect_color.Add(3, "_purple");
        m_effect_color.Add(4, "_orange");
        m_effect_color.Add(5, "_red");

        m_eat_result = new CBlessEatResoult();

        m_path = new StringBuilder();
    }

    public static ShengHenEffectHelper GetInstance()
    {
        if (m_current == null)
        {
            m_current = new ShengHenEffectHelper();
        }

        return m_current;
    }

    /// <summary>
    /// Shows a single effect for one item: it returns null when the parent, the child container or
    /// either lookup key is missing, and otherwise clears the container before adding the new
    /// effect.
    /// </summary>
    public GameObject loadEffect(Transform effect_parent, string child_path, BlessInfo info, string layer, Vector3 local_pos)
    {
        if (effect_parent == null || m_effect_path == null || !m_effect_path.ContainsKey(info.propertyindex) || !m_effect_color.ContainsKey(info.color))
        {
            return null;
        }

        Transform container = effect_parent.FindChild(child_path);
        if (container == null)
        {
            return null;
        }

        // generator effect
        ClearEffect(effect_parent, child_path);

        // For example, propertyindex 7 and color 2 give "ui/ShengHen/Soul
        // shards/Physicalattack/Physicalattack_blue".
        string str_effect_path = "ui/ShengHen/Soul shards/" + m_effect_path[info.propertyindex] + "/"
            + m_effect_path[info.propertyindex]+ m_effect_color[info.color];
        GameObject original_effect = Resources.Load(str_effect_path) as GameObject;
        if (original_effect != null)
        {
            GameObject effect = Object.Instantiate(original_effect) as GameObject;

            // Assigning transform.parent keeps the world transform, which changes localScale, so
            // the prefab's own scale is saved here and restored after parenting.
            Vector3 scalse = effect.transform.localScale;
            effect.transform.parent = container;
            effect.transform.localScale = scalse;
            effect.transform.localPosition = local_pos;
            effect.transform.localEulerAngles = Vector3.zero;

            // 修改粒子大小以适应分辨率
            ParticleSystem[] particle = effect.GetComponentsInChildren<ParticleSystem>(true);
            foreach (ParticleSystem ps in particle)
            {
                if (ps != null)
                {
                    // Scales the size by the 768 reference height and the screen scale; for
                    // example, startSize 76.8 with screenScale 1 gives 0.1.
                    ps.startSize = ps.startSize / 768 * (1 / FTSceneManager.screenScale);
                    ps.simulationSpace = ParticleSystemSimulationSpace.World;
                    // Pulls each emitter 5 units toward the camera on z so it draws in front of
                    // the UI.
                    ps.transform.localPosition = new Vector3(ps.transform.localPosition.x, ps.transform.localPosition.y, ps.transform.localPosition.z - 5f);
                }
            }
            // NGUITools.SetLayer applies the layer to the whole hierarchy, so every child particle
            // renders on the requested UI camera layer.
            NGUITools.SetLayer(effect, LayerMask.NameToLayer(layer));

            Resources.UnloadUnusedAssets();

            return effect;
        }
        else
        {
            Helper.Log("load failed effect " + str_effect_path);
        }
        
        return null;   
    }

    /// <summary>
    /// Empties the named container under effect_parent; loadEffect calls it so that repeated loads
    /// never stack effects.
    /// </summary>
    public void ClearEffect(Transform effect_parent, string child_path)
    {
        if (effect_parent == null)
        {
            return;
        }

        Transform container = effect_parent.FindChild(child_path);
        if (container == null)
        {
            return;
        }

        // clear effect
        if (container.childCount > 0)
        {
            // Object.Destroy only takes effect at the end of the frame, so childCount and the
            // child indices stay stable while this loop runs.
            for (int i = 0; i < container.childCount; i++)
            {
                Transform child = container.GetChild(i);
                if (child != null)
                {
                    Object.Destroy(child.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Puts the higher-colour bless into eat_bless and the lower one into food_bless; when the
    /// colours are equal, the arguments keep their given roles.
    /// </summary>
    public CBlessEatResoult CompareBless(CBlessData food_bless, CBlessData eat_bless)
    {
        m_eat_result.food_bless = null;
        m_eat_result.eat_bless = null;

        // The shared result is cleared before these early returns, so a null return also leaves
        // both of its fields null.
        if (food_bless == null || eat_bless == null)
        {
            return null;
        }

        if (food_bless.islock != 0 || eat_bless.islock != 0)
        {
            return null;
        }

        // For example, food colour 3 and eat colour 2 fail this test, so the colour-3 item becomes
        // eat_bless.
        if (eat_bless.color >= food_bless.color)
        {
            m_eat_result.food_bless = food_bless;
            m_eat_result.eat_bless = eat_bless;
        }
        else
        {
            m_eat_result.food_bless = eat_bless;
            m_eat_result.eat_bless = food_bless;
        }

        return m_eat_result;
    }

    /// <summary>
    /// Decides which of two items survives an automatic merge, returning the shared result even for
    /// null or locked input; in that case only food_bless is cleared and eat_bless keeps its
    /// earlier value.
    /// </summary>
    public CBlessEatResoult CompareAutoBless(CBlessData food_bless, CBlessData eat_bless)
    {
        m_eat_result.food_bless = null;

        if (food_bless == null || eat_bless == null)
        {
            return m_eat_result;
        }

        if (food_bless.islock != 0 || eat_bless.islock != 0)
        {
            return m_eat_result;
        }

        bool need_swap = false;
        // Ranks by colour, then by level, then by the lower pos; the winner of this ranking keeps
        // the eat_bless role as passed in. For example, equal colours with eat level 5 and food
        // level 3 set high_level.
        bool high_color = eat_bless.color > food_bless.color;
        bool high_level = eat_bless.color == food_bless.color && eat_bless.level > food_bless.level;
        bool low_pos = eat_bless.color == food_bless.color && eat_bless.level == food_bless.level && eat_bless.pos < food_bless.pos;

        need_swap = high_color || high_level || low_pos;

        if (need_swap)
        {
            m_eat_result.food_bless = food_bless;
            m_eat_result.eat_bless = eat_bless;
        }
        else
        {
            m_eat_result.food_bless = eat_bless;
            m_eat_result.eat_bless = food_bless;
        }

        return m_eat_result;
    }

    /// <summary>
    /// Gives the item's total experience value: its base wishexp, plus the cumulative totalexp for
    /// its colour and level, plus its current exp. For example, 10 + 100 + 5 gives 115.
    /// </summary>
    public int GetBlessExp(CBlessData bless_info)
    {
        int color = 0;
        int init_exp = 0;
        int total_exp = 0;

        string str_sql = "select * from type_wish where id = " + bless_info.typeid.ToString();

        localItem o_item = null;

        FallenTitan.FTFunctionClass.ReadLocalTable(str_sql, ref o_item, string.Empty);

        // If the type_wish row is not found, color and init_exp both stay 0, and the second query
        // then uses colour 0.
        if (o_item != null && o_item.read())
        {
            color = o_item.getByColumnName("wishcolor");
            init_exp = o_item.getByColumnName("wishexp");
        }

        str_sql = "select totalexp from type_wishupdateexp where wishcolor = " + color.ToString()
            + " and wishlevel = " + bless_info.level;
        
        total_exp = FallenTitan.FTFunctionClass.ReadLocalTable(str_sql, ref o_item, "totalexp");

        if (o_item != null)
        {
            o_item.close();
        }

        return init_exp + bless_info.exp + total_exp;
    }

    /// <summary>
    /// The window callback receives only the window, so the dragged item is kept in m_drag_item
    /// until OpenShengHenDetailCallback runs.
    /// </summary>
    public void OpenDetailWindow(ShengEquipDragItem drag_item, Vector3 local_pos)
    {
        m_drag_item = drag_item;

        GTScene current_scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();

        if (current_scene != null)
        {
            ZalveFen.GTWindowManager.OpenWindow(current_scene, "ui/ShengHen/ui_detail",
                GTWindow.WindowLayer.Dialog, typeof(FTWindowDetail), OpenShengHenDetailCallback, true, false);
        }
    }

    private void OpenShengHenDetailCallback(GTWindow win)
    {
        // The panel is always placed at Vector3.zero on this path.
        OpenShengHenWindow(win, m_drag_item, Vector3.zero);
    }

    /// <summary>
    /// Replaces any detail window already open with win, then fills its labels and experience bar
    /// for drag_item from the local wish tables.
    /// </summary>
    private void OpenShengHenWindow(GTWindow win, ShengEquipDragItem drag_item, Vector3 local_pos)
    {
        if (m_window != null)
        {
            GTWindowManager.CloseWindow(ref m_window);
            m_window = null;
        }

        m_window = win;
        if (drag_item == null)
        {
            return;
        }

        BlessInfo bless_info = new BlessInfo();
        bless_info.bag_obj = drag_item.m_bag_obj;
        bless_info.bless_data = drag_item.m_bless_data;

        if (m_window == null || bless_info == null || bless_info.bag_obj == null)
        {
            return;
        }

        // Items with no bless data are shown as level 0 with 0 exp.
        if (bless_info.bless_data == null)
        {
            bless_info.bless_data = new CBlessData();
            bless_info.bless_data.exp = 0;
            bless_info.bless_data.level = 0;
        }

        Type_Object o_obj = Local_Type_Object.getInstance().GetObj(bless_info.bag_obj.ObjetType);
        if (o_obj == null)
        {
            return;
        }

        int color = 0;
        int color_name_id = 0;
        string color_name = string.Empty;

        // 设置物品名称
        string str_sql = "select * from type_wish where id = " + bless_info.bag_obj.ObjetType.ToString();

        localItem o_item = null;

        FallenTitan.FTFunctionClass.ReadLocalTable(str_sql, ref o_item, string.Empty);

        if (o_item != null && o_item.read())
        {
            color_name_id = o_item.getByColumnName("wishcolor");
            color_name = Localization.Localize("bless color " + color_name_id.ToString());
            FallenTitan.FTFunctionClass.ChangeLabeText(m_window.transform, "Camera/Anchor/Panel out_details/first/Label name",
                color_name + o_obj.m_name);


            // 设置属性描述
            color = o_item.getByColumnName("propertyindex");
            color_name = Localization.Localize("enFightAttribute " + color.ToString());
            FallenTitan.FTFunctionClass.ChangeLabeText(m_window.transform, "Camera/Anchor/Panel out_details/Panel drag/third/Label details",
                color_name);
        }

        // 设置等级
        m_path.Remove(0, m_path.Length);
        m_path.Append("( Lv ");
        // The stored level starts at 0, so it is shown one higher; for example, level 0 is
        // displayed as "( Lv 1 )".
        m_path.Append(bless_info.bless_data.level + 1);
        m_path.Append(" )");
        FallenTitan.FTFunctionClass.ChangeLabeText(m_window.transform, "Camera/Anchor/Panel out_details/Panel drag/third/LabelLv",
            m_path.ToString());

        // 设置属性加成
        str_sql = "select propertyvalue from type_wishproperty where wishcolor = " + color_name_id.ToString()
            + " and wishlevel = " + bless_info.bless_data.level + " and propertyindex = " + color.ToString();

        // The property value for the current colour, level and property index replaces the plain
        // description label with "name  +value".
        color = FallenTitan.FTFunctionClass.ReadLocalTable(str_sql, ref o_item, "propertyvalue");

        FallenTitan.FTFunctionClass.ChangeLabeText(m_window.transform, "Camera/Anchor/Panel out_details/Panel drag/third/Label details",
                color_name + "  +" + color.ToString());

        // 设置经验比例条
        str_sql = "select totalexp from type_wishupdateexp where wishcolor = {0} and wishlevel = {1}";

        // The cumulative totalexp at the current level is the base of the bar. The next level's
        // totalexp is the target, and it falls back to init_exp when that row is missing.
        int init_exp = FallenTitan.FTFunctionClass.ReadLocalTable(string.Format(str_sql, color_name_id, bless_info.bless_data.level),
            ref o_item, "totalexp");
        int total_exp = init_exp;

        FallenTitan.FTFunctionClass.ReadLocalTable(string.Format(str_sql, color_name_id, bless_info.bless_data.level + 1), ref o_item, string.Empty);
        if (o_item != null && o_item.read())
        {
            total_exp = o_item.getByColumnName("totalexp", init_exp);
        }

        Transform trans_bg = m_window.transform.FindChild("Camera/Anchor/Panel out_details/second/Sprite (label_22)");
        Transform trans_fg = m_window.transform.FindChild("Camera/Anchor/Panel out_details/second/Sprite (label_14_2)");

        Vector3 fg_scalse = trans_fg.localScale;

        // For example, exp 30, init_exp 100 and next-level total 200 give a ratio of 0.65 and the
        // label "130/200".
        float ratio = (bless_info.bless_data.exp + init_exp) * 1.0f / total_exp;
        // The bar width is based on the background's x scale.
        fg_scalse.x = trans_bg.localScale.x * ratio;
        
        trans_fg.localScale = fg_scalse;

        FallenTitan.FTFunctionClass.ChangeLabeText(m_window.transform,
            "Camera/Anchor/Panel out_details/second/Label exp", (bless_info.bless_data.exp + init_exp).ToString() + "/" + total_exp.ToString());
        
        if (o_item != null)
        {
            o_item.close();
        }

        // bag object info
        Transform trans = m_window.transform.FindChild("Camera/Anchor/Panel out_details");

        if (trans != null)
        {
            trans.localPosition = local_pos;
            trans.gameObject.SetActive(true);
        }

        // close button;
        trans = m_window.transform.FindChild("Camera/Anchor/Panel out_details/first/Sprite (pb-guanbi-3)");
        if (trans != null)
        {
            // Gives the close sprite the return-button behaviour; the component is added each time
            // a window is filled.
            trans.gameObject.AddComponent<FTReturnButton>();
        }

        m_window.gameObject.SetActive(true);
    }

    /// <summary>
    /// 神魂穿戴背包中有空位时返回 1，否则返回 0。
    /// </summary>
    public int GetVacantSlotNum()
    {
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.enDressBless);
        if (bag == null)
        {
            return 0;
        }

        // The break stops at the first empty grid, so the count never goes above 1.
        int vacant_slot_num = 0;
        for (int i = 0; i < bag.GridCount; i++)
        {
            BagObject obj = bag.getGridByIndex(i);
            if (obj == null)
            {
                vacant_slot_num++;
                break;
            }
        }

        return vacant_slot_num;
    }

    /// <summary>
    /// Reused builder for label text; it is cleared before each use.
    /// </summary>
    private StringBuilder m_path;
    private ShengEquipDragItem m_drag_item;
    private GTWindow m_window;
}
