/*
 * Shows or hides two arrow buttons for an NGUI draggable panel whose active children act as pages,
 * and moves one page per click. Each LateUpdate the active children are recounted when the child
 * count changes. A 0 to 1 scroll position is then worked out from the content bounds and the clip
 * range. The first button hides near the start and the second near the end. Clicking an arrow
 * finds the active child nearest the view centre, then the nearest active neighbour in that
 * direction, and springs the panel so that neighbour is centred.
 */
using UnityEngine;


/// <summary>
/// LateUpdate also runs in the editor, so arrow visibility follows edits to the children.
/// </summary>
[ExecuteInEditMode]
public class UI_DragPanelButton : MonoBehaviour
{
	/// <summary>
	/// Event delegate triggered when the spring finishes movement.
	/// </summary>

	public SpringPanel.OnFinished onFinished;

    public UIDraggablePanel   m_dragpanel;
	
	public bool m_vertical = false; //垂直
	
	public bool m_horizontal = false;//水平

    /// <summary>
    /// True only when more than one child is active. When false, LateUpdate skips all arrow logic
    /// after hiding both buttons.
    /// </summary>
    public bool m_isneed = false;

    public GameObject Btn_First;
    public GameObject Btn_Second;
	
	private UIPanel mPanel;

    /// <summary>
    /// Scroll position: 0 with the content at its start (left or top) and 1 at its end.
    /// </summary>
    private float scrollvalue = 0f;
    /// <summary>
    /// The share of the scroll range between neighbouring pages, used for the arrow thresholds.
    /// </summary>
    private float valuespace = 0f;
    private int m_ActiveChildCount = 0;

    /// <summary>
    /// Strength of the spring.
    /// </summary>
    public float SpringStrength = 15f;

    private GameObject mCenteredObject;

    /// <summary>
    /// The last child count seen. Because it starts at 0, the first LateUpdate with children
    /// triggers InitData.
    /// </summary>
    private int mChildCount = 0;

	public GameObject centeredObject
	{
		get
		{
			return mCenteredObject;
		}
	}

	public bool Vertical
	{ 
		get
		{
			return m_vertical;
		}
		set
		{
			// The setters keep the two flags opposite. Fields set directly, such as in the
			// inspector, can have both or neither true.
			m_vertical = value;
			m_horizontal = !m_vertical;
		}
	}
	
	public bool Horizontal
	{ 
		get
		{
			return m_horizontal;
		}
		set
		{
			m_horizontal = value;
			m_vertical = !m_horizontal;
		}
	}

    void Start()
    {

    }

	void Awake() 
	{
        // Falls back to a draggable panel on this same object when none is assigned.
        if (m_dragpanel==null)
	    {
	        m_dragpanel = transform.GetComponent<UIDraggablePanel>();
	    }  
	    
        if (mPanel == null)
		{
			mPanel = GetComponent<UIPanel>();
		}
		
		if (Btn_First != null)
		{
			UIEventListener.Get(Btn_First).onClick += BtnFirstOnclicked;
		}
		
		if (Btn_Second != null)
		{
			UIEventListener.Get(Btn_Second).onClick += BtnSecondOnclicked;
		}
	}

    void Update()
    {

    }

    void InitData()
    {
        m_ActiveChildCount = 0;
        int child_count = transform.childCount;
        for (int child_index = 0; child_index < child_count; child_index++)
        {
            if (transform.GetChild(child_index).gameObject.activeSelf)
            {
                m_ActiveChildCount++;
            }
        }

        if (m_ActiveChildCount>1)
        {
            // Example: 5 active pages give 1/(5-1) = 0.25 between neighbours.
            valuespace = 1f/(m_ActiveChildCount-1f);
            m_isneed=true;
        }
        else
        {
            m_isneed = false;
        }
    }

