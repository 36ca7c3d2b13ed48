/*
 * Runs a forge screen with two tabs, reinforce and refine, each a panel under Camera/Anchor. Awake
 * caches the panels and help button and sets the localized titles. Start sets camera depths,
 * recolours the backgrounds of locked tabs, and opens the tab the forge model marks as current.
 * OnDestroy clears the static selected equipment and resets the model. The click handlers check
 * the unlock again and swap the active panel.
 */
using FallenTitan;
using UnityEngine;

public class UI_EquipPromote : MonoBehaviour
{
	private GameObject reinforceObj;

	private GameObject refineObj;

	private GameObject helpObj;

	private ForgeModel forgeModel;

	/// <summary>
	/// Static, so it is shared across instances. OnDestroy clears it.
	/// </summary>
	public static BagObject selectEquip;

	private void Awake()
	{
		Transform anchor = base.transform.Find("Camera/Anchor");
		Transform part = anchor.Find("Panel");
		if (part != null)
		{
			reinforceObj = part.gameObject;
		}
		part = anchor.Find("Panel (refine)");
		if (part != null)
		{
			refineObj = part.gameObject;
		}
		part = anchor.Find("common/bk/help");
		if (part != null)
		{
			helpObj = part.gameObject;
		}
		Helper.ChangeLabeText(anchor, "common/bk/title", Localization.Localize("Forge title"));
		Helper.ChangeLabeText(anchor, "common/top/refine/Label", Localization.Localize("refine title"));
		Helper.ChangeLabeText(anchor, "common/top/reinforce/Label", Localization.Localize("Forge words 7"));
	}

	private void Start()
	{
		AdjustCamera();
		forgeModel = (ForgeModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Forge);
		// The default holds when no forge model exists. It is not NPG_FORGE, so the refine tab
		// opens.
		SYSTEM_UNLOCK_LIST currentSys = SYSTEM_UNLOCK_LIST.NPG_INTENSIFY;
		if (forgeModel != null)
		{
			currentSys = forgeModel.currentSys;
		}
		// Locked tabs stay clickable; only their background is recoloured, and the click handlers
		// recheck the lock.
		bool enable = Guide_Model.SystemIsUnlock(SYSTEM_UNLOCK_LIST.NPG_EQUIPREFIN, false);
		if (!enable)
		{
			Helper.ChangeSpriteColor(base.transform.Find("Camera/Anchor/common/top/refine/Background"), true);
		}
		enable = Guide_Model.SystemIsUnlock(SYSTEM_UNLOCK_LIST.NPG_FORGE, false);
		if (!enable)
		{
			Helper.ChangeSpriteColor(base.transform.Find("Camera/Anchor/common/top/reinforce/Background"), true);
		}
		Transform tab;
		if (currentSys != SYSTEM_UNLOCK_LIST.NPG_FORGE)
		{
			tab = base.transform.Find("Camera/Anchor/common/top/refine");
			ClickRefine(tab.gameObject);
		}
		else
		{
			tab = base.transform.Find("Camera/Anchor/common/top/reinforce");
			ClickReinforce(tab.gameObject);
		}
	}

	private void OnDestroy()
	{
		selectEquip = null;
		if (forgeModel != null)
		{
			forgeModel.ResetSys();
		}
	}

	private void ClickReinforce(GameObject go)
	{
		bool isUnlock = Guide_Model.SystemIsUnlock(SYSTEM_UNLOCK_LIST.NPG_FORGE, true);
		// Clicking the tab that is already open does nothing. reinforceObj must be found in Awake,
		// since it is read without a null check.
		if (isUnlock && !reinforceObj.activeSelf)
		{
			GameObjectEnable(refineObj, false);
			// The help button is shown only with the reinforce panel.
			GameObjectEnable(helpObj, true);
			if (go != null)
			{
				UICheckbox checkbox = go.GetComponent<UICheckbox>();
				if (checkbox != null)
				{
					checkbox.enabled = true;
					checkbox.isChecked = true;
				}
			}
			GameObjectEnable(reinforceObj, true);
		}
	}

	private void ClickRefine(GameObject go)
	{
		bool isUnlock = Guide_Model.SystemIsUnlock(SYSTEM_UNLOCK_LIST.NPG_EQUIPREFIN, true);
		// refineObj must exist here too, because it is read directly.
		if (isUnlock && !refineObj.activeSelf)
		{
			GameObjectEnable(reinforceObj, false);
			GameObjectEnable(helpObj, false);
			if (go != null)
			{
				UICheckbox checkbox = go.GetComponent<UICheckbox>();
				if (checkbox != null)
				{
					checkbox.enabled = true;
					checkbox.isChecked = true;
				}
			}
			GameObjectEnable(refineObj, true);
		}
	}

	private void GameObjectEnable(GameObject go, bool enable)
	{
		if (go != null)
		{
			go.SetActive(enable);
		}
	}

	private void AdjustCamera()
	{
		try
		{
			Transform cameraRoot = base.transform.Find("Camera");
			Camera rootCamera = cameraRoot.GetComponent<Camera>();
			float depth = rootCamera.depth;
			// Orders the cameras from a base depth d: common at d, left at d + 1, root at d + 2.
			// With d = 5 they become 5, 6 and 7.
			rootCamera.depth = depth + 2f;
			Camera commonCamera = cameraRoot.Find("Anchor/common").GetComponent<Camera>();
			commonCamera.depth = depth;
			Camera leftCamera = cameraRoot.Find("Anchor/Panel/left/Camera").GetComponent<Camera>();
			leftCamera.depth = depth + 1f;
			// Both child cameras copy the root's orthographic size so the layers line up.
			commonCamera.orthographicSize = rootCamera.orthographicSize;
			leftCamera.orthographicSize = rootCamera.orthographicSize;
		}
		catch (global::System.NullReferenceException ex)
		{
			Helper.LogError(ex.Message);
		}
	}
}
