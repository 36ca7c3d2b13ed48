// Stands in for NGUI's SpringPanel: springs a clipped panel's content to a target position over the frames.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished ();

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public OnFinished onFinished;

	UIPanel mPanel;
	Transform mTrans;
	float mThreshold = 0f;
	UIDraggablePanel mDrag;

	void Init ()
	{
		if (mTrans != null) return;
		mTrans = transform;
		mPanel = GetComponent<UIPanel>();
		UIDraggablePanel[] drags = GetComponents<UIDraggablePanel>();
		mDrag = drags.Length > 0 ? drags[0] : null;
	}

	void Start () { Init(); }

	void Update ()
	{
		Init();
		// Time.deltaTime is used here, so the spring halts while the time scale is 0, unlike
		// NGUI's SpringPanel, which runs on real time.
		float delta = Time.deltaTime;

		if (mThreshold == 0f) mThreshold = (target - mTrans.localPosition).magnitude * 0.005f;

		bool trigger = false;
		Vector3 before = mTrans.localPosition;
		Vector3 after = NGUIMath.SpringLerp(before, target, strength, delta);

		if (mThreshold >= (after - target).magnitude)
		{
			after = target;
			enabled = false;
			trigger = true;
		}
		mTrans.localPosition = after;

		Vector3 offset = after - before;
		if (mPanel != null)
		{
			Vector4 cr = mPanel.clipRange;
			cr.x -= offset.x;
			cr.y -= offset.y;
			mPanel.clipRange = cr;
		}

		if (mDrag != null) mDrag.UpdateScrollbars(false);
		if (trigger && onFinished != null) onFinished();
	}

	/// <summary>Starts (or retargets) the spring on the panel's object.</summary>
	static public SpringPanel Begin (GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.mThreshold = 0f;
		sp.enabled = true;
		return sp;
	}
}
