/*
 * Fills an equipment detail panel for one item worn in the dress bag, chosen by its gmid and type
 * id. StartRead stores both ids and starts a coroutine. The coroutine loads the item's icon from
 * the pak files and then calls ShowOutfitDetails, which reads the item's rows from the local
 * game.db tables. That method writes name, forge level, refine and forge bonuses, base stats, set
 * bonuses and score into labels found by path, cloning a template label for each list row. A
 * durability request goes out through the EquipExtras model; ReceiveDurableForSingle records the
 * reply and sets a flag that the WaitForDurable coroutine polls. Start must run first, since it
 * fetches the model, opens the database and saves the scroll panel's position for ShowSuit to
 * restore.
 */
using FallenTitan;
using PBMessage;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Uses NGUI components (UILabel, UITable, UIPanel, SpringPanel) and builds label text with NGUI
/// colour tags such as [1EEC1D], where [-] ends the most recent colour.
/// </summary>
public class ForPanelCompared : MonoBehaviour
{
	/// <summary>
	/// Model that carries the durability and equipment-extra requests. It is set in Start, so
	/// StartRead must not run before Start.
	/// </summary>
	private EquipExtras_Model eqmodel;

	/// <summary>
	/// Item instance id set by StartRead. It finds the item in the dress bag, its forge and refine
	/// data, and its score entry.
	/// </summary>
	private long m_gmid;

	/// <summary>
	/// Equipment variety read from the type_equip row in ShowOutfitDetails. ShowSuit compares it
	/// with EquipVarity.Weapon to pick the weapon or the set layout, so it must be set before
	/// ShowSuit runs.
	/// </summary>
	private int m_equipvarity;

	/// <summary>
	/// Type id set by StartRead. It keys the type_equip row, the icon and the refine tables.
	/// </summary>
	private uint m_typeid;

	/// <summary>
	/// Set by ReceiveDurableForSingle when the durability reply arrives and polled by
	/// WaitForDurable. It is cleared before each new request so an older reply is not shown for a
	/// new item.
	/// </summary>
	private bool _receivefordurable;

	/// <summary>
	/// Current durability from the latest reply; WaitForDurable resets it to 0 once it has been
	/// shown.
	/// </summary>
	private int cur_single_durable;

	private float now_y_position;

	/// <summary>
	/// Last constructed instance. The constructor stores each new one here, and getinstance builds
	/// one only when none is stored.
	/// </summary>
	private static ForPanelCompared m_instance;

	private SmithyManager sm;

	private Equip_Extra_Info m_equipextra;

	/// <summary>
	/// Local position and clip range of "detail/Panel show" as saved in Start. ShowSuit restores
	/// both so the list opens at its first position.
	/// </summary>
	private Vector3 suitUILoc;

	private Vector4 suitUIClipR;

	private UIPanel suitUI;

	/// <summary>
	/// Spring component on the same panel. ShowSuit disables it before restoring the position, so
	/// the spring does not keep moving the panel.
	/// </summary>
	private SpringPanel suitUISPPanel;

	/// <summary>
	/// Fixed x of the value label that copythird places beside each title.
	/// </summary>
	private static readonly float X_POSITION = -420f;

	private ForPanelCompared()
	{
		ForPanelCompared.m_instance = this;
	}

	public static ForPanelCompared getinstance()
	{
		if (ForPanelCompared.m_instance == null)
		{
			ForPanelCompared.m_instance = new ForPanelCompared();
		}
		return ForPanelCompared.m_instance;
	}

	private static void OnPanelOutFinished(UITweener t)
	{
		t.gameObject.SetActive(false);
	}

	/// <summary>
	/// Registers this object with the model under GetEquipExtras and ReceiveDurableForSingle, which
	/// match the private handlers below. suitUI, which ShowSuit relies on, is set only when
	/// "detail/Panel show" exists.
	/// </summary>
	private void Start()
	{
		this.eqmodel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
		this.eqmodel.RegisterViewObject("GetEquipExtras", base.gameObject);
		this.eqmodel.RegisterViewObject("ReceiveDurableForSingle", base.gameObject);
		this.LoadDataFromDB();
		UILabel component = base.transform.Find("detail/first/score/Label up").GetComponent<UILabel>();
		component.text = Localization.Localize("outfitdetail stable 1");
		this.m_equipextra = Equip_Extra_Info.getinstance();
		Transform transform = base.transform.Find("detail/Panel show");
		if (transform != null)
		{
			this.suitUI = transform.GetComponent<UIPanel>();
			this.suitUISPPanel = transform.GetComponent<SpringPanel>();
			this.suitUILoc = this.suitUI.transform.localPosition;
			this.suitUIClipR = this.suitUI.clipRange;
		}
	}

