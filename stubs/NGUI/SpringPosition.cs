// Stands in for NGUI's SpringPosition: springs an object to a target position over the frames.
using UnityEngine;

public class SpringPosition : MonoBehaviour
{
	public delegate void OnFinished (SpringPosition spring);

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public bool worldSpace = false;
	public bool ignoreTimeScale = false;
	public GameObject eventReceiver;
	public string callWhenFinished;
	public OnFinished onFinished;

	float mThreshold = 0f;

	void Update ()
	{
		Transform trans = transform;
		// ignoreTimeScale is never read: this stub always uses Time.deltaTime, while NGUI's
		// SpringPosition uses real time when ignoreTimeScale is set.
		float delta = Time.deltaTime;

		if (worldSpace)
		{
			if (mThreshold == 0f) mThreshold = (target - trans.position).magnitude * 0.001f;
			trans.position = NGUIMath.SpringLerp(trans.position, target, strength, delta);

			if (mThreshold >= (target - trans.position).magnitude)
			{
				trans.position = target;
				Finish();
			}
		}
		else
		{
			if (mThreshold == 0f) mThreshold = (target - trans.localPosition).magnitude * 0.001f;
			trans.localPosition = NGUIMath.SpringLerp(trans.localPosition, target, strength, delta);

			if (mThreshold >= (target - trans.localPosition).magnitude)
			{
				trans.localPosition = target;
				Finish();
			}
		}
	}

	void Finish ()
	{
		if (onFinished != null) onFinished(this);
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
		{
			eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
		}
		enabled = false;
	}

	/// <summary>Starts (or retargets) the spring on the object.</summary>
	static public SpringPosition Begin (GameObject go, Vector3 pos, float strength)
	{
		SpringPosition sp = go.GetComponent<SpringPosition>();
		if (sp == null) sp = go.AddComponent<SpringPosition>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;

		if (!sp.enabled)
		{
			sp.mThreshold = 0f;
			sp.enabled = true;
		}
		return sp;
	}
}