    void LateUpdate()
    {
        if (mPanel == null || m_dragpanel==null)
        {
            return;
        }

        int child_count = m_dragpanel.transform.childCount;
        // A recount happens only when the number of direct children changes. Toggling a child's
        // active state while the count stays the same does not recount.
        if (child_count!=mChildCount)
        {
            mChildCount = child_count;
            InitData();

            if (!m_isneed)
            {
                // With zero or one active page both arrows are hidden, and the block below is
                // skipped.
                SetBtnFirstState(false);
                SetBtnSecondState(false);
            }
        }


        if (m_isneed)
        {
            Bounds b = m_dragpanel.bounds;
            Vector2 min = b.min;
            Vector2 max = b.max;

            // With soft clipping, the bounds are widened by the softness on each side.
            if (mPanel.clipping == UIDrawCall.Clipping.SoftClip)
            {
                Vector2 offset = mPanel.clipSoftness;
                min -= offset;
                max += offset;
            }

            //处理横轴方向
            if (m_horizontal && max.x > min.x)
            {
                Vector4 clip = mPanel.clipRange;
                // hx is half the view width. left is how far the content sticks out past the
                // view's left edge, and right is how far it sticks out past the right edge.
                float hx = clip.z * 0.5f;
                float left = clip.x - hx - b.min.x;
                float right = b.max.x - hx - clip.x;

                // Make sure the content is actually draggable in that direction
                float w = max.x - min.x;
                left = Mathf.Clamp01(left / w);
                right = Mathf.Clamp01(right / w);
                float tot = left + right;
                // Example: left 0 and right 600 give 0, which is the start. left 300 and right 300
                // give 0.5.
                scrollvalue = tot > 0.001f ? (left / tot) : 0f;
            }

            //处理垂直方向
            if (m_vertical && max.y > min.y)
            {
                Vector4 clip = mPanel.clipRange;
                float hy = clip.w * 0.5f;
                float bottom = clip.y - hy - min.y;
                float top = max.y - hy - clip.y;

                // Make sure the content is actually draggable in that direction
                float w = max.y - min.y;
                bottom = Mathf.Clamp01(bottom / w);
                top = Mathf.Clamp01(top / w);
                float tot = bottom + top;
                // The value is inverted so that content sitting at its top gives 0, matching the
                // horizontal start. If both axis flags are true, this vertical result overwrites
                // the horizontal one.
                scrollvalue = tot > 0.001f ? (1 - (bottom / tot)) : 0f;
            }

            // Example with 5 pages (valuespace 0.25): the first button hides below 0.125, and the
            // second hides above 1 - 0.25 + 0.125 = 0.875.
            if (scrollvalue<valuespace/2)
            {
                SetBtnFirstState(false);
            }
            else
            {
                SetBtnFirstState(true);
            }

            if (scrollvalue>1-valuespace+valuespace/2)
            {
                SetBtnSecondState(false);
            }
            else
            {
                SetBtnSecondState(true);
            }
        }
        
    }

    /// <summary>
    /// The first button moves backward and the second moves forward.
    /// </summary>
    void BtnFirstOnclicked(GameObject obj)
    {
        MoveNext(false);
    }

    void BtnSecondOnclicked(GameObject obj)
    {
        MoveNext(true);
    }

    void SetBtnFirstState(bool enabel)
    {
        // SetActive is called only when the requested state differs from the current one.
        if (Btn_First!=null)
        {
            if (Btn_First.activeSelf && !enabel)
            {
                Btn_First.SetActive(enabel);
            }
            else if (!Btn_First.activeSelf && enabel)
            {
                Btn_First.SetActive(enabel);
            }
        }
    }

    void SetBtnSecondState(bool enabel)
    {
        if (Btn_Second!=null)
        {
            if (Btn_Second.activeSelf && !enabel)
            {
                Btn_Second.SetActive(enabel);
            }
            else if(!Btn_Second.activeSelf && enabel)
            {
                Btn_Second.SetActive(enabel);
            }
        }
    }

