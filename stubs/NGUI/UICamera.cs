// Stands in for NGUI's UICamera: the event camera, with the current touch, hovered and selected objects.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 pos;
		public Vector2 delta;
		public Vector2 totalDelta;
		public Camera pressedCam;
		public GameObject current;
		public GameObject pressed;
		public GameObject dragged;
		public float clickTime = 0f;
		public bool touchBegan = true;
		public bool pressStarted = false;
		public bool dragStarted = false;
	}

	static public Camera currentCamera = null;
	static public int currentTouchID = -1;
	static public MouseOrTouch currentTouch = new MouseOrTouch();
	static public GameObject hoveredObject;
	static public GameObject genericEventHandler;
	static public Vector2 lastTouchPosition = Vector2.zero;
	static GameObject mSel = null;

	public int eventReceiverMask = -1;
	public float rangeDistance = -1f;
	public bool clipRaycasts = true;
	public bool useMouse = true;
	public bool useTouch = true;

	public Camera cachedCamera { get { return GetComponent<Camera>(); } }

	/// <summary>The object that has the focus; a change sends OnSelect(false) to the old and OnSelect(true) to the new.</summary>
	static public GameObject selectedObject
	{
		get { return mSel; }
		set
		{
			if (mSel == value) return;
			if (mSel != null) Notify(mSel, "OnSelect", false);
			mSel = value;
			if (mSel != null) Notify(mSel, "OnSelect", true);
		}
	}

	/// <summary>Sends the event to the object (and to the generic handler).</summary>
	static public void Notify (GameObject go, string funcName, object obj)
	{
		if (go != null)
		{
			go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
			if (genericEventHandler != null && genericEventHandler != go)
			{
				genericEventHandler.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	/// <summary>
	/// A tap on the object as the camera reports it: the touch presses it, selects it, releases it
	/// and clicks it, with currentTouch pointing at it and currentCamera being the event camera above it.
	/// </summary>
	static public void Click (GameObject go)
	{
		if (go == null) return;
		UICamera cam = NGUITools.FindInParents<UICamera>(go);
		if (cam != null) currentCamera = cam.cachedCamera;
		currentTouchID = 0;
		currentTouch.current = go;
		currentTouch.pressed = go;
		currentTouch.delta = Vector2.zero;
		currentTouch.totalDelta = Vector2.zero;
		hoveredObject = go;
		Notify(go, "OnPress", true);
		selectedObject = go;
		Notify(go, "OnPress", false);
		Notify(go, "OnClick", null);
		currentTouch.pressed = null;
		currentTouchID = -1;
	}

	/// <summary>
	/// A drag of the object onto another as the camera reports it: the touch presses the first,
	/// moves from its screen point to the other's (a pixel at least) with OnDrag, releases it and
	/// drops it on the other.
	/// </summary>
	static public void Drag (GameObject go, GameObject onto)
	{
		if (go == null || onto == null) return;
		UICamera cam = NGUITools.FindInParents<UICamera>(go);
		if (cam != null) currentCamera = cam.cachedCamera;
		Vector2 from = currentCamera != null ? (Vector2)currentCamera.WorldToScreenPoint(go.transform.position) : Vector2.zero;
		Vector2 to = currentCamera != null ? (Vector2)currentCamera.WorldToScreenPoint(onto.transform.position) : Vector2.zero;
		if (to == from) to.x += 1f;
		currentTouchID = 0;
		currentTouch.pos = from;
		currentTouch.current = go;
		currentTouch.pressed = go;
		currentTouch.dragged = go;
		currentTouch.delta = Vector2.zero;
		currentTouch.totalDelta = Vector2.zero;
		hoveredObject = go;
		Notify(go, "OnPress", true);
		selectedObject = go;
		currentTouch.dragStarted = true;
		currentTouch.delta = currentTouch.totalDelta = to - from;
		currentTouch.pos = lastTouchPosition = to;
		Notify(go, "OnDrag", currentTouch.delta);
		currentTouch.current = onto;
		hoveredObject = onto;
		Notify(go, "OnPress", false);
		Notify(onto, "OnDrop", go);
		currentTouch.dragStarted = false;
		currentTouch.pressed = null;
		currentTouch.dragged = null;
		currentTouchID = -1;
	}

	/// <summary>
	/// A finger goes down on the object and stays there: the engine's input holds it at the
	/// object's screen point, and the object gets OnPress(true) with currentTouch there.
	/// </summary>
	static public void Press (GameObject go)
	{
		if (go == null) return;
		UICamera cam = NGUITools.FindInParents<UICamera>(go);
		if (cam != null) currentCamera = cam.cachedCamera;
		currentTouchID = 0;
		currentTouch.pos = lastTouchPosition = currentCamera != null ? (Vector2)currentCamera.WorldToScreenPoint(go.transform.position) : Vector2.zero;
		currentTouch.current = go;
		currentTouch.pressed = go;
		currentTouch.delta = Vector2.zero;
		currentTouch.totalDelta = Vector2.zero;
		hoveredObject = go;
		Input.SetFinger(true, currentTouch.pos);
		Notify(go, "OnPress", true);
		selectedObject = go;
	}

	/// <summary>The held finger moves by so many pixels: the pressed object gets OnDrag with the move.</summary>
	static public void Move (Vector2 delta)
	{
		GameObject go = currentTouch.pressed;
		if (go == null) return;
		currentTouch.dragged = go;
		currentTouch.dragStarted = true;
		currentTouch.delta = delta;
		currentTouch.totalDelta += delta;
		currentTouch.pos = lastTouchPosition = currentTouch.pos + delta;
		Input.mousePosition = currentTouch.pos;
		Notify(go, "OnDrag", delta);
	}

	/// <summary>The finger is lifted: the pressed object, if it is still there, gets OnPress(false).</summary>
	static public void Release ()
	{
		GameObject go = currentTouch.pressed;
		Input.SetFinger(false, currentTouch.pos);
		if (go != null) Notify(go, "OnPress", false);
		currentTouch.dragStarted = false;
		currentTouch.pressed = null;
		currentTouch.dragged = null;
		currentTouchID = -1;
	}
}
