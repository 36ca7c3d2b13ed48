using UnityEngine;

/// <summary>
/// The icon of a worn item in a slot of the outfit window. It can be dragged onto the bag, whose
/// BagGrid takes it off; released anywhere it goes back to its OutfitGrid.
/// </summary>
public class ForOutfitDragItem : MonoBehaviour
{
    private bool m_isDrag;

    private int m_userdata1;
    private long m_userdata2;
    private int m_userdata3;

    private OutfitGrid m_Grid;

    private UITexture m_ico;

    //drag item parent object
    public GameObject m_DragRootObject;

    public OutfitGrid Grid
    {
        get { return m_Grid; }
        set { m_Grid = value; }
    }

    /// <summary>
    /// Type id of the item.
    /// </summary>
    public int UserData1
    {
        get { return m_userdata1; }
    }

    /// <summary>
    /// Gmid of the item.
    /// </summary>
    public long UserData2
    {
        get { return m_userdata2; }
    }

    /// <summary>
    /// -1 for an item that is worn.
    /// </summary>
    public int UserData3
    {
        get { return m_userdata3; }
    }

    public void setUserData(int data1, long data2, int data3)
    {
        m_userdata1 = data1;
        m_userdata2 = data2;
        m_userdata3 = data3;
    }

    void Start()
    {
        m_ico = GetComponentInChildren<UITexture>();
    }

    void OnPress(bool isdown)
    {
        if (isdown)
        {
            return;
        }
        if (m_isDrag)
        {
            onReleaseDragItem();
        }
        // The collider is off while dragging so the target underneath gets OnDrop.
        BoxCollider tempBoxCollider = GetComponent<BoxCollider>();
        if (tempBoxCollider != null)
        {
            tempBoxCollider.enabled = true;
        }
        m_isDrag = false;
    }

    void OnDrag(Vector2 dlea)
    {
        dlea = dlea / FTSceneManager.screenScale;
        if (!m_isDrag)
        {
            onBeginDragItem();
            m_isDrag = true;
        }
        transform.localPosition += new Vector3(dlea.x, dlea.y, 0);
    }

    void onBeginDragItem()
    {
        BoxCollider tempBoxCollider = GetComponent<BoxCollider>();
        if (tempBoxCollider != null)
        {
            tempBoxCollider.enabled = false;
        }
        if (m_DragRootObject == null)
        {
            return;
        }
        transform.parent = m_DragRootObject.transform;
        Vector3 tempVector3 = transform.localPosition;
        transform.localPosition = new Vector3(tempVector3.x, tempVector3.y, -10);
        NGUITools.MarkParentAsChanged(transform.parent.gameObject);
    }

    void onReleaseDragItem()
    {
        if (m_Grid == null)
        {
            return;
        }
        transform.parent = m_Grid.transform;
        transform.localPosition = new Vector3(0, 0, -2);
        NGUITools.MarkParentAsChanged(m_Grid.gameObject);
        if (m_ico != null)
        {
            // Clearing and setting the texture again makes the widget rebuild under its slot.
            Texture temp = m_ico.mainTexture;
            m_ico.mainTexture = null;
            m_ico.mainTexture = temp;
        }
    }
}
