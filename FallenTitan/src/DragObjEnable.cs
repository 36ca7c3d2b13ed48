/*
 * Shows or hides a target depending on whether this object's position along its panel's scroll
 * axis lies within minView..maxView. That position is the panel's local offset plus this object's
 * local offset. Start picks the axis once, from the UIDraggablePanel on the parent UIPanel. Update
 * then rechecks every frame through RefreshPositon and the matching CrossClip method.
 */
using UnityEngine;

// <summary>
// 用于时时判断目标对象是否超出当前窗口的外边界，超出关闭
// </summary>
public class DragObjEnable : MonoBehaviour
{
	// <summary>
	// 拖动的类型枚举
	// </summary>
    private enum ScrollType
    {
        stop,
        horizontal,
        vertical
    }
	
	public GameObject target;
	
    /// <summary>
    /// Bounds are inclusive, and only the component on the scroll axis is read; for horizontal
    /// scrolling the y values are ignored.
    /// </summary>
    public Vector2 maxView;
    public Vector2 minView;

    private ScrollType scroll;
    private Transform panelTrans;
    private Vector3 m_pos;

    // <summary>
    // 根据当前值（相对于不影响其他的脚本修改这里采用的是添加参数方式）
    // </summary>
    public object data;

    void Start()
    {
        if (target == null)
        {
            target = gameObject;
        }
        UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
        if (panel == null)
        {
            scroll = ScrollType.stop;
            return;
        }
        else
        {
            panelTrans = panel.transform;
            UIDraggablePanel draggablePanel = panelTrans.GetComponent<UIDraggablePanel>();
            if (draggablePanel == null)
            {
                scroll = ScrollType.stop;
                return;
            }
            // Only scale.x is tested, so a scale of (1,0) gives horizontal while (0,1) and even
            // (0,0) give vertical.
            if (draggablePanel.scale.x > 0)
            {
                scroll = ScrollType.horizontal;
            }
            else
            {
                scroll = ScrollType.vertical;
            }
        }
    }
	
	void Update()
	{
		RefreshPositon();
	}

    public void RefreshPositon()
    {

        // scroll defaults to stop, so a call that comes before Start has run changes nothing.
        if (scroll == ScrollType.stop)
        {
            return;
        }

        if (scroll == ScrollType.horizontal)
        {
            SetVisible(!CrossClipx());
        }
        else
        {
            SetVisible(!CrossClipy());
        }
    }

    // When target is this object it stays active so Update keeps running; its widgets are toggled instead.
    private void SetVisible(bool show)
    {
        if (target != gameObject)
        {
            target.SetActive(show);
            return;
        }
        foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(true))
        {
            widget.enabled = show;
        }
    }

    private bool CrossClipx()
    {
        // Example: a panel x of -300 plus an item x of 500 gives 200; with minView.x 0 and
        // maxView.x 400 the target is shown, and at 401 it would be hidden.
        float pos = panelTrans.localPosition.x + transform.localPosition.x;

        if (pos > maxView.x || pos < minView.x)
        {
            return true;
        }

        return false;
    }

    private bool CrossClipy()
    {
        float pos = panelTrans.localPosition.y + transform.localPosition.y;

        if (pos > maxView.y || pos < minView.y)
        {
            return true;
        }

        return false;
    }
}
