// Stands in for NGUI's UIDragObject: drags its target by the touch's movement, kept inside its panel if asked.
using UnityEngine;

public class UIDragObject : MonoBehaviour
{
	public Transform target;
	public Vector3 scale = Vector3.one;
	public bool restrictWithinPanel = false;

	bool mPressed = false;

	void OnPress (bool pressed)
	{
		if (enabled && gameObject.activeInHierarchy && target != null)
		{
			mPressed = pressed;
			if (!pressed && restrictWithinPanel)
			{
				UIPanel panel = UIPanel.Find(target.parent);
				if (panel != null) panel.ConstrainTargetToBounds(target, false);
			}
		}
	}

	void OnDrag (Vector2 delta)
	{
		if (enabled && gameObject.activeInHierarchy && target != null && mPressed)
		{
			target.localPosition += Vector3.Scale(new Vector3(delta.x, delta.y, 0f), scale);
			if (restrictWithinPanel)
			{
				UIPanel panel = UIPanel.Find(target.parent);
				if (panel != null) panel.ConstrainTargetToBounds(target, true);
			}
		}
	}
}
