/*
 * Scrolls queued system messages right to left across a clipped panel, with one component per
 * message. Start takes the head of the SystemMessage queue, shows its text and turns the
 * background on, which also lets Update move the label. Once the label has travelled its distance,
 * the component waits until the message's interval has passed since it started. It then spawns the
 * next Marquee on a clone of the sibling Label and destroys itself, or hides the background when
 * nothing is queued. The static lastMoveFinish stays false while a chain runs.
 */
using UnityEngine;
using System.Collections;

public class Marquee : MonoBehaviour {
	public static TipCameraController MainCamera;

	Transform cloneObj;
	
	SystemMessage message;
	SystemMessage nextMessage;
	/// <summary>
	/// Set once this instance has spawned its successor, so Destroy does not spawn a second one.
	/// </summary>
	bool nextAppear = false;
	/// <summary>
	/// Shared by all instances. Each Start sets it false, and only the last message of a chain sets
	/// it true again.
	/// </summary>
	public static bool lastMoveFinish = true;
	
	public UILabel label;
	
	bool move = false;
	
	/// <summary>
	/// Local units per second.
	/// </summary>
	float speed = 128;//滚动的速度

	public float scrollStartPos;
	public float scrollDistance;

	Transform scrollSprite;

	float now;
	// Use this for initialization
	void Start () {
		lastMoveFinish = false;
		Transform parent = transform.parent;
		cloneObj = parent.Find("Label");

		label = GetComponent<UILabel>();

		message = SystemMessage.GetMessageByIndex(0);
		if(message != null)
		{
			SystemMessage.Delete(0);
			nextMessage = SystemMessage.GetMessageByIndex(0);
			label.text = message.GetText();

			float panelWidth = NGUITools.FindInParents<UIPanel>(gameObject).clipRange.z;

			scrollStartPos = transform.localPosition.x;
			Vector2 size = Utility.ComputeLabelSize(label);
			float length = size.x;

			// End x is the start minus the clip width minus the label width, so the label travels
			// one panel width plus its own length. Example: start 0, panel 600 and label 400 give
			// -1000, about 7.8 s at 128 units/s.
			scrollDistance = scrollStartPos - panelWidth - length;

			// Start time that Move uses to enforce the message's interval.
			now = Time.time;
			ToggleBackground(true);
		}
	}

	void Update()
	{
		if(move)
			Move();
	}

	IEnumerator StartTimer()
	{
		yield return new WaitForSeconds(message.GetIntervalTime());
		if(!nextAppear) {
			NewMarquee();
		}
	}

	void Move()
	{
		transform.localPosition -= speed * Time.deltaTime * Vector3.right;
		// Stops 3 units past scrollDistance. If less than the interval has passed since Start, the
		// rest is waited out with the background hidden; otherwise the marquee ends now.
		if(transform.localPosition.x < scrollDistance - 3) {
			move = false;
			float haveRestTime = Time.time - now;
			uint time = message.GetIntervalTime();
			if(haveRestTime < time)
			{
				StartCoroutine(HaveRest((float)time - haveRestTime));
			}
			else
			{
				Destroy();
			}
		}
	}

	void NewMarquee()
	{
		if(SystemMessage.GetMessageLength() == 0)
			return;
		lastMoveFinish = false;
		nextAppear = true;



		GameObject go = MathOperation.Clone(cloneObj, "scroll label");
		go.AddComponent<Marquee>();
	}

	IEnumerator HaveRest(float time)
	{
		ToggleBackground(false);
		yield return new WaitForSeconds(time);
		Destroy();
	}

	/// <summary>
	/// Shares a name with Object.Destroy. The last call passes a GameObject and so reaches Unity's
	/// static overload.
	/// </summary>
	void Destroy()
	{
		if(SystemMessage.GetMessageLength() == 0 && nextMessage == null)
		{
			ToggleBackground(false);
			lastMoveFinish = true;
		}
		else if(!nextAppear)
		{
			NewMarquee();
		}
		Destroy(gameObject);
	}

	/// <summary>
	/// Enabling shows the panel, the scroll sprite and the tip camera, and sets move so Update
	/// scrolls. Disabling reverses all of these. The scroll sprite is found two parents up and
	/// cached.
	/// </summary>
	void ToggleBackground(bool enable)
	{
		if(scrollSprite == null) {
			scrollSprite = transform.parent.parent.Find("Sprite (scroll)");
		}

		UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
		if(panel != null)
			panel.enabled = enable;
		scrollSprite.gameObject.SetActive(enable);
		move = enable;
		if(enable)
			StartShow();
		else
			CloseShow();
	}

	void StartShow()
	{
		if (MainCamera != null)
		{
			MainCamera.SetShowCamera();
		}
	}

	void CloseShow()
	{
		if (MainCamera != null)
		{
			MainCamera.SetHideCamera();
		}
	}
}
