/*
 * Builds a suit-compose window: a left menu with one button per equip-level row read from the
 * local game.db, and a right panel listing composable equips for the selected level, grouped into
 * three titled sections. Start opens the database, reads the menu and equips, clones the menu
 * buttons, then selects either the first menu entry or, when returning from the bag, the index and
 * equip stored in Smithy_Model. Clicking an equip shows a goods dialog whose callback opens the
 * compose view; EquipComposeSuccess later refreshes the items. A guide step is shown only while
 * the menu chosen in Start is still the selected one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FallenTitan;

public class UI_SuitCompose : MonoBehaviour {

	/// <summary>
	/// Holds one menu row: its display text and the composable equip type ids, bucketed by group
	/// key 1, 2 or 3.
	/// </summary>
	class SuitCompose
	{
		string describe;
		/// <summary>
		/// Created lazily on the first AddOneEquip, so a row with no equips keeps it null and
		/// GetEquips returns null.
		/// </summary>
		Dictionary<int, List<int>> equipDic;

		public SuitCompose( string describe )
		{
			this.describe = describe;
		}

		public override string ToString()
		{
			return describe;
		}

		/// <summary>
		/// Returns null both when nothing was added and when the key has no bucket, so callers must
		/// check for null.
		/// </summary>
		public List<int> GetEquips( int key )
		{
			if ( equipDic == null || equipDic.Count == 0 )
			{
				return null;
			}

			if ( equipDic.ContainsKey( key ) )
			{
				return equipDic[key];
			}

			return null;
		}

		/// <summary>
		/// Maps an equip place to a group: 0 goes to group 1, any other value up to 5 (negatives
		/// included) to group 2, 6 to 8 to group 3, and larger places are dropped. For example,
		/// place 7 lands in group 3.
		/// </summary>
		public void AddEquip( int place, int typeId )
		{
			if ( place == 0 )
			{
				AddOneEquip( 1, typeId );
			}
			else if ( place <= 5 )
			{
				AddOneEquip( 2, typeId );
			}
			else if ( place <= 8 )
			{
				AddOneEquip( 3, typeId );
			}
		}

		void AddOneEquip( int place, int typeId )
		{
			if ( equipDic == null )
			{
				equipDic = new Dictionary<int, List<int>>();
			}
			if ( equipDic.ContainsKey( place ) )
			{
				equipDic[place].Add( typeId );
			}
			else
			{
				equipDic.Add( place, new List<int> { typeId } );
			}
		}
	}

	// Member

	private Dictionary<int, SuitCompose> menuDic = null;
	private Transform panelTrans = null;
	/// <summary>
	/// Section titles in group order, so group i uses entry i - 1; filled by ChineseParse before
	/// any section is built.
	/// </summary>
	private List<string> placeStrList = null;
	/// <summary>
	/// Both strings start with an NGUI color tag ahead of the localized text.
	/// </summary>
	private string lookStr = null;
	private string hasGetStr = null;

	private bool hasGuide = false;
	private NewGuidelines guideIndex;

	/// <summary>
	/// The menu selected in Start; the guide is shown only while selectMenu is this same object.
	/// </summary>
	private GameObject guideMenu = null;
	private GameObject selectMenu = null;
	public int selectMenuIndex = 0; //当前选择的菜单

	private ComposeGood chooseEquip = null;

	private GTWindow composeView = null;

	Smithy_Model model = null;

	// Use this for initialization

	void Start()
	{
		guideIndex = NewGuidelines.NG_EquipComposeSecond;
		hasGuide = Guide_Model.GetHasGuide( guideIndex );
		
		// panelTrans must be set before ChineseParse, ReadMenu and CreateEquip, which all find
		// children under it.
		panelTrans = transform.Find( "Camera/Anchor/Panel" );

		ChineseParse();
		Helper.ChangeLabeText( panelTrans, "bk/title", Localization.Localize( "equip compose title" ) );

		// The database must be open before ReadMenu runs its queries.
		LocalConifg.getInstance().open( "game.db" );
		ReadMenu();
		Transform grid = panelTrans.Find( "left/Panel" );
		Transform item = grid.Find( "item" );
		{
			IEnumerator iter = menuDic.GetEnumerator();
			for ( int i = 0; i < menuDic.Count; ++i )
			{
				iter.MoveNext();
				KeyValuePair<int, SuitCompose> info = (KeyValuePair<int, SuitCompose>)iter.Current;
				GameObject go = item.Clone( info.Key.ToString() );
				Transform trans = go.transform;
				// Each cloned button sits 79 units below the previous one, so the third entry (i =
				// 2) is moved down 158.
				trans.localPosition -= i * 79 * Vector3.up;
				if ( info.Value != null )
				{
					Helper.ChangeLabeText( trans, "Label", info.Value.ToString() );
				}
			}
		}

		model = (Smithy_Model)ModelManager.GetModelManager().GetModelByName( Model_Type.Model_Smithy );

		if ( model != null )
		{
			model.RegisterViewObject( "EquipComposeSuccess", gameObject );
		}

		// 点击背包回来的时候，重置选择的装备

		int index;
		bool backLocation = false;
		FTWindowSuitCompose windownController = GetComponent<FTWindowSuitCompose>();
		if ( windownController != null )
		{
			backLocation = windownController.backComposeView;
		}
		// Returning from the bag restores the menu index saved in the model; otherwise the first
		// entry the enumerator yields is selected.
		if ( backLocation )
		{
			index = model.ComposeSelectIndex;
		}
		else
		{
			IEnumerator iter = menuDic.GetEnumerator();
			iter.MoveNext();
			KeyValuePair<int, SuitCompose> info = (KeyValuePair<int, SuitCompose>)iter.Current;
			index = info.Key;
		}

		Transform child = grid.Find( index.ToString() );
		guideMenu = child.gameObject;
		selectMenu = guideMenu;

		UICheckbox box = selectMenu.GetComponent<UICheckbox>();
		if ( box != null )
		{
			box.isChecked = true;
			CreateEquip( index );
			if ( backLocation )
			{
				// Runs after CreateEquip, because it searches the equip items that call just
				// built.
				ReplayClickOneEquip();
			}
		}

		// Cleared so the next opening starts from the default menu unless something sets the flag
		// again.
		model.BackComposeView = false;
	}

	void OnDestroy()
	{
		// Unregisters the name Start registered, and closes any compose view this window opened.
		if ( model != null )
		{
			model.UngisterViewObject( "EquipComposeSuccess", gameObject );
		}

		if ( composeView != null )
		{
			ZalveFen.GTWindowManager.CloseWindow( ref composeView );
		}
		NewGuidanceManage.GetInterface().notifyDisplayEffect(SYSTEM_UNLOCK_LIST.NPG_EQUIPCOMPOSE,hasGuide);
	}
	
	// Read( init ) UI_Suit material
	
	void ReadMenu()
	{
		// Builds one empty SuitCompose per describe row; a duplicate equip_level would make
		// Dictionary.Add throw.
		string sql = "select * from type_objectcompose_describe";
		localItem local_item;
		LocalConifg.getInstance().getLocalItem( sql, out local_item );
		if ( local_item != null )
		{
			menuDic = new Dictionary<int, SuitCompose>();
			while ( local_item.read() )
			{
				string describe = local_item.getByColumnName( "describe", string.Empty );
				int equipLevel = local_item.getByColumnName( "equip_level", 0 );
				SuitCompose suitCompose = new SuitCompose( describe );
				menuDic.Add( equipLevel, suitCompose );
			}
		}		

		int profession = FTPlayerLocal.roleInfo.m_profession;
		// Selects equips for any profession (-1) or the player's own that appear in the suit
		// object table.
		sql = "select * from type_equip where (profession = {0} or profession = {1}) and id in (select objectid from type_equipsuitobject)";
		sql = string.Format( sql, -1, profession );
		LocalConifg.getInstance().getLocalItem( sql, out local_item );
		if ( local_item != null )
		{
			while ( local_item.read() )
			{
				int typeId = local_item.getByColumnName( "id", 0 );
				ComposeGood goods = EquipComposeManager.GetMangager().GetOneComposeGood( typeId );
				// Equips without compose data are skipped and never appear in the menu.
				if ( goods == null ) {
					continue;
				}

				int place = local_item.getByColumnName( "equipplace", 0 );
				Type_Object obj = Local_Type_Object.getInstance().GetObj( (uint)typeId );
				if ( obj != null )
				{
					// Rounds the use level to a menu key: 47 gives (47 + 3) / 10 * 10 = 50, while
					// 46 gives 49 / 10 * 10 = 40, so levels 7 to 16 map to 10. Equips whose key
					// has no menu row are ignored.
					int level = (obj.m_usedlevel + 3) / 10 * 10;
					if ( menuDic.ContainsKey( level ) )
					{
						menuDic[level].AddEquip( place, typeId );
					}
				}
			}
		}
		if ( local_item != null )
		{
			local_item.close();
		}
	}
	
	void ClickBag( GameObject go ) {
		GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
		ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_role_info/material_bag", GTWindow.WindowLayer.SubWindow, typeof(FTwindowforopen));
	}
	
	void ChineseParse()
	{
		placeStrList = new List<string>();
		placeStrList.Add( Localization.Localize( "equip compose weapon" ) );
		placeStrList.Add( Localization.Localize( "equip compose armor" ) );
		placeStrList.Add( Localization.Localize( "equip compose jewelry" ) );
		lookStr = "[FCF923]" + Localization.Localize( "equip compose look" );
		hasGetStr = "[46FA42]" + Localization.Localize( "equip compose has get" );
	}

	// Update center table

	void SelectItem( bool enable )
	{
		// Reacts only to a checkbox turning on; the button name is parsed back into its menu key.
		if ( enable )
		{
			GameObject go = UICamera.selectedObject;
			if ( go == null )
			{
				return;
			}
			int index;
			if ( int.TryParse( go.name, out index ) )
			{
				selectMenu = go;
				CreateEquip( index );
			}
		}
	}
	
	void CreateEquip( int key )
	{
		selectMenuIndex = key;
		// Remove all cloned goods when select parents
		Transform rightTable = panelTrans.Find( "right/Panel/table" );
		// Destroy is deferred until the end of the frame, so childCount does not shrink during the
		// loop, and the old items still exist next to the new ones for this frame.
		for ( int j = 0; j < rightTable.childCount; ++j ) {
			Transform child = rightTable.GetChild(j);
			Destroy(child.gameObject);
		}

		SuitCompose suitCompose = menuDic[key];

		// Right
		Transform titleItem = panelTrans.Find( "right/title" );
		Transform goodsItem = panelTrans.Find( "right/item" );
		Vector3 offset = Vector3.zero;
		int allCount = 0;
		// Groups 1 to 3 are laid out top to bottom, skipping empty ones so no title is shown
		// without items.
		for ( int i = 1; i <= 3; ++i )
		{
			List<int> equipIds = suitCompose.GetEquips( i );

			if ( equipIds == null || equipIds.Count == 0 )
			{
				continue;
			}

			Transform table = titleItem.Clone( rightTable ).transform;

			Helper.ChangeLabeText( table, "Label", placeStrList[i - 1] );

			table.localPosition += offset;
			// Rows of three: 4 equips give (4 + 2) / 3 = 2 rows, so the next section starts 2 *
			// 250 + 40 = 540 lower.
			int lineCount = (equipIds.Count + 2) / 3;
			offset -= (lineCount * 250 + 40) * Vector3.up;
			
			Transform equipTable = table.Find( "table" );
			Vector3 goodsOffset = Vector3.zero;

			allCount += equipIds.Count;
			for ( int j = 0; j < equipIds.Count; ++j )
			{
				GameObject go = goodsItem.Clone( equipTable );
				Transform trans = go.transform;
				// Every third item starts a new row 250 lower at x 0; the others move 230 to the
				// right of the previous one.
				if ( j > 0 )
				{
					if ( j % 3 == 0 )
					{
						goodsOffset.x = 0;
						goodsOffset.y -= 250;
					}
					else
					{
						goodsOffset.x += 230;
					}
				}
				trans.localPosition += goodsOffset;
				EquipComposeItem eci = go.AddComponent<EquipComposeItem>();
				int typeId = equipIds[j];
				ComposeGood goods = EquipComposeManager.GetMangager().GetOneComposeGood( typeId );
				eci.Init( goods );

				Transform lookBtn = trans.Find( "state/lookBtn" );
				Transform getBtn = trans.Find( "state/getBtn" );
				// The button and label show whether the player already owns this equip, in either
				// bag EquipExistInBag checks.
				if ( EquipExistInBag( (uint)typeId ) )
				{
					lookBtn.gameObject.SetActive( false );
					getBtn.gameObject.SetActive( true );
					Helper.ChangeLabeText( trans, "state/Label", hasGetStr );
				}
				else
				{
					getBtn.gameObject.SetActive( false );
					lookBtn.gameObject.SetActive( true );
					Helper.ChangeLabeText( trans, "state/Label", lookStr );
				}

				UIEventListener.Get( go ).onClick = ClickOneEquip;
			}
		}

		UIDraggablePanel panel = panelTrans.Find( "right/Panel" ).GetComponent<UIDraggablePanel>();

		if ( hasGuide )
		{
			// NGUI's MoveRelative adds the offset, so shifting by 295 minus the current y leaves
			// the content at a local y of 295, and returning keeps ResetPosition from undoing it.
			if ( allCount > 0 && guideMenu == selectMenu )
			{
				ShowGuide( true );
				panel.DisableSpring();
				panel.MoveRelative( 295 * Vector3.up + panel.transform.localPosition.y * Vector3.down );
				return;
			}
			else
			{
				ShowGuide( false );
			}
		}
		panel.ResetPosition();
	}

	void ClickOneEquip( GameObject go )
	{
		if ( go == null )
		{
			return;
		}
		EquipComposeItem eci = go.GetComponent<EquipComposeItem>();
		if ( eci == null || eci.Goods == null )
		{
			return;
		}

		// Items with no compose data are ignored; the others open the normal detail view path.
		ClickOneEquip( eci, OpenComposeDetailView );
	}

	void ClickOneEquip( EquipComposeItem eci, EventHandler callback )
	{
		// A level that has not been reached only shows a prompt; the dialog still opens.
		if ( !eci.Goods.ArriveLevel() )
		{
			PromptMessage.GetInterface().notifyOneEvent( Vector2.zero, Localization.Localize( "equip compose inform 1" ) );
		}
		// chooseEquip is what OpenComposeView and EquipComposeSuccess later use, so it must be set
		// before the dialog's callback can run.
		chooseEquip = eci.Goods;
		ShowObjectPropery.RegistCallback( callback );
		UtilityDialogFactory.pos = 3 * Vector3.right;
		UtilityDialogFactory.ShowGoodsDialog( (uint)eci.Goods.typeId, 1, null, false );
	}

	void OpenComposeDetailView( GameObject go )
	{
		GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
		ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_smithy/composeView", GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowCompose), OpenComposeView);
	}

	void OpenComposeView( GTWindow ui )
	{
		// Stored even when null, so OnDestroy only closes a window that was actually opened.
		composeView = ui;
		if ( ui == null )
		{
			return;
		}
		// Reuses an existing UI_ComposeView or adds one, then hands it this window's object and
		// the chosen equip.
		UI_ComposeView view = ui.gameObject.GetComponent<UI_ComposeView>();
		if ( view == null )
		{
			view = ui.gameObject.AddComponent<UI_ComposeView>();
		}
		view.RegistCloseHandler( CloseBlackView );
		view.ResetView( gameObject );
		view.Init( chooseEquip );
		view.SetComposeGood( chooseEquip );
	}
	
	/// <summary>
	/// Registered in Start under this same name; ends the guide at most once, then refreshes every
	/// item and marks the chosen one as owned.
	/// </summary>
	void EquipComposeSuccess() 
	{
		if ( hasGuide )
		{
			hasGuide = false;
			GuideManage.GetInterface().CloseGuide(guideIndex);
			NewGuidanceManage.GetInterface().nofityFinishGuide(guideIndex);
		}

		Transform rightTable = panelTrans.Find( "right/Panel/table" );
		if ( rightTable == null )
		{
			return;
		}
		for ( int i = 0; i < rightTable.childCount; ++i )
		{
			Transform child = rightTable.GetChild( i );
			Transform table = child.Find( "table" );
			if ( table == null )
			{
				continue;
			}
			for ( int j = 0; j < table.childCount; ++j )
			{
				Transform grandson = table.GetChild( j );
				EquipComposeItem eci = grandson.GetComponent<EquipComposeItem>();
				if ( eci != null )
				{
					eci.UpdateFacade();
					if ( eci.Goods == chooseEquip )
					{
						Transform lookBtn = grandson.Find( "state/lookBtn" );
						Transform getBtn = grandson.Find( "state/getBtn" );
						lookBtn.gameObject.SetActive( false );
						getBtn.gameObject.SetActive( true );
						Helper.ChangeLabeText( grandson, "state/Label", hasGetStr );
					}
				}
			}
		}
	}
	
	bool EquipExistInBag( uint typeId )
	{
		// Checks the BT_Dress bag first and falls back to the BT_Equip bag; a match in either
		// counts.
		Bag bag = PlayerBagManager.getInstance().getBagByType( BagType.BT_Dress );
		BagObject obj = bag.getObjectByTypeID( typeId );
		if ( obj == null )
		{
			bag = PlayerBagManager.getInstance().getBagByType( BagType.BT_Equip );
			obj = bag.getObjectByTypeID( typeId );
			if ( obj == null )
			{
				return false;
			}
		}
		return true;
	}

	void CloseBlackView( GameObject go )
	{
		if ( go != null )
		{
			UI_ComposeView ui = go.GetComponent<UI_ComposeView>();
			if ( ui != null )
			{
				// Brings the guide back after the compose view closes, but only while its menu is
				// still selected.
				if ( ui.HasGuide && guideMenu == selectMenu )
				{
					ShowGuide( true );
				}
			}
		}
	}

	void ShowGuide( bool show )
	{
		if ( show )
		{
			Transform parent = panelTrans.Find( "right/Panel/TaskGuide1/guide" );
			GuideManage.GetInterface().ShowGuide( guideIndex, parent, Vector3.zero );
		}
		else
		{
			GuideManage.GetInterface().CloseGuide( guideIndex );
		}
	}
	
	void ClickHelp( GameObject go )
	{
		HelpManager.GetInstance().OpenHelpWindow( Help_Layer.EquipCompose_System, GTWindow.WindowLayer.GrandsonWindow );
	}
	
	void CloseWindow( GameObject go ) {
		if ( model != null )
		{
			// Cleared before closing so the next opening does not restore the old selection.
			model.BackComposeView = false;
		}
		ZalveFen.GTWindowManager.closeWindow( gameObject );
	}

	void ReplayClickOneEquip()
	{
		// Follows Parent links up to the root compose good, because only root goods have items in
		// the right panel.
		ComposeGood node = model.ComposeSelectEquip;
		ComposeGood parentComposeGood = null;
		while ( node != null )
		{
			parentComposeGood = node;
			node = node.Parent;
		}

		Transform rightTable = panelTrans.Find( "right/Panel/table" );
		for ( int i = 0; i < rightTable.childCount; ++i )
		{
			Transform child = rightTable.GetChild( i );
			Transform table = child.Find( "table" );
			for ( int j = 0; j < table.childCount; ++j )
			{
				Transform grandson = table.GetChild( j );
				EquipComposeItem eci = grandson.GetComponent<EquipComposeItem>();
				if ( eci == null )
				{
					continue;
				}
				if ( eci.Goods != null && eci.Goods == parentComposeGood )
				{
					UICheckbox box = grandson.GetComponent<UICheckbox>();
					box.isChecked = true;
					// Uses the replay callback so the compose view opens positioned at the saved
					// equip rather than starting from the root.
					ClickOneEquip( eci, ReplayOpenComposeDetailView );
				}
			}
		}
	}

	void ReplayOpenComposeDetailView( GameObject go )
	{
		GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
		ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_smithy/composeView", GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowCompose), ReplayOpenComposeView);
	}
	
	void ReplayOpenComposeView( GTWindow ui )
	{
		composeView = ui;
		if ( ui == null )
		{
			return;
		}
		UI_ComposeView view = ui.gameObject.GetComponent<UI_ComposeView>();
		if ( view == null )
		{
			view = ui.gameObject.AddComponent<UI_ComposeView>();
		}
		view.RegistCloseHandler( CloseBlackView );
		view.ResetView( gameObject );
		// Positions the view at the saved equip, which may be a child of the root that was
		// clicked, instead of calling Init.
		view.LocationNode( model.ComposeSelectEquip );
	}
}
