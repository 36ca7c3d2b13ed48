/*
 * Shows a mining countdown and a guide marker over world positions. startMining activates this
 * object, stores the completion callback and restarts a 3-second timer, then places the sprites
 * over the target. Update shrinks the cooling fill and, at zero, hides the object and runs the
 * callback. startLead builds a "mineLead" object with looping hand and circle animations the first
 * time, and later calls only reactivate it. onRoleMove keeps the marker over a moving point, and
 * endLead either hides or destroys it. Each placement converts a world point to screen space,
 * centres it on the screen and scales it by the UI camera's orthographic size.
 */
using System;
using UnityEngine;

public class MiningUiListener : MonoBehaviour
{
	public delegate void MiningCompete();

	public UISprite m_CoolingSprite;

	private MiningUiListener.MiningCompete m_CompleteDel;

	private readonly float m_MiningTime = 3f;

	public Transform m_SpriteTran;

	public Transform m_CoolingTran;

	private float m_CurrentTime;

	private Transform m_Lead;

	private void Start()
	{
	}

	public void startMining(MiningUiListener.MiningCompete del, Vector3 pos)
	{
		base.gameObject.SetActive(true);
		this.m_CompleteDel = del;
		// The timer is reset before the camera checks, so the countdown still runs even if
		// positioning is skipped.
		this.m_CurrentTime = this.m_MiningTime;
		FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
		if (mainScene == null)
		{
			return;
		}
		Camera sceneCamera = mainScene.getSceneCamera();
		if (sceneCamera == null)
		{
			return;
		}
		Camera uICamera = mainScene.getUICamera();
		if (uICamera == null)
		{
			return;
		}
		// Example: on a 1280×720 screen, a point at screen (840, 360) becomes (200, 0), which is
		// then multiplied by the UI camera's orthographic size.
		Vector3 a = sceneCamera.WorldToScreenPoint(pos);
		a.z = 0f;
		a.x -= Screen.width / 2f;
		a.y -= Screen.height / 2f;
		a *= uICamera.orthographicSize;
		if (this.m_SpriteTran != null)
		{
			this.m_SpriteTran.localPosition = a;
		}
		if (this.m_CoolingTran != null)
		{
			// The cooling sprite takes the same x and y but a fixed z of −10, unlike the sprite's
			// z of 0.
			this.m_CoolingTran.localPosition = new Vector3(a.x, a.y, -10f);
		}
	}

	public void stopMining()
	{
		base.gameObject.SetActive(false);
	}

	private void Update()
	{
		this.m_CurrentTime -= Time.deltaTime;
		// Unity does not call Update on an inactive object, so deactivating here stops the
		// countdown and the callback runs once per startMining.
		if (this.m_CurrentTime <= 0f)
		{
			base.gameObject.SetActive(false);
			if (this.m_CompleteDel != null)
			{
				this.m_CompleteDel();
			}
		}
		else if (this.m_CoolingSprite != null)
		{
			// Example: with 1.5 s left of 3, the fill is 0.5.
			this.m_CoolingSprite.fillAmount = this.m_CurrentTime / this.m_MiningTime;
		}
	}

	public void startLead(Vector3 pos)
	{
		if (this.m_Lead == null)
		{
			this.m_Lead = new GameObject("mineLead").transform;
			// The marker is parented to this object's parent rather than to this object, so hiding
			// the mining UI does not hide it.
			this.m_Lead.parent = base.transform.parent;
			this.m_Lead.localPosition = Vector3.zero;
			this.m_Lead.localRotation = Quaternion.identity;
			this.m_Lead.localScale = Vector3.one;
			UIAtlas uIAtlas = Resources.Load("ui/scene_main/guide Atlas", typeof(UIAtlas)) as UIAtlas;
			Transform hand = new GameObject("hand").transform;
			hand.parent = this.m_Lead;
			hand.localPosition = new Vector3(44f, -57f, 0f);
			hand.localRotation = Quaternion.identity;
			hand.localScale = Vector3.one;
			hand.gameObject.AddComponent<UISprite>().atlas = uIAtlas;
			SpriteAnimation handAnimation = hand.gameObject.AddComponent<SpriteAnimation>();
			handAnimation.is_loop = true;
			// SpriteAnimation appends a frame number to this key, cycling "shou_1" to "shou_3".
			handAnimation.key = "shou_";
			Transform circle = new GameObject("round").transform;
			circle.parent = this.m_Lead;
			circle.localPosition = Vector3.zero;
			circle.localRotation = Quaternion.identity;
			circle.localScale = Vector3.one;
			circle.gameObject.AddComponent<UISprite>().atlas = uIAtlas;
			SpriteAnimation circleAnimation = circle.gameObject.AddComponent<SpriteAnimation>();
			circleAnimation.is_loop = true;
			circleAnimation.key = "quan_";
		}
		else
		{
			this.m_Lead.gameObject.SetActive(true);
		}
		FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
		if (mainScene == null)
		{
			return;
		}
		Camera sceneCamera = mainScene.getSceneCamera();
		if (sceneCamera == null)
		{
			return;
		}
		Camera uICamera = mainScene.getUICamera();
		if (uICamera == null)
		{
			return;
		}
		Vector3 screenPos = sceneCamera.WorldToScreenPoint(pos);
		screenPos.z = 0f;
		screenPos.x -= Screen.width / 2f;
		screenPos.y -= Screen.height / 2f;
		screenPos *= uICamera.orthographicSize;
		this.m_Lead.localPosition = screenPos;
	}

	public void endLead(bool isDes)
	{
		if (this.m_Lead != null)
		{
			// Destroying also clears the reference, so the next startLead rebuilds the marker from
			// scratch.
			if (isDes)
			{
				UnityEngine.Object.Destroy(this.m_Lead.gameObject);
				this.m_Lead = null;
			}
			else
			{
				this.m_Lead.gameObject.SetActive(false);
			}
		}
	}

	public void onRoleMove(Vector3 pos)
	{
		// The marker is only moved while it exists and is active.
		if (this.m_Lead == null || !this.m_Lead.gameObject.activeSelf)
		{
			return;
		}
		FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
		if (mainScene == null)
		{
			return;
		}
		Camera sceneCamera = mainScene.getSceneCamera();
		if (sceneCamera == null)
		{
			return;
		}
		Camera uICamera = mainScene.getUICamera();
		if (uICamera == null)
		{
			return;
		}
		Vector3 screenPos = sceneCamera.WorldToScreenPoint(pos);
		screenPos.z = 0f;
		screenPos.x -= Screen.width / 2f;
		screenPos.y -= Screen.height / 2f;
		screenPos *= uICamera.orthographicSize;
		this.m_Lead.localPosition = screenPos;
	}
}
