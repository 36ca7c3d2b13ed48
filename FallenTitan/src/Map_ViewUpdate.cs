/*
 * Drives a map window. Start opens the local database, fetches the map model, registers this
 * object with it under UpdateCurrentMayInfo and asks it to process the scene change. It then shows
 * the town view (NPC markers and guide button) or the dungeon view (drop list) for the current
 * layer. Each frame the player marker is placed from the player's x/z position, rotated like the
 * scene's small map and scaled by m_scale. Three lists own the instantiated items and are emptied
 * before each redraw. Clicks open the guide list, start path finding or open a drop's detail
 * window.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;
using System;
using System.Collections;
using System.Collections.Generic;


public class Map_ViewUpdate : MonoBehaviour 
{
	private BaseModel model = null;
	
	//npc list in map size tag
	private List<GameObject> m_manager_npc_list_item = null;
	/// <summary>
	/// NPC markers cloned onto the map panel by DisplayNpcInMap; ClearNpcItems destroys them.
	/// </summary>
	private List<GameObject> m_manager_npc_item = null;
	/// <summary>
	/// Drop icons created by DrawDungeonDropList; ClearDungeonDropItems destroys them before each
	/// redraw.
	/// </summary>
	private List<GameObject> m_manager_dungeon_drop_item = null;
	
	//map info
	public enum Map_layer
	{
		Town,
		Dungeon,
		World,
		Dungeon_Drop,
	}
	/// <summary>
	/// Only Town and Dungeon are ever assigned, so the World and Dungeon_Drop cases are never
	/// chosen.
	/// </summary>
	private Map_layer m_current_map_layer;
	
	//if open the guide menu
	private bool m_guide_open;
	
	//the gameobject infomation about guide menu
	public float m_scale;
	/// <summary>
	/// Captured once in InitializeData and handed to FTFunctionClass.Reset with the clip range each
	/// time the guide list is redrawn.
	/// </summary>
	private Vector3 m_positon_npclist_panel;
	private Vector4 m_panel_clip_range;
	
	//current dungeon drop object
	private GameObject m_obj_detail_window = null;
	/// <summary>
	/// The drop icon clicked last; its name holds the object id that SetObjectDetailInfo parses.
	/// </summary>
	private GameObject m_current_drop_obj = null;
	
	//镇城的信息，也用于保存副本的信息
	private Scene_info m_current_scene_info;
	
	/// <summary>
	/// InitializeData must run first because the next calls use the model and the lists it creates.
	/// DisplayCurrentMapInfo then reads the layer, which stays Town unless UpdateCurrentMayInfo has
	/// changed it by then.
	/// </summary>
	void Start()
	{
		//init data base
		LocalConifg.getInstance().open("game.db");
		
		InitializeData();
		model.RegisterViewObject("UpdateCurrentMayInfo", gameObject);
		model.notifyfunction("ProcessRoleSceneChange", null);
		DisplayCurrentMapInfo();
	}
	void Update()
	{
		UpdatePlayerPosition();
	}
	private void InitializeData()
	{
		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Map);
		if(model == null)
			return;
		
		m_manager_npc_list_item = new List<GameObject>();
		m_manager_npc_item = new List<GameObject>();
		m_manager_dungeon_drop_item = new List<GameObject>();
		
		m_current_map_layer = Map_layer.Town;
		
		m_guide_open = false;
		
		// Overrides any value set in the inspector, because the field is public.
		m_scale = 11;
		m_positon_npclist_panel = transform.Find("Camera/Anchor/panel_town/npc_list/panel").localPosition;
		m_panel_clip_range = transform.Find("Camera/Anchor/panel_town/npc_list/panel").GetComponent<UIPanel>().clipRange;
		
		// ================================================ 
		// 按钮初始化显示
		// ================================================
		GameObject obj;
		obj = transform.Find("Camera/Anchor/panel_town/direct").gameObject;
		UIEventListener.Get(obj).onClick = OnGuideClick;
		
		obj = transform.Find("Camera/Anchor/panel_map/map").gameObject;
		UIEventListener.Get(obj).onClick = OnMapClick;
	}
	/// <summary>
	/// Puts the current scene's map texture on the map panel's texture.
	/// </summary>
	private void GetAndSetCurrentMap()
	{
		FTSceneMain scene;
		scene	 = FTCharacterManager.GetManager().GetScene();
		
		UITexture texMap = transform.Find("Camera/Anchor/panel_map/Texture").GetComponent<UITexture>();
		texMap.mainTexture = scene.GetMapTexture();
	}
	//更新map的信息
	private void UpdateCurrentMayInfo(Scene_info scene_info)
	{
		// Compares the int scene type with Dungeon's enum value 1; any other value, World's 2
		// included, is treated as Town.
		if(scene_info.scene_type == (int)Map_layer.Dungeon)
		{
			m_current_map_layer = Map_layer.Dungeon;
		}
		else
		{
			m_current_map_layer = Map_layer.Town;
		}
		// DrawDungeonDropList builds its query from this info's Scene_id and Scene_level.
		m_current_scene_info = scene_info;
	}
	//更新自己的位置
	private void UpdatePlayerPosition()
	{
		//display current info according to the current map
		FTSceneMain scene = FTCharacterManager.GetManager().GetScene();
		var rotationmap = scene.transform.Find("ui/Camera/Panel/Anchor TopRight/map/pos").localRotation;
		var rotationroleInmap = scene.transform.Find("ui/Camera/Panel/Anchor TopRight/map/Panel map/smallmap").localRotation;
		FTPlayerLocal player = FTPlayerLocal.Instance();
		
		Transform tran = transform.Find("Camera/Anchor/panel_map/myself_pos");
	
		// World x and z become map x and y. Example: with no rotation and m_scale 11, a player at
		// x 10, z 5 lands at (110, 55, 0).
		tran.localPosition = rotationroleInmap * new Vector3(player.pos.x,player.pos.z,0) * m_scale;
		// The marker turns with the small map's pos node.
		tran.localRotation = rotationmap;
	}
	//根据现在地图的状况显示界面
	private void DisplayCurrentMapInfo()
	{
		// Only the Town branch draws NPC markers; other layers leave the display untouched.
		switch (m_current_map_layer)
		{
			case Map_layer.Town:
			{
				DisplayNpcInMap();
				DisplayTownUIInfo(true);
				DisplayDungeonUIInfo(false);
				break;
			}
			case Map_layer.Dungeon:
			{
				DisplayTownUIInfo(false);
				DisplayDungeonUIInfo(true);
				break;
			}
		}
	}
	//在镇中显示信息
	private void DisplayTownUIInfo(bool display_flag)
	{
		// Sets the map_type sprite only when shown. DisplayDungeonUIInfo does the same, so only
		// the call passed true writes the sprite.
		String file = "Camera/Anchor/panel_town/direct";
		GameObject obj = transform.Find(file).gameObject;
		obj.SetActive(display_flag);
		if(display_flag)
		{
			file = "Camera/Anchor/background/map_type";
			UISprite spr_map_type = transform.Find(file).GetComponent<UISprite>();
			spr_map_type.spriteName = "ditu-chengzhenditu";
		}
	}
	//在副本显示信息
	private void DisplayDungeonUIInfo(bool display_flag)
	{
		// The drop button and the map name are shown in opposite states: drop button in a dungeon,
		// name in town.
		String file = "Camera/Anchor/button_drop";
		GameObject obj = transform.Find(file).gameObject;
		obj.SetActive(display_flag);
		
		file = "Camera/Anchor/panel_name/map_name";
		obj = transform.Find(file).gameObject;
		obj.SetActive(!display_flag);

		if(display_flag)
		{
			file = "Camera/Anchor/background/map_type";
			UISprite spr_map_type = transform.Find(file).GetComponent<UISprite>();
			spr_map_type.spriteName = "ditu-fubenditu";
			DrawDungeonDropList();
		}
	}
	//在地图上显示NPC
	private void DisplayNpcInMap()
	{
		String file = "Camera/Anchor/panel_map/npc";
		String base_file = "Camera/Anchor/panel_map";
		// Old markers are removed first so that repeated calls do not stack duplicates.
		ClearNpcItems();
		
		FTSceneMain scene = FTCharacterManager.GetManager().GetScene();
		List<Npc> npcs = FTCharacterManager.GetManager().getNpcs();
		foreach(Npc npc in npcs)
		{
			uint npcid = (uint)npc.typeId;
			//创建界面中的此NPC
			GameObject obj = (GameObject) Instantiate(transform.Find(file).gameObject);
			obj.name = npcid.ToString();
			obj.transform.parent = GameObject.Find(base_file).transform;
			obj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
			obj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			obj.SetActive(true);
			//加入到管理容器中
			m_manager_npc_item.Add(obj);
			
			//设置图片
			localItem item;
			String str = "select * from type_npc where npcid = "+ npcid ;
			// The icon is replaced only when a row exists for this id; otherwise the clone keeps
			// the template's texture.
			bool result = LocalConifg.getInstance().getLocalItem(str,out item);
			if (result == true && item.read()) 
			{
				UITexture texture = obj.transform.Find("icon").GetComponent<UITexture>();
				String icon_str =  "icon/" + item.getByColumnName("mapicon",string.Empty);
				Texture2D icon = PakFileManager.getInstance().getTextureFromPak(icon_str);
				texture.mainTexture = icon;
			}
			//定位
			Vector3 pos = npc.pos;
			var rotationroleInmap = scene.transform.Find("ui/Camera/Panel/Anchor TopRight/map/Panel map/smallmap").localRotation;
			// Uses the same rotation and scale as UpdatePlayerPosition, so markers and the player
			// marker share one frame.
			obj.transform.localPosition = rotationroleInmap * new Vector3(pos.x,pos.z,0) * m_scale;
		}
	}
	//如果在镇上则打开引导菜单，如果在地图上则寻路到某一点
	private void OnMapClick(GameObject game_obj)
	{
		// Only the town layer reacts; a map click in a dungeon does nothing.
		if(m_current_map_layer == Map_layer.Town)
		{
			//引导菜单若开启则关闭菜单
			if(m_guide_open)
			{
				// A click while the guide is open only closes it and does not move the player.
				m_guide_open = !m_guide_open;
				SetGuideMenuDisplay(m_guide_open);
			}
			else
			{
				
				FTSceneMain scene = FTCharacterManager.GetManager().GetScene();
				Camera guide_camera = transform.Find("Camera").GetComponent<Camera>();
			
				var rotationroleInmap = scene.transform.Find("ui/Camera/Panel/Anchor TopRight/map/Panel map/smallmap").localRotation;
				FTPlayerLocal player = FTPlayerLocal.Instance();
				Vector3 myself_map_center = transform.Find("Camera/Anchor/panel_map/myself_pos").position;
				Vector3 screenPos_MyselfMapCenter = guide_camera.WorldToScreenPoint(myself_map_center);
				Vector3 screen_MousePos = Input.mousePosition;
				float distance = Vector3.Distance(screenPos_MyselfMapCenter,screen_MousePos);
				Vector3 make_pos_dir = screen_MousePos - screenPos_MyselfMapCenter;
				// Reverses the map transform. The quaternion with w negated rotates the opposite
				// way to the small-map rotation, and dividing by m_scale turns map units back into
				// world units. Example: with no rotation and m_scale 11, a planar offset of (110,
				// 55) gives 10 along world x and 5 along z.
				Vector2 make_pos_dir2 = new Quaternion(rotationroleInmap.x,rotationroleInmap.y,rotationroleInmap.z,-rotationroleInmap.w)*make_pos_dir.normalized*distance / m_scale;
				// Map y becomes world z, mirroring the mapping in UpdatePlayerPosition.
				Vector3 new_pos = player.pos + new Vector3(make_pos_dir2.x,0,make_pos_dir2.y);
				FTPlayerLocal.Instance().toPos(new_pos);
			}
		}
	}
	//在小地图上点击
	private void OnGuideClick(GameObject game_obj)
	{
		m_guide_open = !m_guide_open;
		SetGuideMenuDisplay(m_guide_open);
	}
	private void OnDungeonDropObjectClick(GameObject game_obj)
	{
		// Closes any detail window already open before opening a new one.
		if(m_obj_detail_window != null)
		{
			CloseObjectDetailWindow();
		}
		if(m_current_drop_obj != null)
		{
			// Gives the previously selected icon its plain frame back, then highlights the new
			// one.
			UISprite back = m_current_drop_obj.transform.Find("back_box").GetComponent<UISprite>();
        	back.spriteName = "pb-tubiaokuang-1";
		}
		m_current_drop_obj = game_obj;
		UISprite back_1 = m_current_drop_obj.transform.Find("back_box").GetComponent<UISprite>();
        back_1.spriteName = "pb-tubiaokuang";
		
		// SetObjectDetailInfo receives the window once it has opened.
		GTWindowManager.OpenWindow(GTSceneManager.GetManager().GetCurrentScene(),"ui/scene_NPC_Shop/detail",GTWindow.WindowLayer.SubWindow,typeof(FTWindowNPCShopDetail),SetObjectDetailInfo);
	}
	private void SetObjectDetailInfo(GTWindow wind)
	{
		// A missing window, or one without NPCShop_Detail, leaves m_obj_detail_window unchanged.
		if(wind == null)
			return;
		NPCShop_Detail detail = wind.gameObject.GetComponent<NPCShop_Detail>();
		if(detail == null)
		{
			Helper.LogError("Can't find NPCShop_Detail");
			return;
		}
		// Remembered so that the next drop click can close it.
		m_obj_detail_window = wind.gameObject;
		
		//modify the position
		Transform the_detail_window_tran = detail.transform.Find("Camera/Anchor/detail_panel");
		// Icons left of x 0 get the panel shifted 1.6 to their right; otherwise it lines up with
		// the icon. Both cases lower the panel's z by 1.
		if(m_current_drop_obj.transform.position.x < 0.0f)
		{
			the_detail_window_tran.position = new Vector3(m_current_drop_obj.transform.position.x + 1.6f,the_detail_window_tran.position.y,the_detail_window_tran.position.z - 1.0f);
		}
		else
		{
			the_detail_window_tran.position = new Vector3(m_current_drop_obj.transform.position.x,the_detail_window_tran.position.y,the_detail_window_tran.position.z - 1.0f);
		}
		GameObject obj = detail.transform.Find("Camera/Anchor/detail_panel/button_buy").gameObject;
		// The buy button is hidden for drop items.
		obj.SetActive(false);
		
		// The name was set to the object id in DrawDungeonDropList.
		uint object_id = uint.Parse(m_current_drop_obj.name);
		//to read data from database
		detail.ReadDatabaseShowObjectInfo(object_id,false);
	}
	//引导菜单中点击npc寻路
	private void OnNpcListInGuideClick(GameObject game_obj)
	{
		// The list item's name is the NPC type id set in DrawNpcListInGuideMenu.
		StartCoroutine(FTPlayerLocal.Instance().FindPathNpc(Convert.ToInt32(game_obj.name))); 
		StartCoroutine(CloseWindowAfterClickNpc());
	}
	//在引导菜单中点击NPC寻路后关闭菜单
	IEnumerator CloseWindowAfterClickNpc()
	{
		// Closes the window 0.2 seconds after the NPC click.
		yield return new WaitForSeconds(0.2f);
		CloseWindow();
	}
	//打开和关闭引导菜单
	private void SetGuideMenuDisplay(bool displaye_flag)
	{
		String file = "Camera/Anchor/panel_town/npc_list";
		GameObject obj = transform.Find(file).gameObject;
		obj.SetActive(displaye_flag);
		if(displaye_flag)
		{
			DrawNpcListInGuideMenu();
		}
	}
	//打开小地图菜单中引导菜单显示NPC列表
	private void DrawNpcListInGuideMenu()
	{
		String file_item = "Camera/Anchor/panel_town/npc_list/panel/table/item";
	    String file_table = "Camera/Anchor/panel_town/npc_list/panel/table";
		String file_panel = "Camera/Anchor/panel_town/npc_list/panel";
		
		//调整一下面板的位置
		GameObject obj_panel  = transform.Find(file_panel).gameObject;
		// Restores the scroll panel's saved position and clip range before the list is refilled.
		FTFunctionClass.Reset(obj_panel ,m_positon_npclist_panel,m_panel_clip_range);
		
		ClearNpcListItems();
		List<Npc> npcs = FTCharacterManager.GetManager().getNpcs();
		foreach(Npc npc in npcs)
		{		
			uint npcid = (uint)npc.typeId;
			//加入到界面
			GameObject obj = (GameObject)Instantiate(transform.Find(file_item).gameObject);
			obj.name = npcid.ToString();
			obj.transform.parent = GameObject.Find(file_table ).transform;
			obj.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
			obj.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			obj.SetActive(true);
			//放入容器中 
			m_manager_npc_list_item.Add(obj);
			
			//改变npc name
			UILabel label_name = obj.transform.Find("npc_name").GetComponent<UILabel>();
			localItem item = null;
			String str = "select * from type_npc where npcid = "+ npcid + " ;" ;
			bool result = LocalConifg.getInstance().getLocalItem(str,out item);
			if (result == true && item.read()) 
			{
				int npc_type = item.getByColumnName("npc_type",0);
				String npcremark = item.getByColumnName("npcremark",string.Empty);
				// The remark is shown in parentheses only for a nonzero npc_type with a non-empty
				// remark; a name A with remark B reads "A(B)".
				if(npc_type != 0 && npcremark != string.Empty)
				{
					label_name.text =  item.getByColumnName("npcname",string.Empty) + "(" + npcremark + ")";
				}
				else
				{
					label_name.text =  item.getByColumnName("npcname",string.Empty);
				}
			}
			//响应指定npc
			UIEventListener.Get(obj).onClick = OnNpcListInGuideClick;
		}	
		UITable table = transform.Find(file_table).GetComponent<UITable>();
		// Makes the NGUI table lay out the newly added children.
		table.repositionNow = true;
	}
	//打开副本菜单中显示副本掉落列表
	private void DrawDungeonDropList()
	{
		//clear
		ClearDungeonDropItems();
		
		String file_item = "Camera/Anchor/panel_dungeon_drop/drop_list/table/item";
	    String file_table = "Camera/Anchor/panel_dungeon_drop/drop_list/table";
		//get the drop list in specific character
		localItem item = null;
		// Gets the loot object ids for the copy level that matches the current scene's id and
		// level.
		string drop_list = "select objectid from type_copyloot where copylevelid in (select id from type_copylevel where copyid = " + m_current_scene_info.Scene_id + " and level = " + m_current_scene_info.Scene_level + ");";
		FTFunctionClass.ReadLocalTable(drop_list, ref item,string.Empty);
		// Reads rows until none remain; a null item skips the loop and leaves the table empty.
		while(item != null && item.read())
		{
			int objectid = item.getByColumnName("objectid", -1);
			GameObject obj = (GameObject)Instantiate(transform.Find(file_item).gameObject);
			obj.name = objectid.ToString();
			//add to the scene
			obj.transform.parent = transform.Find(file_table).transform;
			obj.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
			obj.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
			obj.SetActive(true);
			//add to the manage
			m_manager_dungeon_drop_item.Add(obj);
			
			//change icon
			UITexture tex_icon = obj.transform.Find("icon").GetComponent<UITexture>();
			// The icon is set only when the object type is known.
			Type_Object the_object = Local_Type_Object.getInstance().GetObj((uint)objectid);
			if(the_object != null)
			{
				String icon = "icon/" + the_object.m_objecticon;
				Texture2D texture = PakFileManager.getInstance().getTextureFromPak(icon);
				tex_icon.mainTexture = texture;
			}
			//listener
			UIEventListener.Get(obj).onClick = OnDungeonDropObjectClick;
		}
		//reset
		UITable table = transform.Find(file_table).GetComponent<UITable>();
		table.repositionNow = true;
	}
	//清除地图上的NPC列表
	private void ClearNpcItems()
	{
		for(int i = 0; i < m_manager_npc_item.Count; ++i)
		{
			// DestroyImmediate takes the items out of the hierarchy at once, before the table is
			// repositioned in the same redraw.
			DestroyImmediate(m_manager_npc_item[i]);
		}
		m_manager_npc_item.Clear();
	}
	//清除引导菜单上的NPC列表
	private void ClearNpcListItems()
	{
		for(int i = 0; i < m_manager_npc_list_item.Count; ++i)
		{
			DestroyImmediate(m_manager_npc_list_item[i]);
		}
		m_manager_npc_list_item.Clear();
	}
	//清除副本掉落物的道具
	private void ClearDungeonDropItems()
	{
		for(int i = 0; i < m_manager_dungeon_drop_item.Count; ++i)
		{
			DestroyImmediate(m_manager_dungeon_drop_item[i]);
		}
		m_manager_dungeon_drop_item.Clear();
	}
	/// <summary>
	/// 关闭窗口
	/// </summary>
	public void CloseWindow()
	{
		// Closes the nearest GTWindow found from this object up through its parents, if any.
		GTWindow wind = NGUITools.FindInParents<GTWindow>(gameObject);
		if(wind!=null)
		{
			GTWindowManager.CloseWindow(ref wind);
		}
	}
	public void CloseObjectDetailWindow()
	{
		GTWindow wind = NGUITools.FindInParents<GTWindow>(m_obj_detail_window);
		if(wind!=null)
		{
			GTWindowManager.CloseWindow(ref wind);
		}
		// Cleared even when no window was found, so the next drop click does not try to close it
		// again.
		m_obj_detail_window = null;
	}
}