	/// <summary>
	/// Opens game.db through LocalConifg; the later getLocalItem queries read from it. A failure is
	/// only logged, and Start ignores the returned result.
	/// </summary>
	private bool LoadDataFromDB()
	{
		bool result = LocalConifg.getInstance().open("game.db");
		if (!result)
		{
			Helper.LogError("open database failed");
		}
		return result;
	}

	/// <summary>
	/// Stores both ids before the coroutine starts, because the coroutine and ShowOutfitDetails
	/// read the fields rather than the parameters.
	/// </summary>
	public void StartRead(long gmid, uint typeid)
	{
		this.m_gmid = gmid;
		this.m_typeid = typeid;
		base.StartCoroutine(this.LoadIconAndReadDB(gmid, typeid));
	}

	/// <summary>
	/// Builds the icon path as "icon/" plus the type's m_objecticon and waits for the pak loader to
	/// fill the holder before assigning its texture. If the show node has no UITexture, the icon
	/// step is skipped with a log, but the details are still shown.
	/// </summary>
	private IEnumerator LoadIconAndReadDB(long gmid, uint typeid)
	{
		Transform find_show = base.gameObject.transform.Find("detail/first/GameObject contain/show");
		UITexture show_texture = find_show.GetComponent<UITexture>();
		if (show_texture == null)
		{
			Helper.LogError("Can't get the contain's texture");
		}
		else
		{
			Local_Type_Object type_obj = Local_Type_Object.getInstance();
			string icon_name = string.Join("/", new string[]
			{
				"icon",
				type_obj.GetObj(this.m_typeid).m_objecticon
			});
			find_show.transform.localScale = new Vector3(75f, 75f, 1f);
			TextureHolder holder = new TextureHolder();
			yield return base.StartCoroutine(PakFileManager.getInstance().getTextureFromPak(icon_name, holder));
			show_texture.mainTexture = holder.m_Texture;
		}
		this.ShowOutfitDetails();
		yield break;
	}

