/*
 * Fills the trap battle result window. On Awake it turns auto battle off, caches the result sprite
 * and the reward page, and starts loading the player's model. Init is called from choosefb_model
 * once the window is open; it sets the win or lose sprite and lays out one cloned item per reward.
 * LoadRoleModel builds the body from the first four fashion slots, the equipped weapon and the
 * profession, and places it under the window's person node. Closing goes through CloseWindow, and
 * OnDestroy asks the choosefb model to remove the role effect.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using ZalveFen;
using FallenTitan;

public class activefb_account : MonoBehaviour 
{
	private UISprite battle_flag;
	private Transform page;
	private StringBuilder builder;
	private string m_player_layer = "Default";

	/// <summary>
	/// Model offsets indexed by the profession's base class (Utility.GetProfession), 0 to 3.
	/// </summary>
	private Vector3[] posArr = new Vector3[4]{new Vector3(-80, -210, -500), new Vector3(-80, -162, -500), new Vector3(-80, -132, -500), new Vector3(-80, -201, -500)};

	private void Awake()
	{
		if(FTPlayerLocal.Instance().autoBattle)
		{
			FTPlayerLocal.Instance().autoBattle = false;
		}

		battle_flag = transform.Find("Camera/Anchor/Panel/Win_scene/TowWin/winorlose/sprite_result").GetComponent<UISprite>();
		page = transform.Find("Camera/Anchor/Panel/Win_scene/TowWin/panel/Drag_panel/Page");
		
		// The localized title gets a space inserted after its first character.
		FTFunctionClass.ChangeLabeText(transform, "Camera/Anchor/Panel/Win_scene/TowWin/Bg/Label_Jiangli", Localization.Localize("everyday reward title").Insert(1, " "));

		StartCoroutine(LoadRoleModel());
	}

	public void Init(PBMessage.GM_TrapPVE_Result ack)
	{
		// Result 0 selects label_ZDJG_2; any other value selects label_ZDJG_1.
		string flag_texture = ack.result == 0 ? "label_ZDJG_2" : "label_ZDJG_1";
		if(battle_flag != null)
		{
			battle_flag.spriteName = flag_texture;
			battle_flag.MakePixelPerfect();
		}

		FTFunctionClass.ChangeLabeText(transform, "Camera/Anchor/Panel/Win_scene/TowWin/Button/ImageButtonok/Label_Quit", Localization.Localize("everyday reward sure"));

		if(ack.ObjectInfo != null && ack.ObjectInfo.Count > 0)
		{
			// The page shifts left by 65 per extra item while the items step 130 to the right,
			// which centres the row. For example, three rewards put the page at -130 and the items
			// at 0, 130 and 260, so they end up at -130, 0 and 130.
			page.localPosition = (ack.ObjectInfo.Count - 1) * 65 * Vector3.left;

			// The Item template is cloned once per reward, and each clone is named by its index.
			Transform item = page.Find("Item");
			for(int i=0; i<ack.ObjectInfo.Count; i++)
			{
				Transform item_clone = MathOperation.Clone(item, i.ToString()).transform;
				item_clone.localPosition += i * 130 * Vector3.right;
				PBMessage.GM_ActivityObject temp_object = ack.ObjectInfo[i];
				Type_Object obj = Local_Type_Object.getInstance().GetObj((uint)temp_object.objectid);
				if(obj != null)
				{
					// The count and name label is set only when the object id resolves to a known
					// type.
					Utility.InitStringBuilder(ref builder, temp_object.objectcount, obj.m_name);
					FTFunctionClass.ChangeLabeText(item_clone, "Label", builder.ToString());
				}
				UITexture icon = item_clone.Find("icon").GetComponent<UITexture>();
				Utility.SetTexture(obj, icon);
			}
		}
	}

	IEnumerator LoadRoleModel()
	{
		// Only the first four fashion slots are read, so the array needs at least four entries.
		int[] count = FTPlayerLocal.Instance().fashion;
		List<int> fashionlist = new List<int>();
		fashionlist.Add(count[0]);
		fashionlist.Add(count[1]);
		fashionlist.Add(count[2]);
		fashionlist.Add(count[3]);

		int m_weaponId = PlayerBagManager.getInstance().GetPlayerEquipWeaponID();

		Profession m_profession = Profession.P_WARRIOR;
		// If reading the profession throws, the coroutine stops and no model is shown.
		try
		{
			m_profession = (Profession)FTPlayerLocal.roleInfo.m_profession;
		}
		catch
		{
			yield break;	
		}

		Transform modelParent = transform.Find("Camera/Anchor/Panel/ModelPerson/Person");
		if(modelParent == null)
		{
			yield break;
		}

		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();

		// Waits until getFashionBody has filled the holder with the body object.
		yield return StartCoroutine(CharacterFashion.getFashionBody(holder, fashionlist, m_weaponId, m_profession));
		if(holder == null)
		{
			yield break;
		}

		GameObject m_Player_fbx = holder.obj;
		if(m_Player_fbx == null)
		{
			yield break;	
		}
		
		m_Player_fbx.transform.parent = modelParent;
		m_Player_fbx.name = "role";
		m_Player_fbx.transform.localPosition = Vector3.zero;
		m_Player_fbx.transform.localEulerAngles = Vector3.zero;
		m_Player_fbx.transform.localScale = Vector3.one;

		// The parent's offset is taken from posArr by base profession; the parent is then turned
		// 180 degrees about y and scaled by 215.
		modelParent.transform.localPosition = posArr[Utility.GetProfession()];
		modelParent.transform.localEulerAngles = new Vector3(0, 180, 0);
		modelParent.transform.localScale = new Vector3(215, 215, 215);

		m_Player_fbx.layer = LayerMask.NameToLayer(m_player_layer);

		m_Player_fbx.AddComponent<FTAddAnimationEnent>();

		yield break;
	}

	/// <summary>
	/// Opens the card window on the current scene before closing this window.
	/// </summary>
	private void ClickShowCard(GameObject go)
	{	
		GTScene scene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow(scene, "ui/scene_fbcardnew/OpenPlateNew", GTWindow.WindowLayer.SubWindow, typeof(FTWindowSmithy), null, true, true);

		GTWindowManager.closeWindow(this.gameObject);
	}


	/// <summary>
	/// Closes the window with its sound, returns to the city, then closes the material dialog.
	/// </summary>
	private void ReturnToCity()
	{
		CloseWindow();

		FTCharacterManager.GetManager().ReturnCity(false);

		ShowMaterialProperyDialog.getInstance().close();
	}

	private void OnDestroy()
	{
		// Asks the model to destroy the role effect spawned for the trap passed.
		BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_choosefb);
		if(model != null)
		{
			model.notifyfunction("DestroyRoleEffect",null);
		}
	}
	
	private void CloseWindow()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		// Closes the nearest GTWindow among this object's parents; nothing is closed if none is
		// found.
		GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
		if(window != null)
		{
			GTWindowManager.CloseWindow(ref window);
		}
	}
}
