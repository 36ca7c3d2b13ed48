// Stands in for NGUI's UICenterOnChild: after a drag, springs the draggable panel so the child nearest its center is centered.
using UnityEngine;

public class UICenterOnChild : MonoBehaviour
{
	public float springStrength = 8f;
	public SpringPanel.OnFinished onFinished;

	UIDraggablePanel mDrag;
	GameObject mCenteredObject;

	/// <summary>The child that is (or is being) centered.</summary>
	public GameObject centeredObject { get { return mCenteredObject; } }

	void OnEnable () { Recenter(); }

	void OnDragFinished () { if (enabled) Recenter(); }

	/// <summary>Finds the active child nearest the panel's center (allowing for momentum) and springs the panel to it.</summary>
	public void Recenter ()
	{
		if (mDrag == null)
		{
			mDrag = NGUITools.FindInParents<UIDraggablePanel>(gameObject);

			if (mDrag == null)
			{
				enabled = false;
				return;
			}
			mDrag.onDragFinished = OnDragFinished;
			if (mDrag.horizontalScrollBar != null) mDrag.horizontalScrollBar.onDragFinished = OnDragFinished;
			if (mDrag.verticalScrollBar != null) mDrag.verticalScrollBar.onDragFinished = OnDragFinished;
		}
		UIPanel panel = mDrag.panel;
		if (panel == null) return;

		// The panel's center and the children, in the panel's own space
		Vector4 clip = panel.clipRange;
		Transform dt = panel.cachedTransform;
		Vector3 center = new Vector3(clip.x, clip.y, 0f);
		Vector3 offsetCenter = center - mDrag.currentMomentum * (mDrag.momentumAmount * 0.1f);
		mDrag.currentMomentum = Vector3.zero;

		float min = float.MaxValue;
		Transform closest = null;
		Vector3 closestPos = Vector3.zero;
		Transform trans = transform;

		for (int i = 0, imax = trans.childCount; i < imax; ++i)
		{
			Transform t = trans.GetChild(i);
			if (!t.gameObject.activeInHierarchy) continue;
			Vector3 pos = NGUIMath.ToSpaceOf(dt, t, Vector3.zero);
			float sqrDist = (pos - offsetCenter).sqrMagnitude;

			if (sqrDist < min)
			{
				min = sqrDist;
				closest = t;
				closestPos = pos;
			}
		}

		if (closest != null)
		{
			mCenteredObject = closest.gameObject;
			Vector3 offset = closestPos - center;
			if (mDrag.scale.x == 0f) offset.x = 0f;
			if (mDrag.scale.y == 0f) offset.y = 0f;
			if (mDrag.scale.z == 0f) offset.z = 0f;
			SpringPanel.Begin(mDrag.gameObject, dt.localPosition - offset, springStrength).onFinished = onFinished;
		}
		else mCenteredObject = null;
	}
}