	/// <summary>
	/// Fills the sections in order: name, durability, refine, base stats, set, forge and score.
	/// Every exit after the first lookup asks the UITable to reposition, because sections are shown
	/// or hidden here and the table lays out its children again only when repositionNow is set.
	/// </summary>
	private void ShowOutfitDetails()
	{
		Transform transform = base.transform.Find("detail/Panel show");
		UITable uITable = (transform != null) ? transform.GetComponent<UITable>() : null;
		BagObject objectByGMID = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress).getObjectByGMID(this.m_gmid);
		ForExtraDetails forExtraDetails = new ForExtraDetails();
		forExtraDetails.roleid = FTPlayerLocal.roleInfo.m_RoleID;
		forExtraDetails.gmid = this.m_gmid;
		// Clears the reply flag before sending, so WaitForDurable (started at the end) waits for
		// the reply to this request.
		this._receivefordurable = false;
		this.eqmodel.notifyfunction("SendEquipSingleDurable", forExtraDetails);
		Forge_Info forge_Info = Forge_Info.GetInstance();
		localItem localItem;
		LocalConifg.getInstance().getLocalItem("type_equip", this.m_typeid, out localItem);
		Local_Type_Object local_Type_Object = Local_Type_Object.getInstance();
		Type_Object type_Object = local_Type_Object.GetObj(this.m_typeid);
		int forgeLevelByGmid = forge_Info.GetForgeLevelByGmid(this.m_gmid);
		if (type_Object != null)
		{
			// Example: name "Blade" at forge level 3 becomes s_color + "Blade[-][fcf923]+3[-] ";
			// at level 0 or below nothing is appended.
			string txt = type_Object.s_color + type_Object.m_name + "[-]" + ((forgeLevelByGmid <= 0) ? string.Empty : ("[fcf923]+" + forgeLevelByGmid + "[-] "));
			this.SetInfo(txt, "detail/first/Label name");
			Transform alreadyMark = base.transform.transform.Find("detail/first/GameObject contain/already");
			if (alreadyMark != null)
			{
				alreadyMark.gameObject.SetActive(true);
				UILabel component = alreadyMark.GetComponent<UILabel>();
				component.text = Localization.Localize("outfitdetail already");
			}
		}
		string text = string.Empty;
		if (localItem != null && localItem.read())
		{
			int maxDurability = localItem.getByColumnName("maxdurability", 0);
			// Shows only the maximum for now; WaitForDurable later replaces it with "current/max".
			this.SetInfo(maxDurability.ToString(), "detail/Panel show/list/Label durable");
			string str = Localization.Localize(string.Join(" ", new string[]
			{
				"professional",
				localItem.getByColumnName("profession", 0).ToString()
			}));
			// Red tag when the item does not suit the player's profession.
			if (!FTFunctionClass.WhetherProfessionSuit(this.m_typeid))
			{
				str = "[FF0202]" + str;
			}
			this.m_equipvarity = localItem.getByColumnName("equipvariety", 0);
			Transform transform3 = base.transform.Find("detail/Panel show/refine");
			if (transform3 != null)
			{
				Transform refineBlock = transform3;
				transform3 = base.transform.Find("detail/Panel show/refine/Label RefineLevel");
				UILabel refineLevelLabel = transform3.GetComponent<UILabel>();
				transform3 = base.transform.Find("detail/Panel show/refine/left");
				UILabel refineLabel = transform3.GetComponent<UILabel>();
				Smithy_Infor smithyInforByGMID = SmithyManager.GetInstance().GetSmithyInforByGMID(this.m_gmid, true);
				// The refine section is visible only for refine level above 0, yet its label and
				// the text used for the forge section are filled either way.
				refineBlock.gameObject.SetActive((smithyInforByGMID.RefineInfo.Level <= 0) ? false : true);
				refineLevelLabel.text = smithyInforByGMID.RefineInfo.Level + string.Empty;
				Profession profession = Utility.GetProfession(FTPlayerLocal.roleInfo.m_profession);
				List<float> equipProp = smithyInforByGMID.RefineInfo.GetEquipProp(this.m_typeid, profession);
				List<EquipProperty> epList = smithyInforByGMID.RefineInfo.GetEpList();
				List<float> equipReinforceProp = Smithy_LocalTable.GetEquipReinforceProp(this.m_typeid, epList, smithyInforByGMID.RefineInfo.GetReinforceLevel());
				string refineText = string.Empty;
				// Pairs two properties per line: five spaces follow an even index, a newline
				// follows an odd index, and nothing follows the last. Three properties give "A  1
				// B  2\nC  3". text gets the same layout from the reinforce values.
				// equipReinforceProp and epList must hold at least equipProp.Count entries.
				for (int i = 0; i < equipProp.Count; i++)
				{
					float reinforceValue = equipReinforceProp[i];
					EquipProperty equipProperty = epList[i];
					refineText = refineText + equipProperty.property + "  " + equipProperty.GetRefineValueAdd();
					text = text + equipProperty.property + "  " + reinforceValue;
					if (i < equipProp.Count - 1)
					{
						if (i % 2 != 0)
						{
							refineText += "\n";
							text += "\n";
						}
						else
						{
							refineText += "     ";
							text += "     ";
						}
					}
				}
				refineLabel.text = refineText;
			}
			Transform basicTemplate = base.transform.Find("detail/basic/left");
			if (basicTemplate == null)
			{
				Helper.LogError("Error ! Can't find left ");
				if (uITable != null)
				{
					uITable.repositionNow = true;
				}
				return;
			}
			// Activates the template, then destroys clones left from a previous item at once,
			// keeping only "left", so rows do not pile up.
			basicTemplate.gameObject.SetActive(true);
			XShowForDestroy[] componentsInChildren = base.transform.Find("detail/basic").GetComponentsInChildren<XShowForDestroy>();
			if (componentsInChildren != null)
			{
				for (int j = 0; j < componentsInChildren.Length; j++)
				{
					XShowForDestroy xShowForDestroy = componentsInChildren[j];
					if (xShowForDestroy.gameObject.name != "left")
					{
						UnityEngine.Object.DestroyImmediate(xShowForDestroy.gameObject);
					}
				}
			}
			int shownCount = 0;
			Transform parent = basicTemplate.transform.parent;
			float x = basicTemplate.transform.localPosition.x;
			// Stat columns start at index 13 and stop before the last column. A column shows only
			// with a value above 0: phyattack only for non-mages, magattack only for mages, any
			// other column always. Row n sits 33 units below row n-1, so the third shown stat is
			// at template y - 66.
			for (int k = 13; k < localItem.ColumnCount - 1; k++)
			{
				int byIndex = localItem.getByIndex(k, 0);
				if (byIndex > 0)
				{
					string value = localItem.getColumnNameByIndex(k).ToString();
					if ((value == "phyattack" && FTPlayerLocal.Instance().profession != Profession.P_MAGE) || (value == "magattack" && FTPlayerLocal.Instance().profession == Profession.P_MAGE) || (value != "phyattack" && value != "magattack"))
					{
						shownCount++;
						GameObject gameObject = UnityEngine.Object.Instantiate(basicTemplate.gameObject) as GameObject;
						// The clone is named after the fight attribute that SmithyManager returns
						// for the column name.
						gameObject.name = SmithyManager.GetInstance().GetFightAttributeByName(value).ToString();
						this.CloneLabel(gameObject, new Vector3(x, basicTemplate.transform.localPosition.y - (float)(33 * (shownCount - 1)), 0f), parent);
						UILabel statLabel = gameObject.GetComponent<UILabel>();
						statLabel.text = string.Join(string.Empty, new string[]
						{
							Localization.Localize(value),
							" +",
							byIndex.ToString()
						});
					}
				}
			}
			// Hides the template so only its clones show.
			basicTemplate.gameObject.SetActive(false);
		}
		localItem.close();
		Transform suitBlock = base.transform.Find("detail/Panel show/suit");
		// A set id of -1 means the item belongs to no set.
		if (objectByGMID.GetSuitProperty != -1)
		{
			suitBlock.gameObject.SetActive(true);
			this.ShowSuit();
		}
		else
		{
			suitBlock.gameObject.SetActive(false);
		}
		// The forge section is cleared like the base stats. It is shown only for forge level above
		// 0, with the level and the reinforce text built in the refine loop.
		Transform forgeTemplate = base.transform.Find("detail/Panel show/forge/left");
		if (forgeTemplate == null)
		{
			Helper.LogError("Error ! Can't find left ");
			if (uITable != null)
			{
				uITable.repositionNow = true;
			}
			return;
		}
		forgeTemplate.gameObject.SetActive(true);
		XShowForDestroy[] componentsInChildren2 = base.transform.Find("detail/Panel show/forge").GetComponentsInChildren<XShowForDestroy>();
		if (componentsInChildren2 != null)
		{
			for (int l = 0; l < componentsInChildren2.Length; l++)
			{
				XShowForDestroy xShowForDestroy2 = componentsInChildren2[l];
				if (xShowForDestroy2.gameObject.name != "left")
				{
					UnityEngine.Object.DestroyImmediate(xShowForDestroy2.gameObject);
				}
			}
		}
		int forgeLevel = forge_Info.GetForgeLevelByGmid(this.m_gmid);
		Transform forgeBlock = base.transform.Find("detail/Panel show/forge");
		forgeBlock.gameObject.SetActive(false);
		if (forgeLevel > 0)
		{
			forgeBlock.gameObject.SetActive(true);
			Transform transform9 = base.transform.Find("detail/Panel show/forge/Label_ForgeLevel");
			if (transform9 != null)
			{
				UILabel forgeLevelLabel = transform9.GetComponent<UILabel>();
				forgeLevelLabel.text = forgeLevel + string.Empty;
			}
			transform9 = base.transform.Find("detail/Panel show/forge/Label_ForgeDes");
			if (transform9 != null)
			{
				UILabel forgeDesLabel = transform9.GetComponent<UILabel>();
				forgeDesLabel.text = text + string.Empty;
			}
		}
		Equip_Info equip_Info = new Equip_Info();
		Transform scoreBlock = base.transform.Find("detail/first/score");
		// TryGetValue sets equip_Info to null when the gmid has no entry, replacing the instance
		// made above. Without an entry the score is hidden and the method returns before
		// WaitForDurable starts, so durability keeps the maximum shown earlier.
		this.m_equipextra.m_equip_extra.TryGetValue(objectByGMID.GMID, out equip_Info);
		if (equip_Info == null)
		{
			Helper.LogError("PLease check out");
			if (scoreBlock != null)
			{
				scoreBlock.gameObject.SetActive(false);
			}
			if (uITable != null)
			{
				uITable.repositionNow = true;
			}
			return;
		}
		if (equip_Info != null)
		{
			Helper.Log(string.Concat(new object[]
			{
				"m_typeid",
				this.m_typeid,
				"gmid",
				equip_Info.gmid,
				"grade ",
				equip_Info.grade
			}));
		}
		// A grade of 0 or below hides the score.
		if (equip_Info.grade == 0 || equip_Info.grade < 0)
		{
			if (scoreBlock != null)
			{
				scoreBlock.gameObject.SetActive(false);
			}
		}
		else
		{
			if (scoreBlock != null)
			{
				scoreBlock.gameObject.SetActive(true);
			}
			Transform scoreLabelNode = base.transform.Find("detail/first/score/Label score");
			if (scoreLabelNode != null)
			{
				UILabel scoreLabel = scoreLabelNode.GetComponent<UILabel>();
				scoreLabel.text = equip_Info.grade.ToString();
			}
		}
		// Started last so it can pick up the reply to the request sent near the top.
		base.StartCoroutine(this.WaitForDurable());
		if (uITable != null)
		{
			uITable.repositionNow = true;
		}
	}

	/// <summary>
	/// Marks slot "lighten posi" under parent_obj as worn by swapping its sprite; a missing slot is
	/// skipped.
	/// </summary>
	private void LightenSuitPosi(Transform parent_obj, int posi)
	{
		Transform transform = parent_obj.transform.Find("lighten " + posi);
		if (transform != null)
		{
			UISprite component = transform.GetComponent<UISprite>();
			component.spriteName = "icon_1";
		}
	}

	/// <summary>
	/// Codes 2 to 5 map to fixed RGB colours; any other code gives white.
	/// </summary>
	private Color ToColor(int color)
	{
		switch (color)
		{
		case 2:
			return Utility.RGBToColor(32, 163, 226);
		case 3:
			return Utility.RGBToColor(181, 57, 252);
		case 4:
			return Utility.RGBToColor(255, 118, 195);
		case 5:
			return Utility.RGBToColor(254, 137, 12);
		default:
			return Color.white;
		}
	}

	/// <summary>
	/// Restores the scroll panel saved in Start, counts worn pieces of the same set, names the set
	/// and builds one label per tier that has a matching type_equipsuitappend row. Weapons use the
	/// single tier 1 in the weapon block. Other items use tiers 2 to 8 in the defend block and
	/// reset slot sprites 1 to 8 before lighting the worn ones.
	/// </summary>
	private void ShowSuit()
	{
		if (this.suitUISPPanel != null)
		{
			this.suitUISPPanel.enabled = false;
		}
		this.suitUI.transform.localPosition = this.suitUILoc;
		this.suitUI.clipRange = this.suitUIClipR;
		BagObject objectByGMID = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress).getObjectByGMID(this.m_gmid);
		int wornCount = 0;
		int maxTier = 0;
		int minTier = 0;
		Transform suitBlock = base.gameObject.transform.Find("detail/Panel show/suit");
		Transform defendBlock = suitBlock.transform.Find("defend");
		Transform suitParts = suitBlock.transform.Find("suitPartUI");
		Transform weaponBlock = base.gameObject.transform.Find("detail/Panel show/weapon");
		Transform tierBlock = null;
		if (this.m_equipvarity == Convert.ToInt32(EquipVarity.Weapon))
		{
			suitBlock.gameObject.SetActive(false);
			weaponBlock.gameObject.SetActive(true);
			maxTier = 1;
			minTier = 1;
			tierBlock = weaponBlock.transform;
		}
		else
		{
			defendBlock.gameObject.SetActive(true);
			suitParts.gameObject.SetActive(true);
			weaponBlock.gameObject.SetActive(false);
			tierBlock = defendBlock.transform;
			maxTier = 8;
			minTier = 2;
			for (int i = 1; i < 9; i++)
			{
				Transform slotMarker = suitParts.transform.Find("lighten " + i);
				if (slotMarker != null)
				{
					UISprite component = slotMarker.GetComponent<UISprite>();
					component.spriteName = "label_11_1";
				}
			}
		}
		Bag bagByType = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress);
		// Counts every dress bag grid with the same set id (this item included) and lights the
		// slot whose number equals the grid index.
		for (int j = 0; j < bagByType.GridCount; j++)
		{
			BagObject gridByIndex = bagByType.getGridByIndex(j);
			if (gridByIndex != null && gridByIndex.GetSuitProperty != -1 && gridByIndex.GetSuitProperty == objectByGMID.GetSuitProperty)
			{
				wornCount++;
				this.LightenSuitPosi(suitParts, j);
			}
		}
		Transform weaponSuitName = weaponBlock.transform.Find("Label suitname");
		Transform weaponSuitIcon = weaponBlock.transform.Find("Sprite (icon_16)");
		localItem localItem;
		LocalConifg.getInstance().getLocalItem("type_equipsuit", (uint)objectByGMID.GetSuitProperty, out localItem);
		if (localItem != null && localItem.read())
		{
			string suitName = localItem.getByColumnName("name", string.Empty);
			if (tierBlock != null)
			{
				Transform suitNameNode = tierBlock.transform.Find("Label suitname");
				if (suitNameNode != null)
				{
					UILabel suitNameLabel = suitNameNode.GetComponent<UILabel>();
					// Armour shows the worn count against 8; for example, 3 pieces give "(3/8)". A
					// weapon (maxTier 1) instead shows its own icon and a fixed localized caption
					// on the weapon label.
					if (maxTier > 1)
					{
						suitNameLabel.text = string.Concat(new object[]
						{
							"[FFA71C]",
							suitName,
							"[1EEC1D](",
							wornCount,
							"/",
							maxTier,
							")"
						});
					}
					else
					{
						if (weaponSuitIcon != null)
						{
							weaponSuitIcon.gameObject.SetActive(true);
						}
						if (weaponSuitName != null)
						{
							weaponSuitName.gameObject.SetActive(true);
							UILabel weaponSuitNameLabel = weaponSuitName.GetComponent<UILabel>();
							weaponSuitNameLabel.text = "[FFA71C]" + Localization.Localize("outfitdetail stable 7");
						}
					}
				}
			}
		}
		localItem.close();
		Transform propertyTemplate = tierBlock.transform.Find("Label suitproperty");
		Transform numDesTemplate = tierBlock.transform.Find("Label NumDes");
		UILabel numDesLabel = null;
		if (numDesTemplate != null)
		{
			numDesLabel = numDesTemplate.GetComponent<UILabel>();
		}
		propertyTemplate.gameObject.SetActive(true);
		// Removes tier rows cloned for a previous item, keeping the template.
		XShowForDestroy[] componentsInChildren = tierBlock.GetComponentsInChildren<XShowForDestroy>();
		if (componentsInChildren != null)
		{
			for (int k = 0; k < componentsInChildren.Length; k++)
			{
				XShowForDestroy xShowForDestroy = componentsInChildren[k];
				if (xShowForDestroy.gameObject.name != "Label suitproperty")
				{
					UnityEngine.Object.DestroyImmediate(xShowForDestroy.gameObject);
				}
			}
		}
		Vector3 localPosition = propertyTemplate.transform.localPosition;
		// The loop's first pass closes this first query before any of its rows are read.
		string value = "select * from type_equipsuitappend where equipsuitid = " + objectByGMID.GetSuitProperty + " and suitnumber = 2";
		bool found = LocalConifg.getInstance().getLocalItem(value, out localItem);
		bool tierMatched = false;
		Transform lastRow = propertyTemplate;
		// One row per tier from minTier to maxTier inclusive. Each tier queries type_equipsuitappend for
		// that set and piece count.
		for (int l = minTier; l < maxTier + 1; l++)
		{
			string text = "(" + l + Localization.Localize("outfitdetail suit 1") + ")";
			string tierText = string.Empty;
			value = string.Concat(new object[]
			{
				"select * from type_equipsuitappend where equipsuitid = ",
				objectByGMID.GetSuitProperty,
				" and suitnumber = ",
				l
			});
			if (localItem != null)
			{
				localItem.close();
			}
			found = LocalConifg.getInstance().getLocalItem(value, out localItem);
			float x = 0f;
			int entryCount = 0;
			if (found && localItem != null)
			{
				while (localItem.read())
				{
					string entryText = string.Empty;
					int propertyId = localItem.getByColumnName("propertyid", 0);
					int propertyType = localItem.getByColumnName("propertytype", 0);
					int propertyProfession = localItem.getByColumnName("profession", 0);
					// Rows with profession -1 apply to every profession. Any matching row marks
					// the tier for display, even when it adds no text.
					if (propertyProfession == -1 || propertyProfession == (int)FTPlayerLocal.Instance().profession)
					{
						tierMatched = true;
						// Mages show buffs (type 1) and attribute ids 8, 11 and 13. Other
						// professions show buffs looked up by the buffid column and ids 7, 10 and
						// 12. Any other id adds no text.
						if (FTPlayerLocal.Instance().profession == Profession.P_MAGE)
						{
							if (propertyType == 1)
							{
								localItem buffItem;
								LocalConifg.getInstance().getLocalItem("type_buff_client", (uint)propertyId, out buffItem);
								if (buffItem != null)
								{
									while (buffItem.read())
									{
										// Each buff row read counts as one entry, but entryText
										// keeps only the last name read.
										entryCount++;
										string buffName = buffItem.getByColumnName("name", string.Empty);
										// Removes the first line break from a buff name so it fits
										// on one line. A break at index 0 is left as is, and entryText
										// stays empty.
										if (buffName.Contains("\n"))
										{
											int breakIndex = buffName.IndexOf("\n");
											if (breakIndex != 0)
											{
												entryText = buffName.Substring(0, breakIndex) + buffName.Substring(breakIndex + 1);
											}
										}
										else
										{
											entryText = buffItem.getByColumnName("name", string.Empty);
										}
									}
								}
							}
							else if (propertyId == 8 || propertyId == 11 || propertyId == 13)
							{
								entryCount++;
								entryText = Localization.Localize("enFightAttribute " + propertyId) + "+ " + localItem.getByColumnName("propertyvalue", 0);
							}
						}
						else if (propertyType == 1)
						{
							localItem buffItem;
							LocalConifg.getInstance().getLocalItem("type_buff_client", (uint)propertyId, "buffid", out buffItem);
							if (buffItem != null)
							{
								while (buffItem.read())
								{
									entryCount++;
									string buffName = buffItem.getByColumnName("name", string.Empty);
									if (buffName.Contains("\n"))
									{
										int breakIndex = buffName.IndexOf("\n");
										if (breakIndex != 0)
										{
											entryText = buffName.Substring(0, breakIndex) + buffName.Substring(breakIndex + 1);
										}
									}
									else
									{
										entryText = buffItem.getByColumnName("name", string.Empty);
									}
								}
							}
						}
						else if (propertyId == 7 || propertyId == 10 || propertyId == 12)
						{
							entryCount++;
							entryText = Localization.Localize("enFightAttribute " + propertyId) + "+ " + localItem.getByColumnName("propertyvalue", 0);
						}
						string colorTag = string.Empty;
						// Tiers up to the worn count are green and the rest grey. With 3 pieces
						// worn, tiers 2 and 3 are green and tiers 4 to 8 grey.
						if (l < wornCount || l == wornCount)
						{
							colorTag = "[1EEC1D]";
						}
						else
						{
							colorTag = "[959595]";
						}
						// The first entry is appended directly; later entries go on a new line.
						// The colour tag is prepended again for each row, so earlier tags remain
						// inside the text.
						if (entryCount == 1)
						{
							tierText = colorTag + tierText + entryText;
						}
						else
						{
							tierText = string.Concat(new string[]
							{
								colorTag,
								tierText,
								"\n",
								entryText
							});
						}
						// The tier caption, "(" + tier + localized suffix + ")", gets the same
						// colour tag.
						text = colorTag + text;
					}
				}
			}
			// Each shown tier is placed below the last placed row by that row's label height, with
			// the first measured from the template. Tiers with no matching row take no space.
			if (tierMatched)
			{
				float y = FTFunctionClass.ComputeLabelSize(lastRow.gameObject).y;
				x = localPosition.y - y;
				localPosition = new Vector3(localPosition.x, x, localPosition.z);
				lastRow = this.ShowSuitPropertyOneByOne(localPosition, propertyTemplate, l, tierText);
				if (numDesTemplate != null)
				{
					// A weapon has one tier, so its count caption goes on the existing label.
					// Other items get a clone at the same height as the tier row.
					if (this.m_equipvarity == Convert.ToInt32(EquipVarity.Weapon))
					{
						numDesLabel.gameObject.SetActive(true);
						numDesLabel.text = text;
					}
					else
					{
						Vector3 positon = new Vector3(numDesTemplate.transform.localPosition.x, x, numDesTemplate.transform.localPosition.z);
						this.ShowSuitNumOneByOne(positon, numDesTemplate, l, text);
					}
				}
				// Cleared so the next tier is judged on its own rows.
				tierMatched = false;
			}
		}
		localItem.close();
		propertyTemplate.gameObject.SetActive(false);
	}

	/// <summary>
	/// Clones the count label for tier i as "suitNum i" under the template's parent at the given
	/// position.
	/// </summary>
	private Transform ShowSuitNumOneByOne(Vector3 positon, Transform sample, int i, string show)
	{
		Transform parent = sample.transform.parent;
		GameObject gameObject = UnityEngine.Object.Instantiate(sample.gameObject) as GameObject;
		gameObject.name = "suitNum " + i;
		this.CloneLabel(gameObject.gameObject, positon, parent);
		UILabel component = gameObject.GetComponent<UILabel>();
		component.text = show;
		return gameObject.transform;
	}

	/// <summary>
	/// Like ShowSuitNumOneByOne, but names the clone "suit i". ShowSuit uses the returned transform
	/// to measure the height for the next tier.
	/// </summary>
	private Transform ShowSuitPropertyOneByOne(Vector3 positon, Transform sample, int i, string show)
	{
		Transform parent = sample.transform.parent;
		GameObject gameObject = UnityEngine.Object.Instantiate(sample.gameObject) as GameObject;
		gameObject.name = "suit " + i;
		this.CloneLabel(gameObject.gameObject, positon, parent);
		UILabel component = gameObject.GetComponent<UILabel>();
		component.text = show;
		return gameObject.transform;
	}

	/// <summary>
	/// Sets text on the UILabel at the given path under this object, returning silently when the
	/// node or label is missing.
	/// </summary>
	public void SetInfo(string txt, string labelname)
	{
		Transform transform = base.gameObject.transform.Find(labelname);
		if (transform == null)
		{
			return;
		}
		GameObject gameObject = transform.gameObject;
		if (gameObject == null)
		{
			return;
		}
		UILabel component = gameObject.GetComponent<UILabel>();
		if (component == null)
		{
			return;
		}
		component.text = txt;
	}

	/// <summary>
	/// Ends the "send" loading indicator and closes the property dialog.
	/// </summary>
	public void close()
	{
		Wait.stopWait("send");
		ShowProperyDialog.getInstance().close();
	}

	/// <summary>
	/// Shows the "send" loading indicator at a quarter of the screen width and half its height;
	/// with integer division, 1280x720 gives 320, 360. It then asks the model for extras with role
	/// id, gmid and type id as int. GetEquipExtras stops the indicator when the reply arrives.
	/// </summary>
	public void SendForEquipDetails()
	{
		Vector2 pos = new Vector2((float)(Screen.width / 4), (float)(Screen.height / 2));
		object[] message = new object[]
		{
			FTPlayerLocal.roleInfo.m_RoleID,
			this.m_gmid,
			(int)this.m_typeid
		};
		Wait.showLoad("send", null, false, pos, false, null, -1f);
		this.eqmodel.notifyfunction("RequestEquipExtras", message);
	}

	/// <summary>
	/// Checks the reply flag up to 100 times, 0.2 s apart, so it gives up after about 20 s and the
	/// label keeps the maximum. On a reply it shows "current/max" (for example "35/50") from the
	/// type_equip row, then clears the flag and the value.
	/// </summary>
	private IEnumerator WaitForDurable()
	{
		int i = 0;
		while (i < 100)
		{
			if (!this._receivefordurable)
			{
				yield return new WaitForSeconds(0.2f);
			}
			else
			{
				int single_max_durable = 0;
				Helper.Log(this.cur_single_durable + " cur_single_durable ");
				localItem equip_table;
				LocalConifg.getInstance().getLocalItem("type_equip", this.m_typeid, out equip_table);
				if (equip_table != null && equip_table.read())
				{
					single_max_durable = equip_table.getByColumnName("maxdurability", 0);
				}
				equip_table.close();
				Transform find_durable = base.gameObject.transform.Find("detail/Panel show/list/Label durable");
				UILabel durable_label = find_durable.GetComponent<UILabel>();
				durable_label.text = this.cur_single_durable + "/" + single_max_durable;
				this._receivefordurable = false;
				this.cur_single_durable = 0;
				break;
			}
			i++;
		}
		yield break;
	}

	/// <summary>
	/// Reply handler registered in Start. It only records the value, and WaitForDurable shows it.
	/// </summary>
	private void ReceiveDurableForSingle(GM_Result result)
	{
		this._receivefordurable = true;
		this.cur_single_durable = result.m_Result;
	}

	/// <summary>
	/// Loads the icon synchronously from the pak file as "icon/" + texturename, clearing the
	/// material first and setting the unlit transparent shader. A null target or a missing pak
	/// manager changes nothing.
	/// </summary>
	public void setTexture(UITexture m_ico, string texturename)
	{
		if (m_ico != null)
		{
			PakFileManager pakFileManager = PakFileManager.getInstance();
			if (pakFileManager == null)
			{
				return;
			}
			m_ico.material = null;
			m_ico.mainTexture = pakFileManager.getTextureFromPak("icon/" + texturename);
			m_ico.shader = Shader.Find("Unlit/Transparent Colored");
		}
	}

	/// <summary>
	/// Clones find_parent as a row named name, sets its sprite to name and places the value label
	/// at X_POSITION on the same y as the title. The colour tag is chosen by name, with [EF7139]
	/// for any unlisted name. Returns the value label's height so a caller can place the next row
	/// below.
	/// </summary>
	private float copythird(Transform find_parent, string name, float y_position, string the_value)
	{
		string colorTag = string.Empty;
		if (name == "fujia")
		{
			colorTag = "[00F0FF]";
		}
		else if (name == "qinaghua")
		{
			colorTag = "[FFF000]";
		}
		else if (name == "zhuijia")
		{
			colorTag = "[00FF30]";
		}
		else if (name == "baoshi")
		{
			colorTag = "[0098E8]";
		}
		else if (name == "fumo")
		{
			colorTag = "[C832FF]";
		}
		else if (name == "miaoshu")
		{
			colorTag = "[FFFFFF]";
		}
		else
		{
			colorTag = "[EF7139]";
		}
		GameObject gameObject = UnityEngine.Object.Instantiate(find_parent.gameObject) as GameObject;
		gameObject.name = name;
		gameObject.transform.parent = find_parent.transform.parent;
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.transform.localScale = Vector3.one;
		gameObject.gameObject.SetActive(true);
		Transform titleNode = gameObject.transform.Find("title");
		titleNode.transform.localPosition = new Vector3(0f, y_position, 0f);
		Transform iconNode = titleNode.transform.Find("Sprite property");
		UISprite iconSprite = iconNode.GetComponent<UISprite>();
		iconSprite.spriteName = name;
		Transform valueNode = gameObject.transform.Find("Label");
		valueNode.transform.localPosition = new Vector3(ForPanelCompared.X_POSITION, y_position, -5f);
		UILabel valueLabel = valueNode.GetComponent<UILabel>();
		valueLabel.text = colorTag + the_value;
		return FTFunctionClass.ComputeLabelSize(valueNode).y;
	}

	/// <summary>
	/// Sets the parent before position and scale, so the local values apply in the new parent's
	/// space. Every clone gets scale 18, 18, 1.
	/// </summary>
	private void CloneLabel(GameObject obj, Vector3 pos, Transform parent)
	{
		obj.transform.parent = parent;
		obj.SetActive(true);
		obj.transform.localPosition = pos;
		obj.transform.localScale = new Vector3(18f, 18f, 1f);
	}

	/// <summary>
	/// Reply handler for the RequestEquipExtras call made by SendForEquipDetails; it only ends the
	/// loading indicator.
	/// </summary>
	private void GetEquipExtras(PBMessage.GM_ExDressableData data)
	{
		Wait.stopWait("send");
	}
}
