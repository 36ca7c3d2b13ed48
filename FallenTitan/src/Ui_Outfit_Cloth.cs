using UnityEngine;
using FallenTitan;
using ZalveFen;

/// <summary>
/// The role window with the equipment, fashion and property pages. The open window is reached
/// through getinstance(); it shows the role model, and remembers which page to show, the
/// equipment place picked and the slot effect that is lit.
/// </summary>
public class Ui_Outfit_Cloth : MonoBehaviour
{
    public enum Package
    {
        dressed,
        clothed,
        property,
    }

    private static Ui_Outfit_Cloth m_instance;

    public Create3DModelToShow m_create3D;

    private Package m_now_package = Package.dressed;
    private int m_select_place = -1;
    private GameObject m_old_equip_effect;

    public static Ui_Outfit_Cloth getinstance()
    {
        return m_instance;
    }

    public Package GetShouldShow
    {
        set { m_now_package = value; }
    }

    public Package getnowpackage
    {
        get { return m_now_package; }
    }

    public int SelectPlace
    {
        set { m_select_place = value; }
    }

    public GameObject getoldEquipEffect
    {
        get { return m_old_equip_effect; }
        set { m_old_equip_effect = value; }
    }

    void Awake()
    {
        m_instance = this;
        m_create3D = GetComponentInChildren<Create3DModelToShow>();
        if (m_create3D == null)
        {
            m_create3D = gameObject.AddComponent<Create3DModelToShow>();
        }
    }

    void Start()
    {
        // The model reaches the window by the method name "RoleBaseInfoChange".
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo);
        if (model != null)
        {
            model.RegisterViewObject("RoleBaseInfoChange", gameObject);
        }
    }

    /// <summary>
    /// The role's data changed (its attributes, fight value or level): the open window's property
    /// page shows them again.
    /// </summary>
    void RoleBaseInfoChange(Role_BaseInfo roleInfo)
    {
        GetComponent<ShowPropertyDetail>().ShowProperty();
    }

    void OnDestroy()
    {
        if (m_instance == this)
        {
            m_instance = null;
        }
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo);
        if (model != null)
        {
            model.UngisterViewObject("RoleBaseInfoChange", gameObject);
        }
    }

    public void SkipToProperty()
    {
        m_now_package = Package.property;
    }

    /// <summary>
    /// Makes the role model again, with the weapon and fashion set on it.
    /// </summary>
    public void ChangeModel()
    {
        StartCoroutine(m_create3D.ChangeModel((Profession)FTPlayerLocal.roleInfo.m_profession, true));
    }

    public void CloseWindow()
    {
        GTWindowManager.closeWindow(gameObject);
    }
}
