using UnityEngine;

/// <summary>
/// One row of the quick-sale list (UI_Event_Fastsale): icon, coloured name, count and the sale
/// price of the whole stack of one bag object.
/// </summary>
public class ShowFastsale : MonoBehaviour
{
    private BagObject m_obj;
    private int m_index;

    public long getgmid
    {
        get { return m_obj == null ? 0 : m_obj.GMID; }
    }

    public BagObject getobj
    {
        get { return m_obj; }
    }

    /// <summary>
    /// Place of the row in the list; the row is named "sale " + index.
    /// </summary>
    public int getindex
    {
        get { return m_index; }
        set { m_index = value; }
    }

    public void Showcompent(Type_Object type_obj, BagObject obj, int index)
    {
        m_obj = obj;
        m_index = index;
        if (type_obj == null || obj == null)
        {
            return;
        }
        Transform icon = transform.Find("Texture");
        if (icon != null)
        {
            Utility.SetTexture(type_obj, icon.GetComponent<UITexture>());
        }
        Helper.ChangeLabeText(transform, "Label name", type_obj.colorName);
        Helper.ChangeLabeText(transform, "Label num", obj.Count.ToString());
        Helper.ChangeLabeText(transform, "Label price", (type_obj.m_sellgold * obj.Count).ToString());
    }
}
