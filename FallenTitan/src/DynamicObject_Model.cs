/// <summary>
/// Builds a Type_Object from a GM_DynamicObject message by copying its fields one by one, and
/// returns null for a null message. The type ID is cast to uint and the valid time is stored as its
/// string form. Every call creates a new object.
/// </summary>
public class DynamicObject_Model
{
    public DynamicObject_Model()
    {
    }

    public static Type_Object GetObj(PBMessage.GM_DynamicObject pdata)
    {
        if (pdata == null)
        {
            return null;
        }
        Type_Object item = new Type_Object();

        item.m_id = (uint)pdata.m_TypeID;
        item.m_name = pdata.m_Name;
        item.m_usedlevel = pdata.m_UsedLevel;
        item.m_actobject = pdata.m_ActObject;
        item.m_kind = pdata.m_Kind;
        item.m_subkind = pdata.m_SubKind;
        item.m_color = pdata.m_Color;
        item.m_weight = pdata.m_Weight;
        item.m_stacklimit = pdata.m_StackLimit;
        item.m_baglimit = pdata.m_BagLimit;
        item.m_picktype = pdata.m_PickType;
        item.m_gettype = pdata.m_GetType;
        item.m_buygold = pdata.m_BuyGold;
        item.m_objecticon = pdata.m_Icon;
        item.m_sellgold = pdata.m_SellGold;
        item.m_validtime = pdata.m_ValidTime.ToString();
        item.m_candecompose = pdata.m_CanDecompose;
        item.m_describe = pdata.m_Describe;

        return item;
    }
}
