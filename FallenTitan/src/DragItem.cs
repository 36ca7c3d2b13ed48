/*
 * An NGUI bag-grid cell that tells a tap, a scroll and an item drag apart, and handles items
 * dropped on it. OnPress and OnDrag share the flags m_isDrag, m_isDragItem and direction: the
 * first drag event after a press picks either dragging the item or scrolling the panel, and
 * release takes the matching path. Dragging moves the item to m_DragRootObject and release springs
 * it back. OnDrop turns a drop into a bag/storage move or an unequip request on the bag model. The
 * stack count drives the number label and its composable colour.
 */
using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// 物品拖拽
/// </summary>
public class DragItem : MonoBehaviour
{

    /// <summary>
    /// True once any drag has started during the current press; a release with it false counts as a
    /// click.
    /// </summary>
    private bool m_isDrag;
    /// <summary>
    /// Chooses between item drag and panel scroll for the current press.
    /// </summary>
    private bool m_isDragItem;
    private Vector3 m_oldScale;
    private BagGridPanel m_ScrollPanel;
    private Vector3 m_BeginDragPos;
    /// <summary>
    /// Object type id, decoded in CheckLabelColor.
    /// </summary>
    private int m_userdata1;
    /// <summary>
    /// The item's GMID, sent in move and unequip requests.
    /// </summary>
    private long m_userdata2;
    /// <summary>
    /// Bag type, compared in OnDrop against BagType values.
    /// </summary>
    private int m_userdata3;
    private BagGrid m_Grid;
    private UITexture m_ico;
    public GameObject m_DragRootObject;
    private UILabel m_Lable;
    private uint m_Number;
    private BaseModel localmodel;
    /// <summary>
    /// False until the first drag event of a press has chosen item drag or scroll; OnPress resets
    /// it.
    /// </summary>
    private bool direction = false;
    public BagGridView m_view;
    private bool _bCanCompose = false;//能否合成
    public BagGrid Grid
    {
        get { return m_Grid; }
        set { m_Grid = value; }
    }
    public int UserData1
    {
        get { return m_userdata1; }
        set { m_userdata1 = value; }
    }
    public long UserData2
    {
        get { return m_userdata2; }
        set { m_userdata2 = value; }
    }
    public int UserData3
    {
        get { return m_userdata3; }
        set { m_userdata3 = value; }
    }
    public uint ObjectNumber
    {
        get { return m_Number; }
        set
        {
            m_Number = value;

            // The count label is shown only for stacks above one.
            if (m_Number > 1)
            {
                m_Lable.gameObject.SetActive(true);
            }
            else
            {
                m_Lable.gameObject.SetActive(false);
            }
            if (m_Lable != null)
            {
                m_Lable.text = m_Number.ToString();
            }

            CheckLabelColor();
        }
    }

    public bool bCanCompose
    {
        get { return _bCanCompose; }
    }

    void Awake()
    {
        m_isDrag = false;
        m_isDragItem = false;
        m_oldScale = transform.localScale;
        m_ico = transform.Find("ico").GetComponent<UITexture>();
        m_Lable = transform.Find("Label").GetComponent<UILabel>();

        if (m_DragRootObject == null)
        {
            Helper.LogError("DragRootObject is null ;");
            return;
        }
        if (m_ico == null)
        {
            Helper.LogError("dragitem can not find child UITexture");
            return;
        }
        if (m_Lable == null)
        {
            Helper.LogError("dragitem can not find child lable");
            return;
        }
    }

    void Start()
    {
        ModelManager mm = ModelManager.GetModelManager();
        m_view = NGUITools.FindInParents<BagGridView>(gameObject);
        localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
        m_ScrollPanel = NGUITools.FindInParents<BagGridPanel>(gameObject);
        if (m_ScrollPanel == null)
        {
            Helper.LogError("xdragitem can not find parent xscrollpanel ");
            return;
        }
        CheckLabelColor();
    }

