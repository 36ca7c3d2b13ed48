/*
 * Shows a bag as a scrollable stack of grid pages and routes item updates, clicks and drag
 * releases through it. changePageCount deletes all pages, then clones a hidden template page once
 * per page. Each clone is named "SampleScrollPanel N", placed by its position in m_Views and added
 * to the list, so list order, page name and layout stay the same. The scroll code later finds
 * pages by those names. A global slot index is split into a page and a local slot before the item
 * call goes to that page. After a drag, onReleaseDrag uses the timing and position values set
 * through the setters to clamp the scroll parent, then springs it back inside the clip area.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;


public class BagGridView : MonoBehaviour
{

	/// <summary>
	/// DD_V lays pages side by side along x and measures page distance along x; DD_H stacks pages
	/// downward along y.
	/// </summary>
	public enum DragDir
	{
		DD_V,
		DD_H,

	};

    /// <summary>
    /// True makes MovePanelSlowly lower the scroll parent's y each frame; false raises it.
    /// </summary>
    public bool SetDirection
    {
        set { Direction = value; }
    }

	/// <summary>
	/// This setter and the three below supply the times and positions that CalculateSpeed reads, so
	/// set them before calling onReleaseDrag.
	/// </summary>
	public int SetLastsecond
	{
		set{Last_Millsecond = value;}
	}

	public int SetCursecond
	{
		set{Cur_Millsecond = value;}
	}

	public float SetLastpost
	{
		set{LastPost = value;}
	}

	public float SetCurpost
	{
		set{CurPost = value;}
	}
	/// <summary>
	/// Entry i is page i, because AddScrollPanel sets each page's Index to its list position when
	/// adding it.
	/// </summary>
	private List<BagGridPanel> m_Views;
	public List<BagGridPanel> Views 
	{
		get{return m_Views;}
	}

	/// <summary>
	/// The parent transform, whose UIPanel clipRange defines the visible area for clamping and
	/// bounds.
	/// </summary>
	private Transform m_panel;

	public BagGridPanel m_InstanceView;//用于生成temp的克隆体

	private bool m_isDrag;

	public GameObject m_ParentScrollPanel;

	/// <summary>
	/// LINE_COUNT times ROW_COUNT is the slots per page in the scroll-limit math; slot routing uses
	/// the template's ColumnCount times RowCount instead.
	/// </summary>
	public int LINE_COUNT;
	public int ROW_COUNT;

    public UIScrollBar horizontalScrollBar;

	private int Last_Millsecond;
	private int Cur_Millsecond;

    public UIScrollBar verticalScrollBar;

	public GameObject parent_control;

	private bool m_isoutfit_open;
	public bool getisopen
	{
		get
		{
			return m_isoutfit_open;
		}
	}
	public void SetIsOpen(bool open)
	{
		m_isoutfit_open = open;
	}


	public DragItem Move_dragitem;

	private bool m_move;
	/// <summary>
	/// speed_stop is the current glide speed and accr_speed is how fast it drops per second;
	/// onReleaseDrag sets both.
	/// </summary>
	private float speed_stop;
	private float accr_speed;
	private bool Direction;
	private float offset;
	private int count;

	private float LastPost;
    private float CurPost;

    public int Bag_Storage;

	public delegate void onClickItem(DragItem item);

    public delegate void onDragItem(DragItem item);

    public onClickItem ClickItemFuns;

    public onDragItem DragItemFuns;

    public DragDir m_Dir;

	/// <summary>
	/// Falls back to the child named ScrollPanelParent and to the first child BagGridPanel when the
	/// inspector fields are empty. parent_control is always taken from that child.
	/// </summary>
	void Awake()
	{
        offset = 0f;
		m_isDrag = false;
		m_panel = gameObject.transform.parent;
		m_Views = new List<BagGridPanel>();

		

		if(m_ParentScrollPanel == null)
		{
			m_ParentScrollPanel = gameObject.transform.Find("ScrollPanelParent").gameObject;
		}

		if (m_InstanceView == null)
			m_InstanceView = gameObject.GetComponentInChildren<BagGridPanel>();

		parent_control = gameObject.transform.Find("ScrollPanelParent").gameObject;

		m_isoutfit_open = false;

	}

	// Use this for initialization
	void Start () 
	{
		// The template stays inactive and out of view, so only the active clones are visible.
		m_InstanceView.gameObject.SetActive(false);
		m_InstanceView.transform.localPosition = new Vector3(1000,0,0);
    }

	/// <summary>
	/// The page argument sets only the name and the grid setup; the position comes from
	/// m_Views.Count. Pages must therefore be added in order 0..n-1. For example, with DD_V and a
	/// template Size.x of 400, the third page is placed at x = 800.
	/// </summary>
	public bool AddScrollPanel(int page,bool is_outfit_open)
	{
		if (!m_InstanceView)
			return false;
		BagGridPanel obj = Instantiate(m_InstanceView) as BagGridPanel;
		obj.name = "SampleScrollPanel " + page;
		obj.gameObject.SetActive(true);

        // Reads the current m_BagCount, so set it before building pages.
        obj.InitAllGrid(page, m_BagCount);
		
		if (obj != null)
		{
			obj.transform.parent = m_ParentScrollPanel.transform;
            obj.transform.localScale = new Vector3(1, 1, 1);
			Vector3 viewPos = Vector3.zero;
			if(m_Dir == DragDir.DD_V)
    			viewPos = new Vector3(m_InstanceView.Size.x * m_Views.Count, 0, 0);
            else
				viewPos = new Vector3(0, -m_InstanceView.Size.y * m_Views.Count, 0);
			obj.transform.localPosition = viewPos; 
            obj.Index = m_Views.Count;
			m_Views.Add(obj);
		}

		return true;
	}

    public int m_BagCount;
	// Update is called once per frame
	void Update () 
	{
    }

    private Bounds mBounds;

    /// <summary>
    /// Worked out in the panel's space and cached until onReleaseDrag clears mCalculatedBounds
    /// before each spring-back.
    /// </summary>
    public Bounds bounds
    {
        // Measures the widgets under the scroll parent relative to m_panel.
        get
        {
            if (!mCalculatedBounds)
            {
                mCalculatedBounds = true;
				UIPanel mPanel = m_panel.GetComponent<UIPanel>();
				mBounds = NGUIMath.CalculateRelativeWidgetBounds(m_panel, m_ParentScrollPanel.transform);
            }
            return mBounds;
        }
    }
    private bool mCalculatedBounds = false;
    /// <summary>
    /// Builds the view rect from the clipRange centre (x, y) and size (z, w). For example, (0, 0,
    /// 400, 600) gives a view from (-200, -300) to (200, 300). ConstrainRect then returns the
    /// offset that moves the content rect inside that view.
    /// </summary>
    public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
    {
		UIPanel mPanel = m_panel.GetComponent<UIPanel>();
		float x = mPanel.clipRange.z * 0.5f;
		float y = mPanel.clipRange.w * 0.5f;

		Vector2 Mymin = new Vector2(min.x, min.y);
		Vector2 Mymax = new Vector2(max.x,  max.y);

		Vector2 viewMin = new Vector2(mPanel.clipRange.x - x, mPanel.clipRange.y - y);
		Vector2 viewMax = new Vector2(mPanel.clipRange.x + x, mPanel.clipRange.y + y);
		return NGUIMath.ConstrainRect(Mymin, Mymax, viewMin, viewMax);
    }
    /// <summary>
    /// With immediate set, the target jumps by the offset and any SpringPosition is disabled so it
    /// cannot pull the target elsewhere. Otherwise a strength-13 spring starts in local space and
    /// ignores time scale. Returns true only when a nonzero offset was needed.
    /// </summary>
    public bool ConstrainTargetToBounds(Transform target, Bounds targetBounds, bool immediate)
    {
        Vector3 constraint = CalculateConstrainOffset(targetBounds.min, targetBounds.max);

        if (constraint.magnitude > 0f)
        {
            if (immediate)
            {
                target.localPosition += constraint;
                targetBounds.center += constraint;
                SpringPosition sp = target.GetComponent<SpringPosition>();
                if (sp != null) sp.enabled = false;
            }
            else
            {

                SpringPosition sp = SpringPosition.Begin(target.gameObject, target.localPosition + constraint, 13f);
                sp.ignoreTimeScale = true;
                sp.worldSpace = false;


            }
            return true;
        }
        return false;
    }

	/// <summary>
	/// Runs a slowing glide. Each frame it moves by speed times deltaTime, then lowers the speed by
	/// accr_speed times deltaTime. The glide stops once the speed reaches 1.4 times accr_speed, or
	/// once y leaves the range 0 to showPos; y is then snapped to the edge it crossed.
	/// </summary>
	private void MovePanelSlowly()
	{
		Vector3 curpos = m_ParentScrollPanel.transform.localPosition;
		float stop = speed_stop * Time.deltaTime;

		if(Direction)
			m_ParentScrollPanel.transform.localPosition = new Vector3(curpos.x, curpos.y - stop, curpos.z);
        else
			m_ParentScrollPanel.transform.localPosition = new Vector3(curpos.x, curpos.y + stop, curpos.z);
		speed_stop = speed_stop - accr_speed * Time.deltaTime;

		int PageItemCount = LINE_COUNT * ROW_COUNT;
		// For example, LINE_COUNT 5, ROW_COUNT 4 and m_BagCount 27 give 20 slots per page, residue
		// 32 % 20 = 12, residueRow 3 and showitemIndex 32 / 20 - 1 = 0.
		int residue = (m_BagCount + LINE_COUNT) % PageItemCount;
		int residueRow = residue / ROW_COUNT;

		int showitemIndex = (m_BagCount + LINE_COUNT ) / PageItemCount - 1;

		// Depends on pages keeping the "SampleScrollPanel N" names given by AddScrollPanel.
		BagGridPanel gp = gameObject.transform.Find("ScrollPanelParent/SampleScrollPanel " + showitemIndex).GetComponent<BagGridPanel>();

		float showPos = - gp.transform.localPosition.y + 103 * residueRow;

        if (speed_stop == 1.4*accr_speed || speed_stop < 1.4*accr_speed || m_ParentScrollPanel.transform.localPosition.y<0 || m_ParentScrollPanel.transform.localPosition.y > showPos)
        {
            m_move = false;

			if(m_ParentScrollPanel.transform.localPosition.y < 0)
			{
				m_ParentScrollPanel.transform.localPosition = new Vector3(0,0,0);

			}

            else if(m_ParentScrollPanel.transform.localPosition.y > showPos)
            {
                m_ParentScrollPanel.transform.localPosition = new Vector3(0, showPos, 0);
            }

        }
	}

    public void OnDrag(Vector2 delta)
    {
    }

    public void OnDrop(GameObject go)
    {

        Helper.Log("Drog object on xScrollView:" + go.name);



    }

    public void OnPress(bool isdow)
    {
	}

	/// <summary>
	/// First clamps the position at once. y goes to 0 when y is below 0 or the slot count plus
	/// LINE_COUNT is less than one page; otherwise y is capped at the last page's offset plus 97
	/// per extra row. Then it starts the glide and a spring back.
	/// </summary>
	public void onReleaseDrag()
	{
        float allpos = 0f;
        int PageItemCount = LINE_COUNT * ROW_COUNT;
		if (parent_control.transform.localPosition.y < 0 || m_BagCount + LINE_COUNT < PageItemCount)
		{
			m_ParentScrollPanel.transform.localPosition = new Vector3(0,0,0);
		}
        else
        {
            BagGridPanel Child_gp = gameObject.transform.Find("ScrollPanelParent/SampleScrollPanel " + ((m_BagCount + LINE_COUNT) / PageItemCount - 1)).GetComponent<BagGridPanel>();

            // This divides by LINE_COUNT; MovePanelSlowly divides by ROW_COUNT. With the numbers
            // above, 12 / 5 = 2 rows, so allpos = -pageY + 194.
            int residueRow = (m_BagCount + LINE_COUNT) % PageItemCount / LINE_COUNT;

            allpos = -Child_gp.transform.localPosition.y + 97 * residueRow;

            if (parent_control.transform.localPosition.y > allpos)
            {
                m_ParentScrollPanel.transform.localPosition = new Vector3(0, allpos, 0);
            }
        }

       

		speed_stop = CalculateSpeed();
		// With acceleration at half the start speed, the glide threshold 1.4 * accr_speed equals
		// 0.7 times the start speed.
		accr_speed = 0.5f * speed_stop;
			
		m_move = true; 

		UIPanel mPanel = m_panel.GetComponent<UIPanel>();

        // Clears the cached bounds so they are measured again after the position change above.
        mCalculatedBounds = false;
        ConstrainTargetToBounds(m_ParentScrollPanel.gameObject.transform, this.bounds, false);
	}

	/// <summary>
	/// Speed is the distance moved divided by the elapsed milliseconds, for example |160 - 100| /
	/// 20 = 3. Equal timestamps use 0.5 so the division never uses zero.
	/// </summary>
	private float CalculateSpeed()
	{
		float time = 0;
		if(Cur_Millsecond == Last_Millsecond)
		{
			time = 0.5f;
		}
		else
		{
			time = (Cur_Millsecond - Last_Millsecond);
		}

		float stop_speed = Mathf.Abs(CurPost - LastPost) / time;
			return stop_speed;

	}
	/// <summary>
	/// Move the panel by the specified absolute world coordinates.
	/// </summary>

	public void MoveAbsolute(Vector3 absolute)
	{
		
		// Moves the point and the world origin into local space; their difference is the
		// displacement in local axes.
		Vector3 a = this.transform.InverseTransformPoint(absolute);
		Vector3 b = this.transform.InverseTransformPoint(Vector3.zero);
		MoveRelative(a - b);
	}

	/// <summary>
	/// Move the panel by the specified amount in local coordinates.
	/// </summary>

	public void MoveRelative(Vector3 relative)
	{
		relative = new Vector3(0,20,0);
		Vector3 v = m_ParentScrollPanel.transform.localPosition;
        v += relative;
	}

	/// <summary>
	/// Get the offset for this item to the closest SampleScrollPanel.
	/// </summary>
    private Vector3 getNearScrollPanelOffset()
    {
        // Each page position is moved through the scroll parent into this view's space. The signed
        // distance along the layout axis with the smallest size is kept and returned negated, so
        // adding the result moves that page onto the view's origin.
        if (m_Views.Count == 0)
            return Vector3.zero;

        int min_index = -1;
        float dis = 1000000000000f;

		for (int i = 0; i < m_Views.Count; i++) 
		{
            if (m_Views[i] == null)
                continue;

			Vector3 v = m_Views[i].transform.localPosition;
            Vector3 v1 = m_ParentScrollPanel.transform.TransformPoint(v);
            Vector3 v2 = this.transform.InverseTransformPoint(v1);
			if(m_Dir == DragDir.DD_V)
			{
    			if(Mathf.Abs(v2.x) < Mathf.Abs(dis))
    			{
    				dis = v2.x;
    				min_index = i;  
				}
			}
			else
			{
				if ( Mathf.Abs(v2.y) < Mathf.Abs(dis) )
				{
					dis = v2.y;
					min_index = i;  
				}
				
			}
		}
		
		
		// Stays -1 only when every entry is null.
		if (min_index == -1) return Vector3.zero;
		
		Vector3 offset;
		if(m_Dir == DragDir.DD_V)
			offset = new Vector3(-dis,0,0); 
		else
			offset = new Vector3(0,-dis,0);
		
		return offset;
		
	}

    private void MoveAllScrollPanel(Vector3 delta)
    {
       m_ParentScrollPanel.transform.localPosition += delta;

    }

    public Vector3 Size
    {
        get
        {

			// Reads the size from the BoxCollider; without one it logs and returns zero.
			BoxCollider  m_BoxCollider = this.GetComponent<BoxCollider>();
            if (m_BoxCollider == null)
            {
                Helper.LogError("Scroll View get Size error this View have not boxCollider Component");
                return Vector2.zero;
            }
            return m_BoxCollider.size;
        }
    }

	public bool AddItem(int gridindex,string texturename)
	{
		return true;
	}

	/// <summary>
	/// Rebuilds every page, then stores into offset the last page's position plus the template
	/// width plus 97 per row past full pages. Mathf.Max keeps the page name at 0 when there is less
	/// than one page of slots.
	/// </summary>
	public bool changePageCount(int size )
	{
		if (m_InstanceView == null)
			return false;
		
		
		//delete
		DeleteAllPage();
		
		
		//re create
		for(int i = 0; i < size;i++)
		{
			AddScrollPanel(i,m_isoutfit_open);
		}
		int PageItemCount = LINE_COUNT * ROW_COUNT;

		BagGridPanel gp = gameObject.transform.Find("ScrollPanelParent/SampleScrollPanel " + Mathf.Max(0, (m_BagCount + LINE_COUNT) / PageItemCount - 1)).GetComponent<BagGridPanel>();

		int residueRow = ((m_BagCount + LINE_COUNT) % PageItemCount) / ROW_COUNT;

		offset = - gp.transform.localPosition.y + m_InstanceView.Size.x + 97 * residueRow;


		return true;
	}
	
	public int PageCount
	{
		get{return m_Views.Count;}
	}
	/// <summary>
	/// Destroys immediately so the old names are gone before rebuilt pages reuse them. The template
	/// is skipped so it can still be cloned.
	/// </summary>
	public void DeleteAllPage()
	{
        for (int i = 0; i < m_Views.Count; i++)
		{
			if (m_Views[i] == null || m_Views[i] == m_InstanceView) continue;
            GameObject.DestroyImmediate(m_Views[i].gameObject);
			
			
		}
		
		m_Views.Clear();
	}

    //--------------------------------------------set-----------------------------------------
    public bool InsertDragItem(uint gridindex, string texturename, int userdata1, long userdata2, int userdata3, uint number)
    {
        if (gridindex < 0)
        {
            return false;
        }
        // Splits the global index by slots per page. For example, with 20 slots, index 47 goes to
        // page 2, local slot 7. A page past the end, or a null page, is logged and returns true; a
        // local slot out of range returns false.
        int pageindex = (int)gridindex / (m_InstanceView.ColumnCount * m_InstanceView.RowCount);

        if (pageindex >= m_Views.Count)
        {
            Helper.Log("InsertDragItem failed grid index it too big");
            return true;
        }


        if (m_Views[pageindex] == null)
        {
            Helper.Log("InsertDragItem failed page is null page index is:" + pageindex);
            return true;
        }
        int newgridindex = (int)gridindex - m_InstanceView.ColumnCount * m_InstanceView.RowCount * pageindex;
        if (newgridindex < 0 || newgridindex >= (m_InstanceView.ColumnCount * m_InstanceView.RowCount))
        {
            Helper.LogError("InsertDragItem failed  newgridindex is error");
            return false;
        }

        return m_Views[pageindex].InsertDragItem(newgridindex, texturename, userdata1, userdata2, userdata3, number);

    }
    /// <summary>
    /// Uses the same page and local-slot mapping as InsertDragItem, then hands off to the page's
    /// ChangeDragitem.
    /// </summary>
    public bool ChangeDragItem(uint gridindex, string texturename, int userdata1, long userdata2, int userdata3, uint number)
    {
        if (gridindex < 0)
        {
            return false;
        }
        int pageindex = (int)gridindex / (m_InstanceView.ColumnCount * m_InstanceView.RowCount);

        if (pageindex >= m_Views.Count)
        {
            Helper.Log("InsertDragItem failed grid index it too big");
            return true;
        }


        if (m_Views[pageindex] == null)
        {
            Helper.Log("InsertDragItem failed page is null page index is:" + pageindex);
            return true;
        }
        int newgridindex = (int)gridindex - m_InstanceView.ColumnCount * m_InstanceView.RowCount * pageindex;
        if (newgridindex < 0 || newgridindex >= (m_InstanceView.ColumnCount * m_InstanceView.RowCount))
        {
            Helper.LogError("InsertDragItem failed  newgridindex is error");
            return false;
        }

        return m_Views[pageindex].ChangeDragitem(newgridindex, texturename, userdata1, userdata2, userdata3, number);
    }
    /// <summary>
    /// Scans the pages in order and turns the first free local slot into a global index (page times
    /// slots per page plus local); returns -1 when no page has one.
    /// </summary>
    public int getFirstFreeGrid()
    {
        for (int i = 0; i < m_Views.Count; i++)
        {
            int findindex = m_Views[i].getFirstFreeGrid();
            if (findindex == -1)
            {
                continue;
            }
            return i * m_InstanceView.ColumnCount * m_InstanceView.RowCount + findindex;
            
        }
        
        return -1;

    }

    /// <summary>
    /// Forwards to the subscribed delegate, if any; OnRelease does the same for DragItemFuns.
    /// </summary>
    public void onClick(DragItem item)
    {
        if (ClickItemFuns != null)
            ClickItemFuns(item);
    }

    public void OnRelease(DragItem item)
    {
        if (DragItemFuns != null)
            DragItemFuns(item);
    }

    public void ChangeScorllBar(float size)
    {

    }

}
