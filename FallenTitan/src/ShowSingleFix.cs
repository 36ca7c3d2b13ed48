using UnityEngine;

/// <summary>
/// One row of the repair list (Show_FixeEquipedList): icon, coloured name and the durability of
/// one worn equipment, with the values the row's checkbox hands back.
/// </summary>
public class ShowSingleFix : MonoBehaviour
{
    private uint m_typeid;
    private long m_gmid;
    private int m_nowdurable;
    private int m_maxdurable;

    public uint gettypeid
    {
        get { return m_typeid; }
    }

    public long getgmid
    {
        get { return m_gmid; }
    }

    public int getnowdurable
    {
        get { return m_nowdurable; }
    }

    public int getmaxdurable
    {
        get { return m_maxdurable; }
    }

    public void Showcompent(Type_Object type_obj, BagObject obj, int nowdurable, int maxdurable)
    {
        m_nowdurable = nowdurable;
        m_maxdurable = maxdurable;
        if (obj != null)
        {
            m_typeid = obj.ObjetType;
            m_gmid = obj.GMID;
        }
        if (type_obj == null)
        {
            return;
        }
        Transform icon = transform.Find("Texture");
        if (icon != null)
        {
            Utility.SetTexture(type_obj, icon.GetComponent<UITexture>());
        }
        Helper.ChangeLabeText(transform, "Label name", type_obj.colorName);
        Helper.ChangeLabeText(transform, "Label durable", nowdurable + "/" + maxdurable);
    }
}
