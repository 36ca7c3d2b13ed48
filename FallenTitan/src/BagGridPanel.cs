/*
 * Builds and manages one page of inventory cells for an NGUI bag view. Start hides the sample cell
 * and sample item, which serve as templates. One of the three init methods then clones the sample
 * cell into a RowCount by ColumnCount grid and keeps the clones in a list whose order matches each
 * cell's Index. The item methods all work on that list: they fill the first empty cell, put a
 * clone of the sample item into a given index, update an item found by its "dragobject N" name, or
 * clear the cell that holds an item. Cloned items are first parented beside the sample item, and
 * their textures load in coroutines run by this component.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// One page of bag cells laid out in rows and columns from a sample cell, with helpers to place,
/// replace and remove items.
/// </summary>
public class BagGridPanel : MonoBehaviour
{    
    /// <summary>
    /// Start fills this by searching the parent objects. If no BagGridView is above this panel, it
    /// stays null and only an error is logged.
    /// </summary>
    private BagGridView m_ParentView;    
    private bool m_isDrag;
    int FREE_BAGCOUNT;
    /// <summary>
    /// Rows and columns set the cell count for every init method: 4 rows and 6 columns give 24
    /// cloned cells, whatever LINE_COUNT and ROW_COUNT hold.
    /// </summary>
    public int m_RowCount;
    public int m_ColumnCount;
    public GameObject m_grid;
    /// <summary>
    /// Edge length of one cell in local units, used as the step on both x and y; GridCount reads
    /// and writes this same field.
    /// </summary>
    public int m_GridSiz;
    public Vector2 m_GridSpace;
    /// <summary>
    /// Local position of the cell at row 0, column 0; every other cell is offset from it.
    /// </summary>
    public Vector2 m_GridLeftTopPos;
    public BagGrid m_SampleGrid;
    public DragItem m_SampleDragItem;

    /// <summary>
    /// Holds the cells in creation order, row by row and left to right. It is null until an init
    /// method runs, so the item methods need one of those called first. Each init replaces the
    /// list, so cells from an earlier call are no longer reached by the item methods.
    /// </summary>
    private List<BagGrid> m_GirdList;
    private int m_PanelIndex;
	/// <summary>
	/// LINE_COUNT times ROW_COUNT is the page size, used only in the page arithmetic of the init
	/// methods.
	/// </summary>
	public int LINE_COUNT;
	public int ROW_COUNT;
    /// <summary>
    /// This value is only stored and returned; nothing in this class reads it.
    /// </summary>
    public int Index
    {
        get
        {
            return m_PanelIndex ;
        }
        set
        {
            m_PanelIndex = value;
        }
    }


    public int RowCount
    {
        get
        {
            return m_RowCount;
        }
        set
        {
            m_RowCount = value;
        }
    }
    public int ColumnCount
    {
        get
        {
            return m_ColumnCount;
        }
        set
        {
            m_ColumnCount = value;
        }
    }
    public int GridCount
    {
        get
        {
            return m_GridSiz;
        }
        set
        {
            m_GridSiz = value;
        }
    }

    public BagGridView ScrollView
    {
        get
        {
            return m_ParentView;
        }
    }
 
    void Start()
    {
        // The checks below log errors but do not stop Start.
        m_ParentView =  NGUITools.FindInParents<BagGridView>(gameObject);
        if (m_ParentView == null)
        {
            Helper.LogError("xScroll Panel Start Failed can not find parent xScrollView");
        }

        if(m_SampleGrid == null)
        {
            Helper.LogError("xscroll panel start Failed can not find SampleGrid");
        }

        if (m_SampleDragItem == null)
        {
            Helper.LogError("xScroll Panel Start Failed can not find SampleDragItem");
        }

        if(m_ColumnCount == 0 || m_RowCount == 0 || m_GridSiz ==0)
        {
            Helper.LogError("xScroll Panel RowCount or ColumnCount or GridSize is zero .please set right value");
        }

        // The sample cell and item are hidden and moved off screen; they serve only as templates
        // for cloning.
        m_SampleGrid.gameObject.SetActive(false);
        m_SampleGrid.gameObject.transform.localPosition = new Vector3(1000,1000,0);
        m_SampleDragItem.gameObject.SetActive(false);
        m_SampleDragItem.gameObject.transform.localPosition = new Vector3(1500,1000,0);

        FREE_BAGCOUNT = 48;
        m_isDrag = false;
    }

    /// <summary>
    /// Gives the named sprite to the UISprite of every cell that currently holds an item; empty
    /// cells keep their sprite. Each such cell must carry a UISprite component.
    /// </summary>
    public void replace_GridBrack(string spriteName)
    {
        for (int i = 0; i < m_GirdList.Count; i++)
        {
            BagGrid grid = m_GirdList[i];
            if (grid.Item != null)
            {
                Transform spritegrid;
                    spritegrid = grid.transform;
                UISprite sprite = spritegrid.GetComponent<UISprite>();
                sprite.spriteName = spriteName;                                                
            }
        }
    }

	/// <summary>
	/// Reads the BoxCollider's size. With no collider it logs an error and returns zero, with
	/// Vector2.zero widened to a Vector3.
	/// </summary>
	public Vector3 Size
    {
        get
        {
	        BoxCollider Collider = GetComponent<BoxCollider>();
	        if(Collider == null)        
	        {
	            Helper.LogError("Scroll View get Size error this View have not boxCollider Component");
	            return Vector2.zero;
	        }
	        return Collider.size;
        }
    }
	
    /// <summary>
    /// NGUI calls this with false on release. The flag is set on every release and on every drag,
    /// so from the second release on OnReleaseDrag runs each time, until Start sets the flag false.
    /// </summary>
    void OnPress(bool isdown)
    {
        if (isdown == false)
        {
            if (m_isDrag)
            {
                OnReleaseDrag();
            }
            m_isDrag = true;
        }
    }

    public void OnDrag(Vector2 delta)
    {        
        m_isDrag = true;
    }

    // 通过面板编辑器初始化背包中的格子  添加 
    public bool initAllGrid(int page, int bag_storage,int m_BagCount)
    {
        int gridCount = 0;
        
        m_GirdList = new List<BagGrid>(); 
        Vector3 lefTopPos = m_GridLeftTopPos;
        int m_max_num_grid;
        int pageCount;
        // Page count and last-page fill are computed here but not used; the layout below always
        // builds RowCount by ColumnCount cells.
        int max_grid = LINE_COUNT * ROW_COUNT;
        if (bag_storage == 0)
        {
            if (m_BagCount > max_grid)
            {
                m_max_num_grid = (m_BagCount % max_grid);
                pageCount = m_BagCount / max_grid;
            }
            else
            {
                m_max_num_grid = max_grid;
                pageCount = 0;
            }
        }
        else
        {
			if(m_BagCount > max_grid)
			{
				m_max_num_grid = (m_BagCount % max_grid);
				pageCount = m_BagCount / max_grid;
			}
			else 
			{
				m_max_num_grid = max_grid;
				pageCount = 0;
			}
        }

		// This check runs after the list has been replaced, so a false return leaves an empty list
		// and no cells.
		BoxCollider collider = GetComponent<BoxCollider>( );
		if( collider == null ) 
		{
			return false;
		} 

		for (int row = 0; row < RowCount; ++row) 
		{
			for (int col = 0; col < ColumnCount; ++col)
			{
				BagGrid grid = GameObject.Instantiate(m_SampleGrid) as BagGrid;
				grid.gameObject.SetActive(true);
				grid.transform.parent = m_SampleGrid.transform.parent;
				grid.transform.localScale = m_SampleGrid.transform.localScale;
                // With m_GridSiz 80, m_GridSpace (4, 6) and a top-left of (0, 0), column 2 sits at
                // x 168 and row 1 sits at y -74.
                float px = lefTopPos.x + col * m_GridSiz + col * m_GridSpace.x;
                // Rows go down by the cell size but the row spacing is added, so a positive
                // spacing.y brings rows closer together.
                float py = lefTopPos.y - row * m_GridSiz + row * m_GridSpace.y;
				grid.gameObject.transform.localPosition = new Vector3(px, py, -1);
				// The cell's index equals its position in the list, which the insert and change
				// methods rely on.
				grid.Index = m_GirdList.Count;
				// Clone names end in "_row_col", so the cell at row 1, column 2 ends in "_1_2".
				grid.name = grid.name + "_" + row + "_" + col;
				m_GirdList.Add( grid );
				
				gridCount ++;
				grid.SetGridState(true);
			}
		}

        return true;
    }

    public bool InitAllGrid(int page, int m_BagCount)
    {
		int gridCount = 0;
		
        m_GirdList = new List<BagGrid>(); 
		Vector3 lefTopPos = m_GridLeftTopPos;

        // A zero ROW_COUNT is replaced with 4 in the field itself, so later calls to the other
        // init methods also see 4.
        if (ROW_COUNT == 0)
        {
            ROW_COUNT = 4;
        }
        int max_grid = LINE_COUNT * ROW_COUNT;
        
        int m_max_num_grid;
        int pageCount;
        // With LINE_COUNT 6 and ROW_COUNT 4, a count of 50 gives pageCount 2 and a remainder of 2;
        // the cell loop below reads neither value.
        if(m_BagCount > max_grid) 
        {
            m_max_num_grid = (m_BagCount % max_grid);
            pageCount = m_BagCount / max_grid;
        }
        else 
        {
            m_max_num_grid = max_grid;
            pageCount = 0;
        }
        BoxCollider collider = GetComponent<BoxCollider>( );
        if( collider == null ) {
            return false;
        } 
        for (int row = 0; row < RowCount; ++row) {
            for (int col = 0; col < ColumnCount; ++col) {
                BagGrid grid = GameObject.Instantiate(m_SampleGrid) as BagGrid;
                grid.gameObject.SetActive(true);
                grid.transform.parent = m_SampleGrid.transform.parent;
                grid.transform.localScale = m_SampleGrid.transform.localScale;
                float px = lefTopPos.x + col * m_GridSiz + col * m_GridSpace.x;
                float py = lefTopPos.y - row * m_GridSiz + row * m_GridSpace.y;
                grid.gameObject.transform.localPosition = new Vector3(px,py,-1);
                grid.Index = m_GirdList.Count;
                grid.name = grid.name + "_" + row + "_" + col;
                m_GirdList.Add( grid );                                
                gridCount ++;
                grid.SetGridState(true);
            }
        }       
        return true;
    }

    /// <summary>
    /// Builds the same RowCount by ColumnCount layout as InitAllGrid, but keeps ROW_COUNT as set,
    /// even when it is 0.
    /// </summary>
    public bool InitForStorage(int page, int m_BagCount)
    {
        int gridCount = 0;

        m_GirdList = new List<BagGrid>();
        Vector3 lefTopPos = m_GridLeftTopPos;

        int max_grid = LINE_COUNT * ROW_COUNT;
        int TIER_NUMBER = 24;

        int m_max_num_grid;
        int pageCount;
        if (m_BagCount > max_grid)
        {
            m_max_num_grid = (m_BagCount % max_grid);
            pageCount = m_BagCount / max_grid;
        }
        else
        {
            m_max_num_grid = max_grid;
            pageCount = 0;
        }

        BoxCollider collider = GetComponent<BoxCollider>();
        if (collider == null)
        {
            return false;
        }

        for (int row = 0; row < RowCount; ++row)
        {
            for (int col = 0; col < ColumnCount; ++col)
            {
                BagGrid grid = GameObject.Instantiate(m_SampleGrid) as BagGrid;
                grid.gameObject.SetActive(true);
                grid.transform.parent = m_SampleGrid.transform.parent;
                grid.transform.localScale = m_SampleGrid.transform.localScale;
                float px = lefTopPos.x + col * m_GridSiz + col * m_GridSpace.x;
                float py = lefTopPos.y - row * m_GridSiz + row * m_GridSpace.y;
                grid.gameObject.transform.localPosition = new Vector3(px, py, -1);
                grid.Index = m_GirdList.Count;
                grid.name = grid.name + "_" + row + "_" + col;
                m_GirdList.Add(grid);
                gridCount++;
                grid.SetGridState(true);
            }
        }
        return true;
    }
    /// <summary>
    /// NGUI sends this when an object is dropped on the panel; the method only logs the object's
    /// name.
    /// </summary>
    void OnDrop(GameObject go)
    {
        Helper.Log("Drog object on sScrollPanel" + go.name);
    }
    
    public void OnReleaseDrag()
    {
                        
    }

    //向背包第一个空格放入物品 -- 添加默认位置
    public bool addDragItem(DragItem item)
    {
        if(item == null)
        {
            return false;
        }

        // Scans in list order, so the item lands in the lowest-index empty cell; null entries are
        // skipped.
        for (int i = 0; i < m_GirdList.Count;i++)
        {
            if(m_GirdList[i] == null )
            {
                Helper.LogError("m_GridList has null Grid");
                continue;
            }
            if(m_GirdList[i].hasItem())
            {
                continue;
            }
            // Returns true even when every cell is full and the item was not placed.
            m_GirdList[i].Item = item;            
            break;
        }
        return true;
    }

    //向背包第一个空格放入物品 -- 添加位置
    public bool addDragItem(string texturename, int userdata1, long userdata2, int userdata3, uint number)
    {
        for(int i = 0; i < m_GirdList.Count;i++)
        {
            if(m_GirdList[i] == null )
            {
                Helper.LogError("m_GridList has null Grid");
                continue;
            }
            if(m_GirdList[i].hasItem())
            {
                continue;
            }
            // The clone starts as a copy of the hidden sample item and is parented beside it with
            // the same scale.
            DragItem item = GameObject.Instantiate(m_SampleDragItem) as DragItem;
            item.transform.parent = m_SampleDragItem.transform.parent;
            item.transform.localScale = m_SampleDragItem.transform.localScale;            
            m_GirdList[i].Item = item;   
            
            
            // The texture is set in a coroutine owned by this panel, so it may finish in a later
            // frame, after this method has already returned true. Deactivating the panel's
            // GameObject stops the coroutine.
            StartCoroutine(item.setTexture(texturename));
            item.setUserData(userdata1, userdata2, userdata3);
            item.ObjectNumber = number;
            return true;
        }
        // Returns false only when no non-null cell is empty.
        return false;
    }


    // 将物品放置到指定的格子中  --- 添加拍到背包第index数据格 带位置
    public bool InsertDragItem(int gridindex, string texturename, int userdata1, long userdata2, int userdata3, uint number)
    {
        // A negative index is not checked here.
        if (gridindex >= m_GirdList.Count) { return false; }
        // An occupied cell is never overwritten; the caller must clear it with RemoveItem first.
        if (m_GirdList[gridindex].Item != null) { return false; }
            DragItem item = GameObject.Instantiate(m_SampleDragItem) as DragItem;
            // The name "dragobject N" is how ChangeDragitem later finds this item, so both must
            // use the same format.
            item.name = "dragobject " + gridindex.ToString();
            item.transform.parent = m_SampleDragItem.transform.parent;
            item.transform.localScale = m_SampleDragItem.transform.localScale;
            m_GirdList[gridindex].Item = item;
            StartCoroutine(item.setTexture(texturename));
            item.setUserData(userdata1, userdata2, userdata3);
            item.ObjectNumber = number;
        return true;
    }
    
    public void ForTest(GameObject go,bool state)
    {
    }

    //将背包某个位置的物品更改
    public bool ChangeDragitem(int gridindex, string texturename, int userdata1, long userdata2, int userdata3, uint number)
    {
        if (gridindex >= m_GirdList.Count) { return false; }

        // Only items created by InsertDragItem have this name; items placed by addDragItem cannot
        // be changed here.
        Transform ObjAdd = m_SampleDragItem.transform.parent.transform.Find("dragobject " + gridindex);
        // A found item keeps its cell; only its texture, user data and count are replaced.
        if (ObjAdd != null)
        {

            DragItem itemadd = ObjAdd.GetComponent<DragItem>();
            itemadd.name = "dragobject " + gridindex.ToString();
            itemadd.transform.parent = m_SampleDragItem.transform.parent;
            itemadd.transform.localScale = m_SampleDragItem.transform.localScale;
            StartCoroutine(itemadd.setTexture(texturename));
            itemadd.setUserData(userdata1, userdata2, userdata3);
            itemadd.ObjectNumber = number;
        }
        else
        {
            return false;
        }
        return true;
    }

    // 从背包数据栏中移除某格道具
    public bool RemoveItem(DragItem item)
    {
        if(item == null)
        {
            return false;
        }
        for (int i = 0; i < m_GirdList.Count;i++)
        {
            if(m_GirdList[i] == null )
            {
                Helper.LogError("m_GridList has null Grid");
                continue;
            }
            // Matching is by reference, and only the first cell that holds the item is cleared.
            // This method does not destroy the DragItem itself.
            if(m_GirdList[i].Item == item)
            {
                m_GirdList[i].Item = null;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The returned index equals that cell's Index, so it can be passed to InsertDragItem.
    /// </summary>
    public int getFirstFreeGrid()
    {
        for(int i = 0; i < m_GirdList.Count;i++)
        {
            if(m_GirdList[i] == null )
            {
                Helper.LogError("m_GridList has null Grid");
                continue;
            }
            if(m_GirdList[i].Item == null)
            {
                return i;
            }
        }
        // -1 means every cell holds an item.
        return -1;
    }
}
