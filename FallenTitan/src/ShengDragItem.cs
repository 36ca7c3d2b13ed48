/*
 * Draggable mark icon in the bag. Pressing lifts it under the shared drag root and releasing puts
 * it back; while dragging it follows the mouse. When another bag or equipped mark is dropped onto
 * it, CompareBless decides which mark eats which, a confirmation dialog shows names, colors and
 * the experience gained, and OK sends the eat request with both objects' GMIDs.
 */
using UnityEngine;
using ZalveFen;
using System.Collections.Generic;
using FallenTitan;
using System.Text;

/// <summary>
/// 拖拽物
/// </summary>
public class ShengDragItem : MonoBehaviour
{	
    Transform m_click;
    private Vector3 m_screen_pos = Vector3.zero;
    private CBlessData m_bless_data;
    public CBlessData BlessData
    {
        get { return m_bless_data; }
        set { m_bless_data = value; }
    }

    public BagObject m_bag_obj;
    private ShengHenModel m_sheng_model;

    private StringBuilder m_path;
    private ShengDragItem m_drag_item;
    private ShengEquipDragItem m_equip_drag_item;

    /// <summary>
    /// Captured once in Awake; every release snaps the item back to this local position.
    /// </summary>
    Vector3 m_start_pos = Vector3.zero;
    Transform m_old_parent;
    void Awake()
    {
        m_click = transform;
        if (m_click.collider == null)
        {
            BoxCollider boxCollider = m_click.gameObject.AddComponent<BoxCollider>();
            // Default hit area when the prefab has no collider.
            boxCollider.size = new Vector3(100f, 80f, 0f);
        }

        m_sheng_model = (ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ShengHen) as ShengHenModel);
        m_path = new StringBuilder();
        m_start_pos = transform.localPosition;
    }

    void OnPress(bool is_press)
    {     
        if (m_click.collider != null)
        {
            // The collider is off while pressed, so the pointer can reach whatever lies beneath
            // during the drag and drop; release turns it back on.
            m_click.collider.enabled = !is_press;
        }
        if (is_press)
        {         
            m_click = transform;
            if (AuctionDragRoot.root != null)
            {

                Vector3 scale = m_click.localScale;
                m_old_parent = m_click.parent;
                // Reparenting keeps world scale and so changes the local scale, which is why the
                // old local scale is put back.
                m_click.parent = AuctionDragRoot.root;
                m_click.localScale = scale;
            }
        }
        else
        {
            // On release the item returns to its old parent and snaps back to its Awake position.
            if (m_old_parent != null)
            {
                Vector3 scale = m_click.localScale;
                m_click.parent = m_old_parent;
                m_click.localScale = scale;
                m_old_parent = null;
            }
            m_click.localPosition = m_start_pos;
        }
     
    }

    void OnDrag(Vector2 delay)
    {
        
        if(m_click != null)
        {
            // The drag delta is not used; the item is placed at the mouse position converted
            // through the UI camera, with z set to -0.5 for the conversion.
            m_screen_pos.Set(Input.mousePosition.x, Input.mousePosition.y, -0.5f);
            Vector3 pos = UICamera.currentCamera.ScreenToWorldPoint(m_screen_pos);
            m_click.transform.position = pos;

        }
    }

    void OnDrop(GameObject obj)
    {
        if (obj != null)
        {
            // Both source fields are kept because EateCallback reads them later; a ShengDragItem
            // source is checked before a ShengEquipDragItem one.
            m_drag_item = obj.GetComponent<ShengDragItem>();
            CBlessData eat_bless = null;
            if (m_drag_item != null)
            {               
                eat_bless = m_drag_item.m_bless_data;
            }
            else 
            {    
                m_equip_drag_item = obj.GetComponent<ShengEquipDragItem>();
                if (m_equip_drag_item != null)
                {
                    eat_bless = m_equip_drag_item.m_bless_data;
                }
            }
            if (eat_bless != null)
            {
                // A null result means no eat is offered and nothing happens; otherwise the result
                // names which mark eats and which is food, as CompareBless decides.
                CBlessEatResoult result = ShengHenEffectHelper.GetInstance().CompareBless(m_bless_data, eat_bless);
                if (result != null)
                {
                    Type_Object food_obj = Local_Type_Object.getInstance().GetObj((uint)result.food_bless.typeid);
                    if (food_obj == null)
                    {
                        return;
                    }
                    string food_color = Localization.Localize("bless color " + result.food_bless.color.ToString());
                    
                    // The experience shown is that of the food mark.
                    int curr_exp = ShengHenEffectHelper.GetInstance().GetBlessExp(result.food_bless);
                    Type_Object eat_bless_obj = Local_Type_Object.getInstance().GetObj((uint)result.eat_bless.typeid);
                    if (eat_bless_obj == null)
                    {
                        return;
                    }
                    string eat_color = Localization.Localize("bless color " + result.eat_bless.color.ToString());
                    
                    // The buffer is reused: cleared, then filled with the eater's color and name,
                    // the first text piece, the food's color and name, the second piece, the exp
                    // and the last piece, in NGUI bracket markup.
                    m_path.Remove(0, m_path.Length);
                    m_path.Append("[-]");
                    m_path.Append(eat_color);
                    m_path.Append("[");
                    m_path.Append(eat_bless_obj.m_name);
                    m_path.Append("][-]");
                    m_path.Append(Localization.Localize("angel eat 0"));
                    m_path.Append("[-]");
                    m_path.Append(food_color);
                    m_path.Append("[");
                    m_path.Append(food_obj.m_name);
                    m_path.Append("][-]");
                    m_path.Append(Localization.Localize("angel eat 1"));
                    m_path.Append(curr_exp);
                    m_path.Append(Localization.Localize("angel eat 2"));
                    // The detail window is hidden before the dialog appears.
                    ShengHenEventManage.m_current.SetWindowEnable(false);

                    GTDialogManager.DialogBox(m_path.ToString(), EateCallback);
                }
            }
        }
    }

    private void EateCallback(GTDialog dialog, GTDialog.Action action)
    {
        // Picks the object dropped onto this item in the last OnDrop; the eat request sends that
        // object's GMID first and this item's own second.
        BagObject bag_obj = m_drag_item != null ? m_drag_item.m_bag_obj : m_equip_drag_item.m_bag_obj;
        // Only OK sends; cancelling, or a missing model or object, leaves both marks as they are.
        if (action == GTDialog.Action.OK && m_sheng_model != null
            && bag_obj != null && m_bag_obj != null)
        {
            m_sheng_model.SendBlessEatMsg(bag_obj.GMID, m_bag_obj.GMID);
        }
    } 
}