    private void CheckLabelColor()
    {
        Transform t = transform.Find("Label");
        if (t != null)
        {
            LabelSkin label = t.GetComponent<LabelSkin>();
            if (label != null)
            {
                bool couldCompose = false;
                // Takes two decimal digits from the type id: for 9512345, integer division by
                // 100000 gives 95, and % 100 keeps 95, which is the equipment-piece case.
                int typeId = UserData1 / 100000 % 100;
                if (typeId == 95)
                {//装备
                    // Compares the stack count with the piece count the equipment compose table
                    // needs for this id.
                    couldCompose = m_Number >= EquipComposeSet.GetEquipComposeNum(UserData1).pieceNum;
                }
                else if (typeId == 96)
                {//财富
                    couldCompose = m_Number >= RobGoodsSet.GetComposeNeedNumByPiceID(UserData1);
                }
                else if (typeId == 97)
                {
                    // Pet items rely on the pet manager's own test, not on the stack count.
                    couldCompose = PetInfoManager.GetInstance().CouldComposeOrAdvancePet(UserData1);
                }
                else
                {//Nothing
                    couldCompose = false;
                }

                // Purple marks a stack that can be combined; the same result is kept for the
                // bCanCompose getter.
                label.showColor = couldCompose ? TxtColor.Purple : TxtColor.Default;
                label.RefresShowNow();
                _bCanCompose = couldCompose;
            }
        }
    }

    void OnPress(bool isdown)
    {
        direction = false;
        UIDragPanelContents content = GetComponent<UIDragPanelContents>();
        if (content != null)
        {
            // While the view's open flag is set, the panel-drag component is disabled so a drag
            // can move the item instead.
            content.enabled = !m_view.getisopen;
        }
        if (!isdown && m_isDrag)
        {
            onReleaseDrag();
        }
        if (!isdown)
        {
            // Release always restores the scale cached in Awake and re-enables the collider turned
            // off in onBeginDragItem.
            transform.localScale = m_oldScale;

            BoxCollider c = GetComponent<BoxCollider>();
            if (c != null)
            {
                c.enabled = true;
            }
            if (!m_isDrag)
            {
                BagGridView view = NGUITools.FindInParents<BagGridView>(gameObject);
                if (view == null)
                {
                    return;
                }
                // A press released with no drag is passed to the bag view as a click on this item.
                view.onClick(this);
            }
        }
        m_isDrag = false;
    }

    void OnDrag(Vector2 dlea)
    {
        if (m_view.getisopen)
        {

            if (!direction)
            {
                // An item drag starts when horizontal motion exceeds a quarter-and-a-bit of
                // vertical: for a delta of (10, 40), 40 / 4.5 ≈ 8.9 and 10 > 8.9, so the item is
                // dragged; for (5, 40) the panel scrolls.
                if (Mathf.Abs(dlea.x) > Mathf.Abs(dlea.y) / 4.5)
                {
                    direction = true;
                    m_isDrag = true;
                    m_isDragItem = true;
                    onBeginDragItem();
                }
                else
                {
                    direction = true;
                    m_isDrag = true;
                    m_isDragItem = false;
                }
            }
            if (direction)
            {
                {
                    if (m_isDragItem)
                        onDragItem(dlea);
                    else
                        onDragScrollPanel(dlea);
                }
            }
        }
        else
        {
            // With the view closed, every drag scrolls the panel.
            m_isDrag = true;
            m_isDragItem = false;
            onDragScrollPanel(dlea);
        }
    }

    /// <summary>
    /// 开始拖拽一个item
    /// </summary>
    void onBeginDragItem()
    {
        m_isDragItem = true;
        m_BeginDragPos = transform.localPosition;
        BoxCollider c = GetComponent<BoxCollider>();
        if (c != null)
        {
            // Turning the collider off lets the object under the pointer, not the dragged item,
            // receive hits and drops.
            c.enabled = false;
        }
        transform.parent = m_DragRootObject.transform;




        Vector3 pos = transform.localPosition;
        // Z -10 brings the item in front of the grid while it is under the drag root.
        transform.localPosition = new Vector3(pos.x, pos.y, -10);
        // Tells NGUI the hierarchy changed so widgets re-find their panel after reparenting.
        NGUITools.MarkParentAsChanged(transform.parent.gameObject);

        if (m_ico != null)
        {
            // A non-clipping shader keeps the icon visible outside the scroll panel's clip area
            // during the drag.
            m_ico.shader = Shader.Find("Unlit/Transparent Colored");
        }
    }
    /// <summary>
    /// 释放拖拽
    /// </summary>
    void onReleaseDrag()
    {
        if (m_isDragItem)
        {
            onReleaseDragItem();
        }
        else
        {
            onReleaseScrollPanel();
        }
    }


    void onDragScrollPanel(Vector2 dlea)
    {
        if (m_ScrollPanel != null)
        {
            m_ScrollPanel.OnDrag(dlea); 
        }        
    }

