using FallenTitan;
using UnityEngine;

/// <summary>
/// Window with reinforce and refine tabs; a tab opens only when its system is unlocked.
/// </summary>
public class UI_EquipPromote : MonoBehaviour
{
	private GameObject reinforceObj;

	private GameObject refineObj;

	private GameObject helpObj;

	private ForgeModel forgeModel;

	/// <summary>
	/// Shared between instances and cleared on destroy, so it never outlives the window.
	/// </summary>
	public static BagObject selectEquip;

	private void Awake()
	{
		Transform transform = base.transform.Find("Camera/Anchor");
		Transform transform2 = transform.Find("Panel");
		if (transform2 != null)
		{
			reinforceObj = transform2.gameObject;
		}
		transform2 = transform.Find("Panel (refine)");
		if (transform2 != null)
		{
			refineObj = transform2.gameObject;
		}
		transform2 = transform.Find("common/bk/help");
		if (transform2 != null)
		{
			helpObj = transform2.gameObject;
		}
		Helper.ChangeLabeText(transform, "common/bk/title", Localization.Localize("Forge title"));
		Helper.ChangeLabeText(transform, "common/top/refine/Label", Localization.Localize("refine title"));
		Helper.ChangeLabeText(transform, "common/top/reinforce/Label", Localization.Localize("Forge words 7"));
	}

	private void Start()
	{
		AdjustCamera();
		forgeModel = (ForgeModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Forge);
		// Without a forge model the window defaults to a non-forge system and opens on the refine
		// tab.
		SYSTEM_UNLOCK_LIST currentSys = SYSTEM_UNLOCK_LIST.NPG_INTENSIFY;
		if (forgeModel != null)
		{
			currentSys = forgeModel.currentSys;
		}
		// Locked tabs get a changed background color; the false argument queries unlock state
		// without the prompt that the click handlers request with true.
		bool enable = Guide_Model.SystemIsUnlock(82, false);
		if (!enable)
		{
			Transform transform = base.transform.Find("Camera/Anchor/common/top/refine/Background");
			Helper.ChangeSpriteColor(transform, true);
		}
		enable = Guide_Model.SystemIsUnlock(71, false);
		if (!enable)
		{
			Transform transform2 = base.transform.Find("Camera/Anchor/common/top/reinforce/Background");
			Helper.ChangeSpriteColor(transform2, true);
		}
		Transform transform3;
		// Only NPG_FORGE opens the reinforce tab; every other system opens refine.
		if (currentSys != SYSTEM_UNLOCK_LIST.NPG_FORGE)
		{
			transform3 = base.transform.Find("Camera/Anchor/common/top/refine");
			ClickRefine(transform3.gameObject);
		}
		else
		{
			transform3 = base.transform.Find("Camera/Anchor/common/top/reinforce");
			ClickReinforce(transform3.gameObject);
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
		bool isUnlock = Guide_Model.SystemIsUnlock(71, true);
		// The activeSelf check makes a second click on the open tab a no-op; reinforceObj must not
		// be null here.
		if (isUnlock && !reinforceObj.activeSelf)
		{
			GameObjectEnable(refineObj, false);
			// Help is shown only on the reinforce tab and hidden on refine.
			GameObjectEnable(helpObj, true);
			if (go != null)
			{
				UICheckbox component = go.GetComponent<UICheckbox>();
				if (component != null)
				{
					component.enabled = true;
					component.isChecked = true;
				}
			}
			GameObjectEnable(reinforceObj, true);
		}
	}

	private void ClickRefine(GameObject go)
	{
		bool isUnlock = Guide_Model.SystemIsUnlock(82, true);
		if (isUnlock && !refineObj.activeSelf)
		{
			GameObjectEnable(reinforceObj, false);
			GameObjectEnable(helpObj, false);
			if (go != null)
			{
				UICheckbox component = go.GetComponent<UICheckbox>();
				if (component != null)
				{
					component.enabled = true;
					component.isChecked = true;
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
			Transform transform = base.transform.Find("Camera");
			Camera component = transform.GetComponent<Camera>();
			float depth = component.depth;
			// Root camera draws on top at depth + 2, the left panel camera at + 1, and the common
			// camera at the original depth; all share one orthographic size.
			component.depth = depth + 2f;
			Camera component2 = transform.Find("Anchor/common").GetComponent<Camera>();
			component2.depth = depth;
			Camera component3 = transform.Find("Anchor/Panel/left/Camera").GetComponent<Camera>();
			component3.depth = depth + 1f;
			component2.orthographicSize = component.orthographicSize;
			component3.orthographicSize = component.orthographicSize;
		}
		catch (global::System.NullReferenceException ex)
		{
			Helper.LogError(ex.Message);
		}
	}
}
