/*
 * Shows a viewed player's profile window and keeps its three tab panels, its 3D model render and
 * its action buttons in step with the role data the view-profile model returns. Start shows a
 * "CreateRole" loading wait, reads the player id from ViewProfileManager and, through initdata,
 * registers with the view-profile and trade models and requests the role's data. UpdateAllRoleInfo
 * then fills the title, the equipment and fashion slots, the attribute labels and the gang text;
 * building the model stops the wait. Fashion grades read from game.db mark the suit-tier icons and
 * set currentactive, which ShowSuitProperty reads. The action buttons forward the cached
 * m_player_info to the chat, friend, union and mail features, and OnDestroy unregisters and clears
 * the manager's player data.
 */
using UnityEngine;
using System;
using System.Text;
using ZalveFen;
using System.Collections.Generic;
using FallenTitan;

public class ViewProfile_event_ui : MonoBehaviour
{
	/// <summary>
	/// Sibling panels under "Panel outfit": equipment, fashion (cloth) and attributes. The tab
	/// handlers keep exactly one of them active, and later lookups return early or skip when a
	/// panel is null.
	/// </summary>
	Transform m_equip_panel;
	Transform m_cloth_panel;
	Transform m_attribute_panel;

	/// <summary>
	/// Renders the role model. initdata finds it on the "show_3Dmodel" child, OnDrag rotates it,
	/// and CreatePlayerModel gives it fashion and weapon ids before changing the model.
	/// </summary>
	Create3DModelToShow m_create3D;

	/// <summary>
	/// Id of the profile being shown, read once in Start. It is compared with the local role id to
	/// pick the dialog flag in ViewPlayerEquip.
	/// </summary>
	int m_current_playerid;
	/// <summary>
	/// The view-profile model is unregistered in OnDestroy; the trade model registration made in
	/// initdata is not undone in this class.
	/// </summary>
	BaseModel m_model;
	BaseModel m_trade_model;
	/// <summary>
	/// Paths, relative to this transform, of the two UITextures that receive the model render. They
	/// are set in initdata and used in CreatePlayerModel.
	/// </summary>
	string outfit_camarapath;
	string cloth_camarapath;

	/// <summary>
	/// Set from the last UpdateAllRoleInfo. It stays null until then, and every action button does
	/// nothing while it is null.
	/// </summary>
	PBMessage.GM_CheckRoleInfo m_player_info;
	/// <summary>
	/// Last non-empty equipment list received. CreatePlayerModel reads it to choose the fashion
	/// pieces and the weapon.
	/// </summary>
	List<PBMessage.GMEquipInfo> equip_info;

	/// <summary>
	/// Fashion type id per fashion grid slot, where 0 means empty. It has four entries, so a packid
	/// -2 grid must lie in 0..3. It is not cleared between updates, so slots missing from a later
	/// list keep their old ids.
	/// </summary>
	List<int> m_FashionList = new List<int> { 0, 0, 0, 0 };

	/// <summary>
	/// Filled in initdata. Grade index 0..2 stands for grade values 2..4 (Updatefashionlevelicon
	/// subtracts 2), and place index 0..2 stands for fashion slots 0..2. Joined as "grade/place",
	/// they name child objects of the cloth panel, such as "rare/cloth".
	/// </summary>
	List<string> m_fashiongrade;
	List<string> m_fashionplace;

	/// <summary>
	/// Values follow m_fashiongrade shifted by one, which is why UpdatefashionActive casts
	/// gradeindex + 1. activenull means no tier has been found fully active.
	/// </summary>
	enum fashion_activelevel
	{
		activenull,
		activeconmon,
		activehigh,
		activerare
	}
	/// <summary>
	/// Written only by UpdatefashionActive, which leaves it unchanged when no tier is fully active.
	/// ShowSuitProperty reads it to decide whether to open the popup and how many suit rows to
	/// show.
	/// </summary>
	fashion_activelevel currentactive = fashion_activelevel.activenull;
	// Use this for initialization
	protected void Start ()
	{
        // The wait key "CreateRole" is shared with CreatePlayerModel and CloseWindow, which stop
        // it. The player id must be read before initdata, because initdata only sends the request
        // when the id is positive.
        Wait.showLoad("CreateRole", new Vector2(250f, 320f));
        m_current_playerid = ViewProfileManager.GetInstance().GetPlayerID();
		initdata();
	}

	void testscripte()
	{
		Transform m_room_art = this.transform.Find("Camera/Anchor/Panel outfit/Sprite BK");
		if(m_room_art != null)
		{

		}
	}
	// Update is called once per frame
	void Update ()
	{
		
	}

	/// <summary>
	/// Drag deltas on this object turn the rendered model; m_create3D must already be set by
	/// initdata.
	/// </summary>
	void OnDrag(Vector2 delta)
	{
		m_create3D.RotateModel(delta);
	}

	/// <summary>
	/// Called with 47 for the equipment tab and after each data refresh, and with 36 for the
	/// fashion tab. The orthographic size and light intensity are fixed values. Nothing happens
	/// while m_create3D is null.
	/// </summary>
	void CreateRoleModelTexture(float fieldofview)
	{
		if(m_create3D != null)
		{
			Camera cameramodel = m_create3D.transform.Find("ModelCamera").GetComponent<Camera>();
			cameramodel.fieldOfView = fieldofview;
			cameramodel.orthographicSize = 0.18f;

			Light modelLight = m_create3D.transform.Find("ModelLight").GetComponent<Light>();
			modelLight.intensity = 0.25f;
		}
	}