    void MoveNext(bool isforward)
    {
        if (m_dragpanel==null || m_dragpanel.panel == null)
        {
            return;
        }

        // The spring is stopped so the panel's current position is used as the starting point.
        m_dragpanel.DisableSpring(); //停掉移动
        // Works out the world-space centre of the view: the panel's local position plus the clip
        // centre offset, transformed by its parent.
        Vector4 clip = m_dragpanel.panel.clipRange;
        Transform t = m_dragpanel.panel.cachedTransform;
        Vector3 local = t.localPosition;
        local.x += clip.x;
        local.y += clip.y;
        local = t.parent.TransformPoint(local);

        // The point is pulled back by the scaled momentum, and the momentum is then cleared so the
        // drag stops moving the panel.
        Vector3 offset = local - m_dragpanel.currentMomentum * (m_dragpanel.momentumAmount * 0.1f);
        m_dragpanel.currentMomentum = Vector3.zero;

        float min = float.MaxValue;
        Transform closest = null;
        Transform trans = transform;

        // Finds the active child closest in world space to that adjusted view centre.
        for (int i = 0, imax = trans.childCount; i < imax; ++i)
        {
            Transform child = trans.GetChild(i);

            if (!child.gameObject.activeSelf)
            { continue; }

            float sqrDist = Vector3.SqrMagnitude(child.position - offset);

            if (sqrDist < min)
            {
                min = sqrDist;
                closest = child;
            }
        }

        if (closest != null)
        {
            float minoffset = float.MaxValue;
            Transform nextcenter = closest;
            // Forward picks the nearest active child to the right of the current page, and
            // backward picks the nearest to the left. If there is none, nextcenter stays closest
            // and the panel simply recentres on the current page.
            if ( m_horizontal)
            {
                for (int i=0,imax=trans.childCount; i<imax; ++i)
                {
                    Transform child = trans.GetChild(i);
                    if (!child.gameObject.activeSelf ||child==closest) { continue; }

                    if (isforward)
                    {
                        float offtotal = child.position.x - closest.transform.position.x;
                        if (offtotal > 0 && offtotal < minoffset)
                        {
                            minoffset = offtotal;
                            nextcenter = child;
                        }
                    }
                    else
                    {
                        float offtotal = closest.transform.position.x - child.position.x;
                        if (offtotal > 0 && offtotal < minoffset)
                        {
                            minoffset = offtotal;
                            nextcenter = child;
                        }
                    }
                }
            }

            // Vertically, forward means the nearest child below (smaller y) and backward the
            // nearest child above.
            if ( m_vertical)
            {
                for (int i=0,imax=trans.childCount; i<imax; ++i)
                {
                    Transform child = trans.GetChild(i);
                    if (!child.gameObject.activeSelf || child==closest) { continue; }

                    if (isforward)
                    {
                        float offtotal = closest.transform.position.y - child.position.y;
                        if (offtotal > 0 && offtotal < minoffset)
                        {
                            minoffset = offtotal;
                            nextcenter = child;
                        }
                    }
                    else
                    {
                        float offtotal = child.position.y - closest.transform.position.y ;
                        if (offtotal > 0 && offtotal < minoffset)
                        {
                            minoffset = offtotal;
                            nextcenter = child;
                        }
                    }
                }
            }

            mCenteredObject = nextcenter.gameObject;
            // Both points are converted to the panel's local space, and their difference is how
            // far the panel must shift.
            Vector3 b = t.InverseTransformPoint(nextcenter.position);
            Vector3 a = t.InverseTransformPoint(local);
            Vector3 v = b - a;

            // Is this supposed to be horizontal only? If so, let's not mess with the vertical position
            if (m_dragpanel.scale.x == 0f) { v.x = 0f; }

            // Is this supposed to be vertical only? If so, let's not mess with the horizontal position
            if (m_dragpanel.scale.y == 0f) { v.y = 0f; }

            // No movement along z? If so, let's not mess with the depth position
            if (m_dragpanel.scale.z == 0f) { v.z = 0f; }

            // The panel springs to its current local position minus that shift, which puts
            // nextcenter at the view centre.
            SpringPanel.Begin(m_dragpanel.gameObject, t.localPosition - v, SpringStrength).onFinished = onFinished;
        }
        else
        {
            // When no child is active, nothing moves and the centred object is cleared.
            mCenteredObject = null;
        }
    }

}
