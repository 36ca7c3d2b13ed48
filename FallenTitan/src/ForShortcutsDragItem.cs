/*
 * Makes a hotkey bar icon draggable through NGUI's OnPress, OnDrag and OnDrop events. While it is
 * dragged, the item sits under m_DragRootObject and follows the pointer. On release it snaps back
 * to the origin of its HotKeyGrid. When something is dropped on it, the digit at the end of its
 * parent's name gives the slot index, and that grid either swaps two shortcuts or adds one from a
 * DragItem.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//shortcuts dragitem
public class ForShortcutsDragItem : MonoBehaviour
{
    //drag and drop?
    private bool m_isDrag;

    //user data
    private int m_userdata1;
    private int m_userdata2;

    /// <summary>
    /// Grid the item returns to on release; it must be set before the first drag ends, because
    /// onReleaseDragItem reparents to it.
    /// </summary>
    private HotKeyGrid m_Grid;

    /// <summary>
    /// Icon texture found among the children, cached in Awake only when m_DragRootObject is set;
    /// while it is null, the shader and texture steps are skipped.
    /// </summary>
    private UITexture m_ico;

    //drag item parent object
    public GameObject m_DragRootObject;

    public HotKeyGrid Grid
    {
        get { return m_Grid; }
        set { m_Grid = value; }
    }

    public GameObject SetRootObject
    {
        get { return m_DragRootObject; }
        set { m_DragRootObject = value; }
    }

    public int UserData1
    {
        get { return m_userdata1; }
        set { m_userdata1 = value; }
    }
    public int UserData2
    {
        get { return m_userdata2; }
        set { m_userdata2 = value; }
    }

    void Awake()
    {
        m_isDrag = false;
        // Without a root object a drag has nowhere to reparent to, so Awake stops before caching
        // the icon and m_ico stays null.
        if (m_DragRootObject == null)
        {
            Helper.LogError("DragRootObject is null ;");
            return;
        }
        m_ico = GetComponentInChildren<UITexture>();
    }
    
    void Start()
    {
        LoadDataFromDB();

        ModelManager tempManager = ModelManager.GetModelManager();


    }

    bool LoadDataFromDB()
    {
        // open reports success as a bool; a failure is only logged and returned, and Start ignores
        // the returned value.
        bool tempIsResult = LocalConifg.getInstance().open("game.db");
        if (!tempIsResult)
        {
            Helper.LogError("open database failed");
        }

        return tempIsResult;
    }

    void Update()
    {

    }

    #region drag and drop the items

    //inside the area when mouse down or up drag ,but up mouse cancel drag.
    void OnPress(bool isdown)
    {
        // A release that ends a drag first snaps the item back to its grid.
        if (!isdown && m_isDrag)
        {
            onReleaseDrag();
        }

        // Any release turns the collider that onBeginDragItem disabled back on, so the item can be
        // pressed again.
        if (!isdown)
        {
            BoxCollider tempBoxCollider = GetComponent<BoxCollider>();
            if (tempBoxCollider!=null)
            {
                tempBoxCollider.enabled = true;
            }
        }
        m_isDrag = false;
    }

    void OnDrag(Vector2 dlea)
    {
        // The raw pointer delta is divided by the scene's screen scale before being added to
        // localPosition.
        dlea = dlea / FTSceneManager.screenScale;

        // This runs on every drag event, not only the first, so the collider, parent, z value and
        // shader are set again each time.
        onBeginDragItem();
        m_isDrag = true;
        onDragItem(dlea);
    }

    void onBeginDragItem()
    {
        // With its own collider off, the item no longer catches the pointer itself, so the object
        // beneath it can receive the drop.
        BoxCollider tempBoxCollider = GetComponent<BoxCollider>();
        if (tempBoxCollider != null)
        {
            tempBoxCollider.enabled = false;
        }
     
        // Assigning parent keeps the world position, so only the local coordinates change; z is
        // then set to -10 while x and y are kept.
        transform.parent = m_DragRootObject.transform;
        Vector3 tempVector3 = transform.localPosition;
        tempVector3.z = -10;
        transform.localPosition = new Vector3(tempVector3.x, tempVector3.y, tempVector3.z);

        // NGUI is told the hierarchy changed so the widgets re-find their panel under the new
        // parent.
        NGUITools.MarkParentAsChanged(transform.parent.gameObject);

        if (m_ico != null)
        {
            m_ico.shader = Shader.Find("Unlit/Transparent Colored");
        }

    }

    void onReleaseDrag()
    {
        onReleaseDragItem();
    }

    void onDragItem(Vector2 dlea)
    {
        // Deltas add up across drag events; for example, a scaled delta of (6, -4) moves the item
        // 6 units right and 4 down in the root's local space.
        transform.localPosition += new Vector3(dlea.x, dlea.y, 0);
    }

    void onReleaseDragItem()
    {
        UITexture tempTexture = m_ico;

        // The item goes back to the local origin of its grid, whatever it was dropped over.
        transform.parent = m_Grid.transform;
        transform.localPosition = new Vector3(0, 0, 0);
        if (tempTexture != null)
        {
            // The texture is cleared and then assigned again so the widget sees a change and
            // refreshes with the same image.
            Texture tempTM = tempTexture.mainTexture;
            tempTexture.mainTexture = null;
            tempTexture.mainTexture = tempTM;
            if (tempTexture != null)
            {
                tempTexture.shader = Shader.Find("Unlit/Transparent Colored");
            }
        }
    }

    void OnDrop(GameObject go)
    {
        // go is the dragged object and this item is the drop target. A DragItem becomes a new
        // shortcut, another shortcut item means a swap, and anything else is ignored.
        DragItem tempDataObject = go.GetComponent<DragItem>();
        if (tempDataObject==null)
        {
            ForShortcutsDragItem tempForShortcutsItem = go.GetComponent<ForShortcutsDragItem>();
            if (tempForShortcutsItem==null)
            {
                return;
            }
            // Only the single character after the last space is parsed; a parent named "Grid 3"
            // gives LastIndexOf 4, Substring(5, 1) = "3", and index 2.
            int tempStart = transform.parent.name.LastIndexOf(' ');
            int tempOldIndx = Convert.ToInt32(transform.parent.name.Substring(tempStart + 1, 1))-1;
            int tempStart2 = go.transform.parent.name.LastIndexOf(' ');
            int tempNewIndx = Convert.ToInt32(go.transform.parent.name.Substring(tempStart2 + 1, 1))-1;
            HotKeyGrid tempHotKey = transform.parent.GetComponent<HotKeyGrid>();
            // The dragged item's slot is passed first and this item's slot second.
            tempHotKey.ExchangeShortcuts(tempNewIndx, tempOldIndx);
        }
        else
        {
           int tempStart = transform.parent.name.LastIndexOf(' ');
            int tempNewIndx = Convert.ToInt32(transform.parent.name.Substring(tempStart + 1, 1))-1;
            HotKeyGrid tempHotKey = transform.parent.GetComponent<HotKeyGrid>();
            tempHotKey.addShortCut(tempDataObject, tempNewIndx);

        }
     
    }

    #endregion

    /// <summary>
    /// Coroutine that waits for the pak manager's own coroutine to fill the holder, then puts that
    /// texture on the cached icon; it does nothing when m_ico is null.
    /// </summary>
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
            yield return StartCoroutine(pFileManger.getTextureFromPak(texturename, holder));
            m_ico.mainTexture = holder.m_Texture;
        }
        yield return 0;
    }


    public void setUserData(int data1, int data2)
    {
        m_userdata1 = data1;
        m_userdata2 = data2;
    }


}
