/*
 * One slot in a scrollable bag grid that accepts drops, holds at most one DragItem and passes drag
 * gestures to its enclosing BagGridPanel. Start finds the bag model, panel and view in the
 * hierarchy, so every other handler depends on Start having run. OnDrop turns a drop into a bag
 * model notification: it moves items between the bag and storage views, or unequips an outfit
 * item. OnPress and OnDrag record the second and the scroll content's y position on the view
 * before the panel's release handler runs.
 */
using UnityEngine;
using System;

public class BagGrid:MonoBehaviour
{
    private int m_Size;
    private BagGridPanel m_ScrollPanel;
    private bool m_IsDrag;
    private DragItem m_DragItem;
    public int m_GridIndex;
    bool locked=false;
    BaseModel localmodel;
    public BagGridView m_view;
    bool m_set;
    Transform panel_parent;
    public BagGridPanel ParentScrollPanel
    {
        get {
            return m_ScrollPanel;
        }

    }
    public int Size
    {
        get { 
            return m_Size;
        }
        set {
            m_Size = value;
        }
    }

    public int Index
    {
        get
        {
            return m_GridIndex;
        }
        set
        {
            m_GridIndex = value;
        }
    }

    /// <summary>
    /// Slot index across all pages is the local index plus the page times the cells per page; index
    /// 3 on page 2 of a 4 by 5 panel gives 3 + 2*20 = 43.
    /// </summary>
    public int ViewGridIndex
    {
        get
        {
            return m_GridIndex + m_ScrollPanel.Index * m_ScrollPanel.RowCount * m_ScrollPanel.ColumnCount;
        }
    }

    void OnDrop(GameObject obj)
    {

        // Drops are handled only after SetGridState(true); with the default false they are
        // ignored.
        if (getgridstate == false)
        {
            return;
        }


        ForOutfitDragItem forOutfitdragitem = obj.GetComponent<ForOutfitDragItem>();
        if(forOutfitdragitem == null )
        {
            DragItem item = obj.GetComponent<DragItem>();
            if( item == null)
            {
                return;
            }

            // 从背包移动到物品栏
            if (item.m_view.Bag_Storage == m_view.Bag_Storage)
            {
                return;
            }
            else
            {
                StorageObject t_obj = new StorageObject();

                t_obj.m_gmid = item.UserData2;
                t_obj.m_count = item.ObjectNumber;
               
                // UserData3 holds the item's source bag type: storage items go to the bag, task
                // items stay put and show a message, and any other type goes to storage.
                if (item.UserData3 == System.Convert.ToInt32(BagType.BT_Storage) )
                {
                    localmodel.notifyfunction("MoveToBag", t_obj);
                }
                else if (item.UserData3 == System.Convert.ToInt32(BagType.BT_Task))
                {
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no move"));
                }
                else
                {
                    localmodel.notifyfunction("MoveToStorage", t_obj);
                }
            }
        }
        else
        {
            #region "　把人物装备从装备栏里面卸下来　"

            Transform trans_parent = forOutfitdragitem.transform.parent;
			packobject _t_packobj = new packobject();
			// The slot number is the one character after the last space in the parent's name, so a
			// parent named "Equip 3" yields 3.
			_t_packobj.m_grid = System.Convert.ToInt32(trans_parent.gameObject.name.Substring(trans_parent.gameObject.name.LastIndexOf(" ") + 1, 1));//卸载换下装备的时候用改变为新装备的格子数
            _t_packobj.m_GMID = forOutfitdragitem.UserData2;

            if (forOutfitdragitem.UserData3 == -1)
            {
                localmodel.notifyfunction("SendUninstallEquipmentMsg", _t_packobj);
            } 
            else
            {
                localmodel.notifyfunction("sendUnequipMsg", _t_packobj.m_grid);               
            }
            return;
            #endregion            
        }
    }

    public DragItem Item
    {
        get {
            return m_DragItem;
        }
	    set {
                m_DragItem = value;
            if(m_DragItem != null)
            {
                m_DragItem.gameObject.SetActive(true);
                m_DragItem.transform.parent = transform.parent;

                // Setting the old grid's Item to null re-enters this setter with null, which only
                // clears that grid's reference.
                if (m_DragItem.Grid != null)
                {
                    m_DragItem.Grid.Item = null;
                }                
                m_DragItem.Grid = this;
                Vector3 BagPos = transform.localPosition;
                // The item sits one unit lower in z than the grid so it is drawn in front of it.
                m_DragItem.transform.localPosition = new Vector3(BagPos.x,BagPos.y, BagPos.z-1);
            }
        }
    }

    public bool hasItem()
    {
        return m_DragItem != null;
    }

    void Start()
    {        
        ModelManager.GetModelManager();
        localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
        m_ScrollPanel =  NGUITools.FindInParents<BagGridPanel>(gameObject);
        m_view = NGUITools.FindInParents<BagGridView>(gameObject);
        m_IsDrag = false;
        m_DragItem = null;
        if (m_ScrollPanel == null)
        {
            Helper.LogError("xGrid can not find parent xscrollpanel ");
        }
	    m_set = false;
	    panel_parent = m_view.transform.Find("ScrollPanelParent");
    }
    
    void Update()
    {       
        
    }

	void OnPress(bool isDown)
	{
		// A new press lets the first drag that follows record the starting second and position.
		m_set = true;
		// The end values are recorded and the panel's release runs only when the press ends a
		// drag; a plain tap just clears the flag.
		if(m_IsDrag && isDown == false)
		{
			if(m_ScrollPanel != null)
			{
				m_view.SetCursecond = System.DateTime.Now.Second;
				m_view.SetCurpost = panel_parent.transform.localPosition.y;
				m_ScrollPanel.OnReleaseDrag();
			}
		}
		m_IsDrag = false;
	}

	void OnDrag(Vector2 dlea)
    {
        m_IsDrag = true;
		
		if(m_set)
		{
			m_view.SetLastsecond = System.DateTime.Now.Second;
			m_view.SetLastpost = panel_parent.transform.localPosition.y;
			m_set = false;
		}
		
        if (m_ScrollPanel != null)
        {
            m_ScrollPanel.OnDrag(dlea);
        }
		
    }

    public void SetGridState(bool state)
    {
        locked = state;
    }

    public bool getgridstate
    {
        get { return locked; }
    }


}
