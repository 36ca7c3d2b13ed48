/*
 * Lets a press-and-drag on a list item either scroll its panel or drag a visual copy, deciding by
 * the direction of the first drag move after the press. The copy has its scripts and collider
 * removed, so it only shows the item while OnDrag moves it. Releasing destroys the copy and gives
 * scrolling back to the panel.
 */
using UnityEngine;

public class DragItemPlugs : MonoBehaviour 
{
	private bool m_isPressed;
	private bool coulddrag;
	private GameObject cloneobj;
	public bool drag_x;
	public bool drag_y;
	
	/// <summary>
	/// True once an item drag has started; it stays true after release until the next press.
	/// </summary>
	public bool Isdrag
	{
		get
		{
			return coulddrag;
		}
	}
	
	void Awake()
	{ 
		
	}
	
	// Use this for initialization
	void Start () 
	{
		m_isPressed=false;
		coulddrag=false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void OnPress(bool isPressed)
	{
		m_isPressed=isPressed;
		if(isPressed)
		{
			coulddrag=false;
		}
		else
		{
			if(cloneobj!=null)
			{
				DestroyImmediate(cloneobj);
			}
			SetDragState(true);
		}
	}
	
	void OnDrag(Vector2 delta)
	{
		if(m_isPressed)
		{
			if(drag_y)
			{
				// At most one branch can pass, since a move cannot be mostly vertical and mostly
				// horizontal at once; equal components start no drag.
				if(System.Math.Abs(delta.x)<System.Math.Abs(delta.y))
				{
					coulddrag=true;
					clonegameobject();
				}
			}
			if(drag_x)
			{
				if(System.Math.Abs(delta.y)<System.Math.Abs(delta.x))
				{
					coulddrag=true;
					clonegameobject();
				}
			}
			// Clearing this makes the direction check run only on the first move of each press.
			m_isPressed=false;	
		}
		if(coulddrag)
		{
			if(cloneobj!=null)
			{
				// Divides the delta by screenScale to get UI units, and the z of -30 keeps the
				// copy ahead of the list.
				delta/=FTSceneManager.screenScale;
				cloneobj.transform.localPosition=new Vector3(cloneobj.transform.localPosition.x+delta.x,cloneobj.transform.localPosition.y+delta.y,-30f);
			}
		}
	}
	
	void SetDragState(bool enable)
	{
		UIDragPanelContents componentd=transform.GetComponent<UIDragPanelContents>();
		if(componentd!=null)
		{
			componentd.enabled=enable;
		}
	}
	
	void clonegameobject()
	{
		stopdragpanel();
		SetDragState(false);
		cloneobj=Instantiate(transform.gameObject) as GameObject;
		MonoBehaviour[] monos=cloneobj.GetComponents<MonoBehaviour>();
		if(monos!=null)
		{
			foreach(MonoBehaviour m in monos)
			{
				DestroyImmediate(m);
			}	
		}
		BoxCollider box=cloneobj.GetComponent<BoxCollider>();
		if(box!=null)
		{
			DestroyImmediate(box);	
		}
		cloneobj.transform.parent=NGUITools.FindInParents<UICamera>(gameObject).transform;
		cloneobj.transform.position=transform.position;
		cloneobj.transform.localScale=Vector3.one*1f;
		cloneobj.AddComponent<UIPanel>();
	}
	
	void stopdragpanel()
	{
		UIDraggablePanel parentpanel=NGUITools.FindInParents<UIDraggablePanel>(gameObject);
		if(parentpanel!=null)
		{
			parentpanel.Press(false);	
		}
	}
}
