// Stands in for NGUI's UIDraggablePanel: a clipped panel whose content is dragged, keeps momentum, springs back inside and drives its scroll bars.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
	public enum DragEffect
	{
		None,
		Momentum,
		MomentumAndSpring,
	}

	public delegate void OnDragFinished ();

	public bool restrictWithinPanel = true;
	public bool disableDragIfFits = false;
	public DragEffect dragEffect = DragEffect.MomentumAndSpring;
	public Vector3 scale = Vector3.one;
	/// <summary>
	/// scrollWheelFactor is never read in this stub, while NGUI's UIDraggablePanel turns
	/// scroll-wheel input into movement by this factor.
	/// </summary>
	public float scrollWheelFactor = 0f;
	public float momentumAmount = 35f;
	public Vector2 relativePositionOnReset = Vector2.zero;
	public UIScrollBar horizontalScrollBar;
	public UIScrollBar verticalScrollBar;
	public OnDragFinished onDragFinished;

	Transform mTrans;
	UIPanel mPanel;
	Vector3 mMomentum = Vector3.zero;
	Bounds mBounds;
	bool mCalculatedBounds = false;
	bool mPressed = false;
	bool mIgnoreCallbacks = false;

	/// <summary>The clipping panel on this object.</summary>
	public UIPanel panel { get { Init(); return mPanel; } }

	/// <summary>Bounds of the content, in the panel's space.</summary>
	public Bounds bounds
	{
		get
		{
			Init();
			if (!mCalculatedBounds)
			{
				mCalculatedBounds = true;
				mBounds = NGUIMath.CalculateRelativeWidgetBounds(mTrans, mTrans);
			}
			return mBounds;
		}
	}

	public Vector3 currentMomentum { get { return mMomentum; } set { mMomentum = value; } }

	bool shouldMove
	{
		get
		{
			if (!disableDragIfFits) return true;
			Init();
			if (mPanel == null) return false;
			Vector4 clip = mPanel.clipRange;
			Bounds b = bounds;
			float hx = (clip.z == 0f) ? Screen.width : clip.z * 0.5f;
			float hy = (clip.w == 0f) ? Screen.height : clip.w * 0.5f;
			if (scale.x != 0f && (b.min.x < clip.x - hx || b.max.x > clip.x + hx)) return true;
			if (scale.y != 0f && (b.min.y < clip.y - hy || b.max.y > clip.y + hy)) return true;
			return false;
		}
	}

	void Init ()
	{
		if (mTrans != null) return;
		mTrans = transform;
		UIPanel[] panels = GetComponents<UIPanel>();
		mPanel = panels.Length > 0 ? panels[0] : null;
	}

	void Awake () { Init(); }

	void Start ()
	{
		Init();
		UpdateScrollbars(true);
		if (horizontalScrollBar != null) horizontalScrollBar.onChange += OnHorizontalBar;
		if (verticalScrollBar != null) verticalScrollBar.onChange += OnVerticalBar;
	}

	/// <summary>Brings the content back inside the clipped area, springing there or at once.</summary>
	public bool RestrictWithinBounds (bool instant)
	{
		Init();
		if (mPanel == null) return false;
		Bounds b = bounds;
		Vector3 constraint = mPanel.CalculateConstrainOffset(b.min, b.max);

		if (constraint.magnitude > 0.001f)
		{
			if (!instant && dragEffect == DragEffect.MomentumAndSpring)
			{
				SpringPanel.Begin(mPanel.gameObject, mTrans.localPosition + constraint, 13f);
			}
			else
			{
				MoveRelative(constraint);
				mMomentum = Vector3.zero;
			}
			return true;
		}
		return false;
	}

	public void DisableSpring ()
	{
		SpringPanel[] sp = GetComponents<SpringPanel>();
		if (sp.Length > 0) sp[0].enabled = false;
	}

	/// <summary>Sets the scroll bars from where the clipped area stands over the content.</summary>
	public void UpdateScrollbars (bool recalculateBounds)
	{
		Init();
		if (mPanel == null) return;

		if (horizontalScrollBar != null || verticalScrollBar != null)
		{
			if (recalculateBounds) mCalculatedBounds = false;
			Bounds b = bounds;
			Vector2 bmin = b.min;
			Vector2 bmax = b.max;
			Vector4 clip = mPanel.clipRange;
			float extentsX = clip.z * 0.5f;
			float extentsY = clip.w * 0.5f;
			Vector2 min = new Vector2(clip.x - extentsX, clip.y - extentsY);
			Vector2 max = new Vector2(clip.x + extentsX, clip.y + extentsY);

			mIgnoreCallbacks = true;
			if (horizontalScrollBar != null && bmax.x > bmin.x)
			{
				float contentSize = bmax.x - bmin.x;
				float viewSize = max.x - min.x;
				float contentMin = Mathf.Clamp01((min.x - bmin.x) / contentSize);
				float contentMax = Mathf.Clamp01((bmax.x - max.x) / contentSize);
				float contentPadding = contentMin + contentMax;
				horizontalScrollBar.barSize = 1f - contentPadding;
				horizontalScrollBar.scrollValue = (contentPadding > 0.001f) ? contentMin / contentPadding : 0f;
				if (viewSize >= contentSize) horizontalScrollBar.barSize = 1f;
			}
			if (verticalScrollBar != null && bmax.y > bmin.y)
			{
				float contentSize = bmax.y - bmin.y;
				float viewSize = max.y - min.y;
				float contentMin = Mathf.Clamp01((min.y - bmin.y) / contentSize);
				float contentMax = Mathf.Clamp01((bmax.y - max.y) / contentSize);
				float contentPadding = contentMin + contentMax;
				verticalScrollBar.barSize = 1f - contentPadding;
				verticalScrollBar.scrollValue = (contentPadding > 0.001f) ? 1f - contentMin / contentPadding : 0f;
				if (viewSize >= contentSize) verticalScrollBar.barSize = 1f;
			}
			mIgnoreCallbacks = false;
		}
		else if (recalculateBounds)
		{
			mCalculatedBounds = false;
		}
	}

	/// <summary>Scrolls so the clipped area stands at (x, y) of the content, each 0 (left, top) to 1 (right, bottom).</summary>
	public void SetDragAmount (float x, float y, bool updateScrollbars)
	{
		Init();
		if (mPanel == null) return;
		DisableSpring();

		Bounds b = bounds;
		if (b.min.x == b.max.x || b.min.y == b.max.y) return;
		Vector4 cr = mPanel.clipRange;

		float hx = cr.z * 0.5f;
		float hy = cr.w * 0.5f;
		float left = b.min.x + hx;
		float right = b.max.x - hx;
		float bottom = b.min.y + hy;
		float top = b.max.y - hy;

		if (mPanel.clipping == UIDrawCall.Clipping.SoftClip)
		{
			left -= mPanel.clipSoftness.x;
			right += mPanel.clipSoftness.x;
			bottom -= mPanel.clipSoftness.y;
			top += mPanel.clipSoftness.y;
		}

		float ox = Mathf.Lerp(left, right, x);
		float oy = Mathf.Lerp(top, bottom, y);

		if (!updateScrollbars)
		{
			Vector3 pos = mTrans.localPosition;
			if (scale.x != 0f) pos.x += cr.x - ox;
			if (scale.y != 0f) pos.y += cr.y - oy;
			mTrans.localPosition = pos;
		}

		if (scale.x != 0f) cr.x = ox;
		if (scale.y != 0f) cr.y = oy;
		mPanel.clipRange = cr;

		if (updateScrollbars) UpdateScrollbars(false);
	}

	/// <summary>Scrolls back to relativePositionOnReset, with the bounds measured anew.</summary>
	public void ResetPosition ()
	{
		mCalculatedBounds = false;
		SetDragAmount(relativePositionOnReset.x, relativePositionOnReset.y, false);
		SetDragAmount(relativePositionOnReset.x, relativePositionOnReset.y, true);
	}

	void OnHorizontalBar (UIScrollBar sb)
	{
		if (!mIgnoreCallbacks)
		{
			float x = (horizontalScrollBar != null) ? horizontalScrollBar.scrollValue : 0f;
			float y = (verticalScrollBar != null) ? verticalScrollBar.scrollValue : 0f;
			SetDragAmount(x, y, false);
		}
	}

	void OnVerticalBar (UIScrollBar sb)
	{
		if (!mIgnoreCallbacks)
		{
			float x = (horizontalScrollBar != null) ? horizontalScrollBar.scrollValue : 0f;
			float y = (verticalScrollBar != null) ? verticalScrollBar.scrollValue : 0f;
			SetDragAmount(x, y, false);
		}
	}

	/// <summary>Moves the content by relative (the clipped area stays over the same screen spot).</summary>
	public void MoveRelative (Vector3 relative)
	{
		Init();
		mTrans.localPosition += relative;
		if (mPanel != null)
		{
			Vector4 cr = mPanel.clipRange;
			cr.x -= relative.x;
			cr.y -= relative.y;
			mPanel.clipRange = cr;
		}
		UpdateScrollbars(false);
	}

	/// <summary>A press on the content starts a drag; the release lets it spring back inside and reports the end.</summary>
	public void Press (bool pressed)
	{
		if (!enabled || !gameObject.activeInHierarchy) return;
		Init();
		if (!pressed && mPressed)
		{
			mPressed = false;
			if (restrictWithinPanel && mPanel != null && mPanel.clipping != UIDrawCall.Clipping.None && dragEffect == DragEffect.MomentumAndSpring)
			{
				RestrictWithinBounds(false);
			}
			if (onDragFinished != null) onDragFinished();
		}
		else if (pressed && shouldMove)
		{
			mPressed = true;
			mMomentum = Vector3.zero;
			DisableSpring();
			mCalculatedBounds = false;
		}
	}

	/// <summary>Moves the content by the current touch's delta, scaled by scale, and builds momentum.</summary>
	public void Drag ()
	{
		if (!enabled || !mPressed || !gameObject.activeInHierarchy) return;
		// The content moves by the touch's screen delta times scale, whereas NGUI's
		// UIDraggablePanel moves it by the touch's travel across a world-space drag plane, raycast
		// from the camera.
		Vector2 delta = UICamera.currentTouch.delta;
		Vector3 offset = Vector3.Scale(new Vector3(delta.x, delta.y, 0f), scale);
		mMomentum = Vector3.Lerp(mMomentum, mMomentum + offset * (0.01f * momentumAmount), 0.67f);
		MoveRelative(offset);

		if (restrictWithinPanel && mPanel != null && mPanel.clipping != UIDrawCall.Clipping.None && dragEffect != DragEffect.MomentumAndSpring)
		{
			RestrictWithinBounds(true);
		}
	}

	void LateUpdate ()
	{
		if (mPressed || dragEffect == DragEffect.None) return;
		// Momentum decays on Time.deltaTime, so it stops while the time scale is 0, unlike NGUI's
		// UIDraggablePanel, which uses real time here.
		if (mMomentum.magnitude > 0.0001f)
		{
			MoveRelative(NGUIMath.SpringDampen(ref mMomentum, 9f, Time.deltaTime));
			if (restrictWithinPanel && mPanel != null && mPanel.clipping != UIDrawCall.Clipping.None) RestrictWithinBounds(false);
		}
		else
		{
			mMomentum = Vector3.zero;
		}
	}
}
