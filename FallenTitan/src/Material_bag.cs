using UnityEngine;

/// <summary>
/// The material bag window (ui/scene_role_info/material_bag): while it is open getinstance gives
/// it, with the bag type of its current tab; an item dragged out of it goes to the handler that
/// ReigisterMoveDragitem set (the NPC shop sells it).
/// </summary>
public class Material_bag : MonoBehaviour
{
    private static Material_bag m_Instance = null;
    public static UiEvent_Bag.OnDragitem drag_item;

    private BagType m_nowtype = BagType.BT_Material;

    public static Material_bag getinstance()
    {
        return m_Instance;
    }

    public static void ReigisterMoveDragitem(UiEvent_Bag.OnDragitem del)
    {
        drag_item = del;
    }

    public BagType getnowtype
    {
        get { return m_nowtype; }
        set { m_nowtype = value; }
    }

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        if (m_Instance == this)
        {
            m_Instance = null;
        }
    }
}