    void onDragItem(Vector2 dlea)
    {
        m_view.Move_dragitem = gameObject.GetComponent<DragItem>();
        // Converts the pointer delta into local units using the scene's screen scale before moving
        // the item.
        dlea /= FTSceneManager.screenScale;
        transform.localPosition += (Vector3)dlea;
    }

    void onReleaseDragItem()
    {
        m_view.OnRelease(this);
        // Springs the item back to the position recorded at drag start with strength 13;
        // onSpringPanelFinsh runs when it arrives.
        xSpringPanel.Begin(gameObject, m_BeginDragPos, 13, onSpringPanelFinsh);
        transform.parent = m_ScrollPanel.transform;
        NGUITools.MarkParentAsChanged(m_ScrollPanel.gameObject);

        UITexture ico = m_ico;
        if (ico != null)
        {
            Texture temp = ico.mainTexture;
            ico.mainTexture = null;
            ico.mainTexture = temp;
            if (ico != null)
            {
                // Returns the icon to the soft-clip shader so the scroll panel clips it again.
                ico.shader = Shader.Find("Unlit/Transparent Colored (SoftClip)");
            }
        }
    }

    void onSpringPanelFinsh()
    {
        xSpringPanel panel = GetComponent<xSpringPanel>();
        if (panel != null)
        {
            // Removes the spring component once its motion ends.
            Destroy(panel);
        }
    }

    void OnDrop(GameObject go)
    {
        ForOutfitDragItem forOutfitDragItem = go.GetComponent<ForOutfitDragItem>();
        if (forOutfitDragItem == null)
        {
            DragItem drop = go.GetComponent<DragItem>();
            if (drop == null)
            {
                return;
            }

            // Drops between two cells of the same side, both bag or both storage, are ignored.
            if (drop.m_view.Bag_Storage == m_view.Bag_Storage)
            {
                return;
            }

            StorageObject CB = new StorageObject();
            CB.m_gmid = drop.UserData2;
            CB.m_count = drop.ObjectNumber;
            if (drop.UserData3 == Convert.ToInt32(BagType.BT_Storage))//背包到仓库
            {
                // An item dragged from storage goes to the bag; task-bag items are refused with a
                // prompt; anything else goes to storage.
                localmodel.notifyfunction("MoveToBag", CB);
            }
            else if (drop.UserData3 == Convert.ToInt32(BagType.BT_Task))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no move"));
            }
            else
            {
                localmodel.notifyfunction("MoveToStorage", CB);
            }
        }
        else
        {
            packobject pkobj = new packobject();

            Transform t = forOutfitDragItem.transform.parent;
            int nameindex = t.gameObject.name.LastIndexOf(" ");
            // Reads one digit after the last space of the parent's name as the slot: "slot 3"
            // gives 3; only the first character after the space is read.
            pkobj.m_grid = Convert.ToInt32(t.gameObject.name.Substring(nameindex + 1, 1));
            pkobj.m_GMID = forOutfitDragItem.UserData2;
            // UserData3 of -1 marks equipment and sends the whole packobject; other values send
            // only the grid index.
            if (forOutfitDragItem.UserData3 == -1)//是装备的
            {
                localmodel.notifyfunction("SendUninstallEquipmentMsg", pkobj);
            }
            else
            {
                localmodel.notifyfunction("sendUnequipMsg", pkobj.m_grid);
            }
        }
    }


    void onReleaseScrollPanel()
    {
        if (m_ScrollPanel != null)
        {
            m_ScrollPanel.OnReleaseDrag();
        }
    }
    //拖拽抗锯齿纹理
    public IEnumerator setTexture(string texturename)
    {
        if (m_ico != null)
        {
            PakFileManager pFileManger = PakFileManager.getInstance();
            if (pFileManger == null)
            {
                yield return 0;
            }
            TextureHolder holder = new TextureHolder();
            // Waits for the pak loader to fill the holder, then shows its texture on the icon.
            yield return StartCoroutine(pFileManger.getTextureFromPak(texturename, holder));
            m_ico.mainTexture = holder.m_Texture;

        }
        yield return 0;
    }

    /// <summary>
    /// Sets the three values directly; it does not refresh the label colour, which changes only on
    /// a new ObjectNumber or in Start.
    /// </summary>
    public void setUserData(int data1, long data2, int data3)
    {
        m_userdata1 = data1;
        m_userdata2 = data2;
        m_userdata3 = data3;
    }
}