	void CreatePlayerModel(int professionid)
	{
		if(m_create3D != null)
		{
			// Built fresh on each call from equip_info, so fashion pieces worn in an earlier
			// profile are not carried over. Example: {packid -2, grid 1, type 5001} and {packid
			// -1, grid 0, type 300} give {0, 5001, 0, 0} and weapon 300.
			List<int> fashionlist = new List<int>{ 0, 0, 0, 0};
			int ownweaponId =0;
            if (equip_info != null)
            {
                for (int i = 0; i < equip_info.Count; i++)
                {
                    PBMessage.GMEquipInfo info = equip_info[i];

                    // A packid -2 entry's grid indexes this four-slot list directly, so it must
                    // lie in 0..3.
                    if (info.packid == -2)
                    {
                        fashionlist[info.grid] = equip_info[i].type;
                    }

                    if (info.packid == -1 && info.grid == 0)
                    {
                        ownweaponId = info.type;
                    }
                }
            }
			
			m_create3D.SetFashionList = fashionlist;
			// A weapon id of 0 leaves whatever weapon id the renderer already holds.
			if (ownweaponId != 0)
				m_create3D.SetWeaponId = ownweaponId;

			// Model construction and texture assignment run as coroutines. The wait below is
			// stopped as soon as they are started, not when they finish.
			StartCoroutine(m_create3D.ChangeModel((Profession)professionid, true));

			UITexture m_player_outfittexture = null;
			UITexture m_player_clothtexture = null;

			// If a texture path is not found, setTexture receives null for that texture.
			Transform texture_outfit_trans = this.transform.Find(outfit_camarapath);
			if(texture_outfit_trans != null)
			{
				m_player_outfittexture = texture_outfit_trans.GetComponent<UITexture>();
			}

			Transform texture_cloth_trans = this.transform.Find(cloth_camarapath);
			if(texture_cloth_trans != null)
			{
				m_player_clothtexture = texture_cloth_trans.GetComponent<UITexture>();
			}

			if (m_create3D != null)
            {
                StartCoroutine(m_create3D.setTexture(m_player_outfittexture));
                StartCoroutine(m_create3D.setTexture(m_player_clothtexture));
			}

            Wait.stopWait("CreateRole");
        }
	}

	/// <summary>
	/// Registers this object with the view-profile model under the name of the UpdateAllRoleInfo
	/// handler. The role data is requested only for a positive player id; otherwise nothing fills
	/// the window. It also caches the panels, fixes the render paths and builds the fashion lookup
	/// tables.
	/// </summary>
	void initdata()
	{
		m_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ViewProfile);
		if(m_model != null)
		{
            m_model.RegisterViewObject("UpdateAllRoleInfo", this.gameObject);
            if (m_current_playerid > 0)
            {
                m_model.notifyfunction("SendRoleAllInfoMsg", m_current_playerid);
            }
		}

		m_trade_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Trade);
		if(m_trade_model != null)
		{
			m_trade_model.RegisterViewObject("ReceiveBeginTrade", this.gameObject);
		}
		outfit_camarapath = "Camera/Anchor/Panel outfit/Panel/role_texture";
		cloth_camarapath = "Camera/Anchor/Panel outfit/Panel cloth/role_texture";

		m_equip_panel = this.transform.Find("Camera/Anchor/Panel outfit/Panel");
		m_cloth_panel = this.transform.Find("Camera/Anchor/Panel outfit/Panel cloth");
		m_attribute_panel = this.transform.Find("Camera/Anchor/Panel outfit/Panel property");
		
		// The "show_3Dmodel" child must exist here, because GetComponent is called on the result
		// of Find without a null check.
		m_create3D = this.gameObject.transform.Find("show_3Dmodel").GetComponent<Create3DModelToShow>();

		// Opens on the equipment tab, the same state Btn_equip_Onclicked produces, apart from the
		// camera settings.
		if (m_equip_panel != null)
		{
			m_equip_panel.gameObject.SetActive(true);
		}
		if (m_cloth_panel != null)
		{
			m_cloth_panel.gameObject.SetActive(false);
		}
		if (m_attribute_panel != null)
		{
			m_attribute_panel.gameObject.SetActive(false);
		}

		m_fashiongrade = new List<string>();
		m_fashiongrade.Add("normal");
		m_fashiongrade.Add("level_up");
		m_fashiongrade.Add("rare");

		m_fashionplace = new List<string>();
		m_fashionplace.Add("head");
		m_fashionplace.Add("cloth");
		m_fashionplace.Add("trouse");
	}

	/// <summary>
	/// Order matters. Equipment must be stored before the properties step, because
	/// SetDisplayRolePropertyInfo builds the model from the equip_info set by
	/// SetDisplayRoleEquipInfo. A null result is ignored.
	/// </summary>
	void UpdateAllRoleInfo(PBMessage.GM_OtherPlayerResult pdata)
	{
		if (pdata != null)
		{
			//更新称号
			SetDisplayRoleTitleInfo(pdata.title);
			//装备信息
			SetDisplayRoleEquipInfo(pdata.equip);
			//人物属性
			SetDisplayRolePropertyInfo(pdata);
			//帮派信息
			SetDisplayRoleGangeInfo(pdata.ganginfo);
		}
	}
	
	/// <summary>
	/// Each tab handler plays the open sound, activates one panel, hides the others and closes the
	/// suit-property popup. The equipment tab also restores the model's field of view to 47.
	/// </summary>
	void Btn_equip_Onclicked(GameObject obj)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

		if (m_equip_panel != null)
		{
			m_equip_panel.gameObject.SetActive(true);
		}
		if (m_cloth_panel != null)
		{
			m_cloth_panel.gameObject.SetActive(false);
		}

		if (m_attribute_panel != null)
		{
			m_attribute_panel.gameObject.SetActive(false);
		}
		OpenClosePanelproperty(false);

		CreateRoleModelTexture(47f);
	}
	/// <summary>
	/// The fashion tab narrows the model's field of view to 36.
	/// </summary>
	void Btn_cloth_Onclicked(GameObject obj)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

		if (m_equip_panel != null)
		{
			m_equip_panel.gameObject.SetActive(false);
		}
		if (m_cloth_panel != null)
		{
			m_cloth_panel.gameObject.SetActive(true);
		}

		if (m_attribute_panel != null)
		{
			m_attribute_panel.gameObject.SetActive(false);
		}
		OpenClosePanelproperty(false);

		CreateRoleModelTexture(36f);
	}

	/// <summary>
	/// The attribute tab leaves the model camera as the last tab set it.
	/// </summary>
	void Btn_attribute_Onclicked(GameObject obj)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

		if (m_equip_panel != null)
		{
			m_equip_panel.gameObject.SetActive(false);
		}
		if (m_cloth_panel != null)
		{
			m_cloth_panel.gameObject.SetActive(false);
		}

		if (m_attribute_panel != null)
		{
			m_attribute_panel.gameObject.SetActive(true);
		}
		OpenClosePanelproperty(false);
	}

	/// <summary>
	/// A null or empty list returns at once and keeps the previous equip_info and slot visuals.
	/// packid -1 entries go to the equipment panel button for their grid and are collected for
	/// ViewProfileManager. packid -2 entries go to the fashion panel button and into m_FashionList.
	/// Afterwards the fashion grades are refreshed and both lists are handed to the manager.
	/// </summary>
	void SetDisplayRoleEquipInfo(List<PBMessage.GMEquipInfo> pdata)
	{
        if (pdata != null && pdata.Count > 0)
        {
            equip_info = pdata;
        }
        else
        {
            return;
        }
        List<PBMessage.GMEquipInfo> list = new List<PBMessage.GMEquipInfo>();

        for (int i = 0; i < pdata.Count; i++)
        {
            PBMessage.GMEquipInfo info = pdata[i];
            // Entries with any other packid, or null entries, keep an empty path when passed to
            // ShowItemInfo.
            string item = string.Empty;

            if (info != null && info.packid == -1)
            {
                list.Add(info);
                item="Camera/Anchor/Panel outfit/Panel/Image Button " + info.grid.ToString();
            }
            else if (info != null && info.packid == -2)
            {
                item = "Camera/Anchor/Panel outfit/Panel cloth/Image Button " + info.grid.ToString();
                m_FashionList[info.grid] = info.type;
            }
            

            ShowItemInfo(item, info);
        }
        ShowFashionLevel(m_FashionList);
        ViewProfileManager.GetInstance().SetPlayerFashionList(m_FashionList);
        ViewProfileManager.GetInstance().SetPlayerEquipInfo(list);
	}

	/// <summary>
	/// The icon, frame and backing sprites are updated only when all three children exist. The
	/// frame and backing sprite names come from the item's colour, for example colour 3 gives
	/// "kuang_3" and "kuangdi_3". An unknown type id returns before either the visuals or the goods
	/// info are set.
	/// </summary>
	void ShowItemInfo(string item_path, PBMessage.GMEquipInfo m_info)
	{
		Transform item = this.transform.Find(item_path);
		if(item != null)
		{
			Type_Object type_obj = Local_Type_Object.getInstance().GetObj((uint)m_info.type);
			if(type_obj == null) return;
			Transform icon_tran = item.Find("dragitem/icon");
			Transform kuang_tran = item.Find("dragitem/Sprite color");
			Transform disable_color = item.Find("dragitem/euqbuttom");
			if(icon_tran != null && kuang_tran != null && disable_color != null)
			{
				UITexture sprite_texture = icon_tran.GetComponent<UITexture>();
				if(sprite_texture != null)
				{
					string path = "icon/" + type_obj.m_objecticon;
					sprite_texture.mainTexture = PakFileManager.getInstance().getTextureFromPak(path);
				}
				
				UISprite bg_texture = kuang_tran.GetComponent<UISprite>();
				if(bg_texture != null)
				{
					bg_texture.spriteName = "kuang_" + type_obj.m_color;
				}
				
				UISprite disable_texture = disable_color.GetComponent<UISprite>();
				if(disable_texture != null)
				{
					disable_texture.spriteName = "kuangdi_" + type_obj.m_color;
					disable_texture.gameObject.SetActive(true);
				}
			}

			// The stored gmid, packid and type id are read back by ViewPlayerEquip and
			// ViewPlayerFashion when the slot is clicked.
			ItemGoodsInfo goodsobj = item.GetComponent<ItemGoodsInfo>();
			if(goodsobj != null)
			{
				ItemInfo info = new ItemInfo();
				info.gimd = m_info.gmid;
				info.packid = m_info.packid;
				info.typeid = m_info.type;
				goodsobj.SetGoodsInfo(info);
			}
		}
	}

	void SetDisplayRoleTitleInfo(int titleid)
	{
		Transform title_trans = this.transform.Find("Camera/Anchor/Panel outfit/Panel/Label title");
		if(title_trans != null)
		{
			// The label is switched off while its text is replaced and switched back on, so it
			// ends active even if it started hidden.
			title_trans.gameObject.SetActive(false);

			UILabel label_title = title_trans.GetComponent<UILabel>();
			if(label_title != null)
			{
				label_title.text = Advance_Local.AdvanceTitle(titleid);
			}

			title_trans.gameObject.SetActive(true);
		}
	}

	void SetDisplayRoleGangeInfo(PBMessage.GM_GangInfoResult pdata)
	{
		if(m_attribute_panel == null)
			return;
		Transform gange_trans = m_attribute_panel.Find("Panel/six/Label property");
		if(gange_trans != null)
		{
			UILabel label_gange = gange_trans.GetComponent<UILabel>();
			if(label_gange != null)
			{
				// A gang shows its name with the job number on a second line. A null result or an
				// empty name shows the two localized no-gang lines instead.
				if (pdata != null && pdata.gangname != null && pdata.gangname != string.Empty)
				{
					label_gange.text = pdata.gangname + "\n" + pdata.gangjob.ToString();
				}
				else
				{
					label_gange.text = Localization.Localize("PlayerIsNoGang") + "\n" + Localization.Localize("PlayerIsNoGangJob");
				}
			}
		}
	}

	void SetDisplayRolePropertyInfo(PBMessage.GM_OtherPlayerResult pdata)
	{
		// The role info is cached and the model is built before the attribute-panel check, so the
		// model and button data still update when that panel is missing.
		m_player_info = pdata.roleinfo;
        CreatePlayerModel(pdata.roleinfo.profession);
        CreateRoleModelTexture(47f);

        if (m_attribute_panel == null)
			return;
		
		Transform trans = null;

		// Each block pairs a "Label" of localized names with a "Label property" of values. Lines
		// match by position, so both builders must keep the same order and line count.
		Helper.ChangeLabeText(m_attribute_panel, "Panel/first/level", pdata.roleinfo.level.ToString());
		Helper.ChangeLabeText(m_attribute_panel, "Panel/first/name", pdata.roleinfo.name.ToString());
		Helper.ChangeLabeText(m_attribute_panel, "Panel/first/profession", Localization.Localize("professional " + pdata.roleinfo.profession));
		Helper.ChangeLabeText(m_attribute_panel, "Panel/first/viplevel", pdata.viplevel.ToString());

		StringBuilder strbulid = new StringBuilder();
		strbulid.Append(Localization.Localize("experience 0"));
		strbulid.Append("\n");
		strbulid.Append(Localization.Localize("experience 1"));
		strbulid.Append("\n");
		strbulid.Append(Localization.Localize("hp"));

		Helper.ChangeLabeText(m_attribute_panel, "Panel/second/Label", strbulid.ToString());
		
		// The next-level experience is looked up by the role's level. If the table or that level
		// is missing, 0 is shown.
		long nexvalue = 0;
		LocalExpInfo localexpinfo = LocalExpInfo.getinstance();
		if(localexpinfo != null && localexpinfo.m_exp != null)
		{
			playerlocalexp local_exp;
			if(localexpinfo.m_exp.ContainsKey((uint)pdata.roleinfo.level) &&
			   localexpinfo.m_exp.TryGetValue((uint)pdata.roleinfo.level, out local_exp))
			{
				nexvalue = local_exp.nex_value;
			}
		}
		
		StringBuilder strbulid_value = new StringBuilder();
		strbulid_value.Append(pdata.roleinfo.exp.ToString());
		strbulid_value.Append("\n");
		strbulid_value.Append(nexvalue.ToString());
		strbulid_value.Append("\n");
		strbulid_value.Append(pdata.roleinfo.hpnow);
		Helper.ChangeLabeText(m_attribute_panel, "Panel/second/Label property", strbulid_value.ToString());

		StringBuilder strbulid_one = new StringBuilder();
		strbulid_one.Append(Localization.Localize("phyattack"));
		strbulid_one.Append("\n");
		strbulid_one.Append(Localization.Localize("phycritical"));
		strbulid_one.Append("\n");
		strbulid_one.Append(Localization.Localize("hit"));
		strbulid_one.Append("\n");
		strbulid_one.Append(Localization.Localize("magresistance"));
		Helper.ChangeLabeText(m_attribute_panel, "Panel/third/Label", strbulid_one.ToString());

		StringBuilder strbulid_value_one = new StringBuilder();
		strbulid_value_one.Append(pdata.roleinfo.phyattack);
		strbulid_value_one.Append("\n");
		// Percent attributes are shown as the raw value plus a computed rate; the index selects
		// the rate rule inside CalculateRate.
		strbulid_value_one.Append(TriggerAttributeProbability(12, pdata.roleinfo.phycritical, pdata.roleinfo.level));
		strbulid_value_one.Append("\n");
		strbulid_value_one.Append(TriggerAttributeProbability(14, pdata.roleinfo.hit, pdata.roleinfo.level));
		strbulid_value_one.Append("\n");
		strbulid_value_one.Append(pdata.roleinfo.magresistance);
		Helper.ChangeLabeText(m_attribute_panel, "Panel/third/Label property", strbulid_value_one.ToString());

		StringBuilder strbulid_two = new StringBuilder();
		strbulid_two.Append(Localization.Localize("phydefense"));
		strbulid_two.Append("\n");
		strbulid_two.Append(Localization.Localize("magdefense"));
		strbulid_two.Append("\n");
		strbulid_two.Append(Localization.Localize("dodge"));
		strbulid_two.Append("\n");
		strbulid_two.Append(Localization.Localize("bocking"));
		strbulid_two.Append("\n");
		strbulid_two.Append(Localization.Localize("hprecover"));
		Helper.ChangeLabeText(m_attribute_panel, "Panel/four/Label", strbulid_two.ToString());

		StringBuilder strbulid_value_two = new StringBuilder();
		strbulid_value_two.Append(TriggerAttributeProbability(10, pdata.roleinfo.phydefense, pdata.roleinfo.level));
		strbulid_value_two.Append("\n");
		strbulid_value_two.Append(TriggerAttributeProbability(11, pdata.roleinfo.magdefense, pdata.roleinfo.level));
		strbulid_value_two.Append("\n");
		strbulid_value_two.Append(TriggerAttributeProbability(15, pdata.roleinfo.dodge, pdata.roleinfo.level));
		strbulid_value_two.Append("\n");
		strbulid_value_two.Append(TriggerAttributeProbability(16, pdata.roleinfo.blocking, pdata.roleinfo.level));
		strbulid_value_two.Append("\n");
		strbulid_value_two.Append(pdata.roleinfo.hprecover);
		Helper.ChangeLabeText(m_attribute_panel, "Panel/four/Label property", strbulid_value_two.ToString());

		trans = this.transform.Find("Camera/Anchor/Panel outfit/Panel/Label score");
		if(trans != null)
		{
			UILabel label_score = trans.GetComponent<UILabel>();
			if(label_score != null)
			{
				label_score.text = pdata.roleinfo.score.ToString();
			}
		}

		// Each digit of the fight value sets the sprite of child "fight_val/<position>". For
		// example, 4807 sets children 0..3 to four, eight, zero and seven. Children at or past the
		// digit count are not touched, and a character outside 0..9 keeps the existing sprite
		// name.
		string strFight = pdata.roleinfo.fightvalue.ToString();
		int nCount = strFight.Length;

		for (int i = 0; i < nCount; i++)
		{
			char character = strFight[i];

			trans = m_attribute_panel.Find("fight_val/" + i.ToString());
			if(trans != null)
			{
				UISprite label_fight = trans.GetComponent<UISprite>();
				if(label_fight != null)
				{
					switch (character)
					{
						case '0':
							label_fight.spriteName = "zero";
							break;
						case '1':
							label_fight.spriteName = "one";
							break;
						case '2':
							label_fight.spriteName = "two";
							break;
						case '3':
							label_fight.spriteName = "three";

							break;
						case '4':
							label_fight.spriteName = "four";

							break;
						case '5':
							label_fight.spriteName = "five";

							break;
						case '6':
							label_fight.spriteName = "six";
							break;
						case '7':
							label_fight.spriteName = "seven";

							break;
						case '8':
							label_fight.spriteName = "eight";

							break;
						case '9':
							label_fight.spriteName = "nine";

							break;
					}

					// Resizes the sprite to the chosen digit's own size.
					label_fight.MakePixelPerfect();
				}

				trans.gameObject.SetActive(true);
			}
		}

		ShowButtonGroup(pdata.roleinfo);
	}

	/// <summary>
	/// The rate is truncated toward zero, not rounded. Example: value 350 with a rate of 12.8 gives
	/// "350(12% )".
	/// </summary>
	string TriggerAttributeProbability(int index, float value, int level)
	{
		string valuestr = value.ToString();
		
		double valuerate = FTFunctionClass.CalculateRate(index, value, level);
        int intvalue = (int)valuerate;
        valuestr += string.Format("({0}% )", intvalue);
		
		return valuestr;
	}

	/// <summary>
	/// On the local player's own profile, all six action buttons are disabled and greyed. For
	/// anyone else, only add-to-union is disabled, and only when the union model reports the viewer
	/// is not in a union. Nothing in this method re-enables a button.
	/// </summary>
	void ShowButtonGroup(PBMessage.GM_CheckRoleInfo pdata)
    {
		int playerid = FTPlayerLocal.roleInfo.m_RoleID;
		if(playerid == pdata.id)
		{
			IsShowButtonTran("Camera/Anchor/Panel outfit/Panel property/Btn_addfriend", false, "20");
			IsShowButtonTran("Camera/Anchor/Panel outfit/Panel property/Btn_addunion", false, "30");
			IsShowButtonTran("Camera/Anchor/Panel outfit/Panel property/Btn_blacklist", false, "40");
			IsShowButtonTran("Camera/Anchor/Panel outfit/Panel property/Btn_chart", false, "10");
			IsShowButtonTran("Camera/Anchor/Panel outfit/Panel property/Btn_sendemail", false, "60");
			IsShowButtonTran("Camera/Anchor/Panel outfit/Panel property/Btn_trade", false, "50");
		}
		else
        {
            UnionsModel unionsModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union) as UnionsModel;
            if (unionsModel != null)
            {
                bool isCanInvitation = unionsModel.getAmIInUnion();
                if (isCanInvitation == false)
                {
                    IsShowButtonTran("Camera/Anchor/Panel outfit/Panel property/Btn_addunion", false, "30");
                }
            }
        }
    }

	/// <summary>
	/// A hidden button loses its collider, so it stops receiving clicks, and its background and
	/// words are recoloured by passing the inverse of isshow. Missing children are skipped.
	/// </summary>
	void IsShowButtonTran(string path, bool isshow, string spritename)
	{
		Transform btn_trans = this.transform.Find(path);
		if(btn_trans != null)
		{
			BoxCollider box = btn_trans.GetComponent<BoxCollider>();
			if(box != null)
			{
				box.enabled = isshow;
			}

			Transform back_ground = btn_trans.Find("Background");
			if(back_ground != null)
			{
				if(isshow)
				{
					FTFunctionClass.ChangeSpriteColor(back_ground, false);
				}
				else
				{
					FTFunctionClass.ChangeSpriteColor(back_ground, true);
				}
			}

			Transform word_trans = btn_trans.Find("words");
			if(word_trans != null)
			{
				if(isshow)
				{
					FTFunctionClass.ChangeSpriteColor(word_trans, false);
				}
				else
				{
					FTFunctionClass.ChangeSpriteColor(word_trans, true);
				}
			}
		}
	}

	/// <summary>
	/// Only slots whose stored gimd is positive open a dialog. The goods dialog always opens at the
	/// same position, and its last flag is true only when the shown profile is the local player's
	/// own.
	/// </summary>
	void ViewPlayerEquip(GameObject item)
	{
		if(item == null)
		{
			return;
		}
		
		ItemGoodsInfo itemobj = item.GetComponent<ItemGoodsInfo>();
		if(itemobj != null)
		{
			ItemInfo equipobj = itemobj.GetGoodsInfo();
			
			if(equipobj != null && equipobj.gimd > 0)
			{
				UtilityDialogFactory.pos = new Vector3(480f,0f,-10f);
				if(m_current_playerid == FTPlayerLocal.roleInfo.m_RoleID)
				{
					UtilityDialogFactory.ShowGoodsDialog(m_current_playerid, equipobj.gimd, (uint)equipobj.typeid, 1, null, false, true);
				}
				else
				{
					UtilityDialogFactory.ShowGoodsDialog(m_current_playerid, equipobj.gimd, (uint)equipobj.typeid, 1, null, false, false);
				}	
			}
		}
	}

	/// <summary>
	/// The suit-property popup is closed first, even when item is null. Fashion dialogs always pass
	/// false for the last flag.
	/// </summary>
	void ViewPlayerFashion(GameObject item)
	{
		//这里也关闭属性界面
		OpenClosePanelproperty(false);

		if(item == null)
		{
			return;
		}
		
		ItemGoodsInfo itemobj = item.GetComponent<ItemGoodsInfo>();
		if(itemobj != null)
		{
			ItemInfo equipobj = itemobj.GetGoodsInfo();
			
			if(equipobj != null && equipobj.gimd > 0)
			{
				UtilityDialogFactory.pos = new Vector3(480f,0f,-10f);
				UtilityDialogFactory.ShowGoodsDialog(m_current_playerid, equipobj.gimd, (uint)equipobj.typeid, 1, null, false, false);
			}
		}
	}


	/// <summary>
	/// Maps each non-zero fashion slot to its grade read from type_fashion, with -1 when the column
	/// is missing. Example: slots {0, 7001, 7002, 0} with grades 3 and 4 give {0, 3, 4, 0}. game.db
	/// is opened for every non-zero slot. A failed open returns before any icon or tier is updated.
	/// </summary>
	void ShowFashionLevel(List<int> fashionlist)
	{
		if(fashionlist == null){
			return;
		}
		List<int> gradelist = new List<int>{0,0,0,0};

		for (int i = 0; i < fashionlist.Count; i++) {
			int fashionid = fashionlist[i];
			//this fashion di is 0
			if(fashionid == 0)
				continue;
			LocalConifg loadconfig = LocalConifg.getInstance();
			if (!loadconfig.open("game.db")) {
				Helper.LogError("open local game.db failed");
				return;
			}

			string sqlfashion = "select * from type_fashion where id = " + fashionid;
			localItem getfashion;
			if(loadconfig.getLocalItem(sqlfashion, out getfashion) && getfashion.read())
			{
				int gradecolor = -1;
				gradecolor = getfashion.getByColumnName("fashiongrade", -1);
				if(gradecolor != -1)
				{
					gradelist[i] = gradecolor;
				}
			}
		}

		UpdateFashionlevelshow(gradelist);
		UpdatefashionActive();


	}

	/// <summary>
	/// Marks every tier from 2 up to the slot's grade, so grade 4 lights normal, level_up and rare
	/// for that place. Grades below 2 mark nothing.
	/// </summary>
	void UpdateFashionlevelshow(List<int> gradelist)
	{
		for (int i = 0; i < gradelist.Count; i++) {
			int gradedi = gradelist[i];
			//fisrt updatethegraylevel
			for(int level = 2; level <= gradedi; level++){
				Updatefashionlevelicon(i, level);
			}
		}
	}

	/// <summary>
	/// grid here is a grade value, not an equipment grid: grade 3 becomes index 1 and the path
	/// "level_up/&lt;place&gt;". Slot index 3 and grades above 4 are dropped by the range checks.
	/// Icons are only ever set to "active" here, never cleared.
	/// </summary>
	void Updatefashionlevelicon(int i, int grid)
	{
		if(m_cloth_panel == null)
			return;
		//normal index clothandtrouse 1
		//levelup index clothandtrouse 2
		int objgridindex = grid - 2;
		if(objgridindex < 0)
			return;
		if(i >= m_fashionplace.Count || objgridindex >= m_fashiongrade.Count){
			return;
		}
		string manycolorstr = m_fashiongrade[objgridindex] + "/" + m_fashionplace[i];
		Transform fashiongrade = m_cloth_panel.Find(manycolorstr);
		if(fashiongrade != null)
		{
			UISprite sprite = fashiongrade.GetComponent<UISprite>();
			if(sprite != null)
			{
				sprite.spriteName = "active";
			}
		}
		//update label
		string nametext = manycolorstr+"_Label";
		// The label path is the icon path plus "_Label", for example "rare/cloth_Label".
		UILabel label_object = m_cloth_panel.Find(nametext).GetComponent<UILabel>();
		if(label_object != null){
			label_object.color = new Color(255,255,255,255);
		}

	}

	/// <summary>
	/// A tier counts as fully active when every sprite found under that grade's three places is
	/// named "active"; missing children do not block it. A fully active tier hides its
	/// "&lt;grade&gt;/active" label, and any other tier shows it. Grades are scanned upward, so
	/// currentactive ends on the highest fully active tier.
	/// </summary>
	void UpdatefashionActive()
	{
		if(m_cloth_panel == null)
			return;
		for(int gradeindex = 0; gradeindex < m_fashiongrade.Count; gradeindex++){
			bool canactive = true;
			for(int fashionindex = 0; fashionindex < m_fashionplace.Count; fashionindex++){
				string fashioncolor = m_fashiongrade[gradeindex] + "/" + m_fashionplace[fashionindex];
				Transform colorobj = m_cloth_panel.Find(fashioncolor);
				if(colorobj != null){
					UISprite sprite = colorobj.GetComponent<UISprite>();
					if(sprite != null)
					{
						if(sprite.spriteName != "active"){
							//如果有没有激活的
							canactive = false;
						}
					}
				}
			}
			//all activehide the acitve label
			if(canactive == true){
				string fashionshow = m_fashiongrade[gradeindex] + "/active";
				currentactive = (fashion_activelevel)(gradeindex + 1);
				Transform colorobj = m_cloth_panel.Find(fashionshow);
				if(colorobj != null){
					UILabel sprite = colorobj.GetComponent<UILabel>();
					if(sprite != null){
						sprite.gameObject.SetActive(false);
					}
				}
			}else{
				string fashionshow = m_fashiongrade[gradeindex] + "/active";
				Transform colorobj = m_cloth_panel.Find(fashionshow);
				if(colorobj != null){
					UILabel sprite = colorobj.GetComponent<UILabel>();
					if(sprite != null){
						sprite.gameObject.SetActive(true);
					}
				}
			}
			
		}

	}

	/// <summary>
	/// With no active tier, only a prompt is shown. Otherwise the popup opens and the normal, level
	/// and rare blocks are filled from the suit property rows with id 2, 3 and 4. Each block shows
	/// strength, intellect and stamina separated by blank lines, with 0 when a column is missing.
	/// </summary>
	void ShowSuitProperty()
	{
		Transform current_property = gameObject.transform.Find("Camera/Anchor/Panel outfit/Panel cloth/Panel property");
		Transform normal = current_property.transform.Find("Sprite kuang");
		Transform normalsuit = current_property.transform.Find("normal");
		Transform levlsuit = current_property.transform.Find("level");
		Transform raresuit = current_property.transform.Find("rare");

		if(currentactive == fashion_activelevel.activenull){
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no property other"));
		}else{
			OpenClosePanelproperty(true);
			normalsuit.gameObject.SetActive(true);
			//normal
			string sqlnormal = "select type_fashionsuitproperty.*,type_fashionsuit.fashiongrade from type_fashionsuit,type_fashionsuitproperty where type_fashionsuit.fashionsuitid = type_fashionsuitproperty.fashionsuitid and type_fashionsuitproperty.id = " + 2;
			localItem getnormal;
			bool bnormalget = LocalConifg.getInstance().getLocalItem(sqlnormal, out getnormal);
			if(bnormalget && getnormal != null && getnormal.read())
			{
				UILabel label = normalsuit.transform.Find("Label").GetComponent<UILabel>();
				label.text = getnormal.getByColumnName("strength", 0) + "\n\n"
							+ getnormal.getByColumnName("intellect", 0) + "\n\n"
							+ getnormal.getByColumnName("stamina", 0);
			}
			getnormal.close();
			//level
			string sqllevl = "select type_fashionsuitproperty.*,type_fashionsuit.fashiongrade from type_fashionsuit,type_fashionsuitproperty where type_fashionsuit.fashionsuitid = type_fashionsuitproperty.fashionsuitid and type_fashionsuitproperty.id = " + 3;
			localItem getlevel;
			bool blevelget = LocalConifg.getInstance().getLocalItem(sqllevl, out getlevel);
			if(blevelget && getlevel != null && getlevel.read())
			{
				UILabel label = levlsuit.transform.Find("Label").GetComponent<UILabel>();
				label.text = getlevel.getByColumnName("strength", 0) + "\n\n"
					        + getlevel.getByColumnName("intellect", 0) + "\n\n"
							+ getlevel.getByColumnName("stamina", 0);
			}
			getlevel.close();
			//rare
			string sqlrare = "select type_fashionsuitproperty.*,type_fashionsuit.fashiongrade from type_fashionsuit,type_fashionsuitproperty where type_fashionsuit.fashionsuitid = type_fashionsuitproperty.fashionsuitid and type_fashionsuitproperty.id = " + 4;
			localItem getrare;
			bool brareget = LocalConifg.getInstance().getLocalItem(sqlrare, out getrare);
			if(brareget && getrare != null && getrare.read())
			{
				UILabel label = raresuit.transform.Find("Label").GetComponent<UILabel>();
				label.text =  getrare.getByColumnName("strength", 0) + "\n\n"
					+ getrare.getByColumnName("intellect", 0) + "\n\n"
					+ getrare.getByColumnName("stamina", 0);
			}
			getrare.close();

			// The background height follows the tier: common gives 175 and hides the level and
			// rare blocks, high gives 340 and hides rare, and rare gives 500.
			if(currentactive == fashion_activelevel.activeconmon){
				normal.transform.localScale = new Vector3(250,175,1);
				levlsuit.gameObject.SetActive(false);
				raresuit.gameObject.SetActive(false);
			}else if(currentactive == fashion_activelevel.activehigh){
				normal.transform.localScale = new Vector3(250,340,1);
				raresuit.gameObject.SetActive(false);
			}else if(currentactive == fashion_activelevel.activerare){
				normal.transform.localScale = new Vector3(250,500,1);
			}

		}

	}

	/// <summary>
	/// This window closes before chat opens with "id,name,0". The other profile windows are closed
	/// even when the chat model is missing.
	/// </summary>
	void OnWhisperClick(GameObject game_obj)
    {
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

		if (m_player_info != null)
		{
			BaseModel chat_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Chat);
			if(chat_model != null)
			{
				CloseWindow();
                chat_model.notifyfunction("OpenChat", m_player_info.id.ToString() + "," + m_player_info.name + "," + 0);
			}
            ViewProfileManager.GetInstance().CloseOtherWindow();
        }
    }

    void OnAddFriendClick(GameObject game_obj)
    {
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

		if (m_player_info != null)
        {
			BaseModel friend_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend);
			if(friend_model != null)
			{
				friend_model.notifyfunction("RequestAddFriend", m_player_info.id);
			}
        }
    }

    /// <summary>
    /// The invite carries the viewed player's name and id as the operator fields.
    /// </summary>
    void OnAddUnionClick(GameObject game_obj)
    {
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

		if (m_player_info != null)
        {
			BaseModel union_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
			if(union_model != null)
			{
				PBMessage.GM_InviteData invite_data = new PBMessage.GM_InviteData();
				invite_data.operName = m_player_info.name;
				invite_data.operId = m_player_info.id;
				union_model.notifyfunction("SendInviteUnion", invite_data);
			}
        }
    }

    /// <summary>
    /// Other profile windows are closed before the null check, so they close even without role
    /// info. The mail window opens as a sub-window, and this profile closes only in its callback.
    /// </summary>
    void OnSendMailClick(GameObject game_obj)
    {
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

		ViewProfileManager.GetInstance().CloseOtherWindow();
		if (m_player_info != null)
        {
			GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
			GTWindowManager.OpenWindow(scene, "ui/scene_email/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowEmail), CallbackOpenEmail);
        }
    }
	//打开新邮件的回调函数
	void CallbackOpenEmail(GTWindow window)
	{
		// With no window returned, this profile stays open.
		if(window == null)
		{
			return;
		}
		// Sets the mail recipient through a message that needs no receiver, so no error is raised
		// if the window has no such handler.
		window.gameObject.SendMessage("SetReceiverName", m_player_info.name, SendMessageOptions.DontRequireReceiver);
		CloseWindow();

		return;
	}
	
	void OnTransactionClick(GameObject game_obj)
	{
    }

    void OnBlacklistClick(GameObject game_obj)
    {
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

		if (m_player_info != null)
        {
			BaseModel friend_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend);
			if(friend_model != null)
			{
				friend_model.notifyfunction("RequestAddBlacklist", m_player_info.id);
			}
        }
    }

    /// <summary>
    /// The view-cloth button toggles the suit popup: it closes the popup when it is open, and
    /// otherwise fills it and closes any open goods dialog. Any other button routed here only
    /// closes it. btnobj must not be null.
    /// </summary>
    void Btn_viewclothOnClicked(GameObject btnobj)
    {
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

		Transform current_property = gameObject.transform.Find("Camera/Anchor/Panel outfit/Panel cloth/Panel property");
        if (current_property == null)
        {
            return;
        }
		if ("Btn_viewcloth" == btnobj.name)
		{
	        if (current_property.gameObject.activeSelf)
	        {
	            current_property.gameObject.SetActive(false);
	        }
	        else
	        {
				ShowSuitProperty();
				UtilityDialogFactory.CloseOpenDialog();
	        }
		}
		else
		{
			OpenClosePanelproperty(false);
		}
    }

	/// <summary>
	/// Shared by the tabs, fashion clicks and the cloth button. A missing popup is ignored.
	/// </summary>
	void OpenClosePanelproperty(bool isOpen)
	{
		Transform current_property = gameObject.transform.Find("Camera/Anchor/Panel outfit/Panel cloth/Panel property");
		if(current_property == null)
		{
			return;
		}
		current_property.gameObject.SetActive(isOpen);
	}
	
    /// <summary>
    /// Stops the loading wait in case the model was never built. Any open goods dialog is closed
    /// before the enclosing GTWindow. Without a GTWindow parent, nothing closes.
    /// </summary>
    public void CloseWindow()
    {
        Wait.stopWait("CreateRole");

        GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
		if(window != null)
		{
			UtilityDialogFactory.CloseOpenDialog();
			GTWindowManager.CloseWindow(ref window);
		}
    }

	void Btn_ExitOnClicked()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));

		CloseWindow();
	}
	
	/// <summary>
	/// Unregisters from the view-profile model and clears the player data this window gave
	/// ViewProfileManager.
	/// </summary>
	void OnDestroy()
    {
        if (m_model != null)
        {
			m_model.UngisterViewObject(gameObject);
		}

		ViewProfileManager.GetInstance().ClearPlayerData();
    }
}
