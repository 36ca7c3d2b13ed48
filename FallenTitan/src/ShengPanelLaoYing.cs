/*
 * Builds and refreshes a panel of blessing items. The right side holds one cloned row per item in
 * the package bless bag. The left side holds the equip slots from the dress bless bag, and each
 * slot past that bag's grid count shows the level that unlocks it. Awake caches the containers and
 * registers this GameObject with the ShengHen model under eight result names, each matching a
 * receive method below. Every receive method rebuilds the whole view through SearchBag when its
 * result is 0, and otherwise shows a localized error. Buttons are routed by object name. Unlocking
 * a grid and auto-eating both ask for confirmation in a dialog before the model sends the request.
 */
using UnityEngine;
using System.Text;
using System.Collections;
using FallenTitan;
using ZalveFen;
using PBMessage;


/// The panel for holding the Angel Essence aka laoying
public class ShengPanelLaoYing : MonoBehaviour
{

    /// <summary>
    /// Five columns per bag row. The locked-package click turns a row and column into a grid number
    /// with it, and GetRowByGrid does the reverse: grid 12 gives row 2, column 2.
    /// </summary>
    private static readonly int MaxColumn = 5;
    /// <summary>
    /// Number of equip slots, named Item_0 to Item_7. SearchBag labels each slot from the dress
    /// bag's GridCount up to this bound as locked, and ButtonEquip looks through this many slots
    /// for a free one.
    /// </summary>
    private static readonly int MaxEquipNum = 8;
    /// <summary>
    /// Container for the bag rows. It holds the inactive template plus one active clone per item.
    /// ClearAllItem removes only the active children, so the template survives each rebuild.
    /// </summary>
    private Transform m_row_parent;
    /// <summary>
    /// Template passed to FTFunctionClass.AddObj for every new row. Awake localizes its two button
    /// labels before any row is made from it.
    /// </summary>
    private Transform m_row_child;
    /// The parten of eqipment.
    private Transform m_left_row_parent;
    /// <summary>
    /// Created on the first permitted exchange click and then kept, so later clicks do not create
    /// another shop.
    /// </summary>
    private GameObject m_sheng_hen_shop;

    /// The current grid number.
    private int m_current_grid_num;
    /// Transform parent for the 8 bless equipments.
    private Transform m_equip_parent;
    /// reference the modle for sheng hen
    private ShengHenModel m_sheng_model;
    /// pathstring for use in searching local table. Saves GC
    private StringBuilder m_path;
    /// class for restoring grid item in local table for bag .
    private class BlessItem
    {
        /// The row.
        public int row;
        /// The column.
        public int column;
    }

    /// the level need to unlock a package bless.
    private static readonly int UnlockDuiHuanLV = 60;
    /// <summary>
    /// Awake saves the scroll camera's local position so that InitCameraPostion can put it back
    /// every time the list is rebuilt.
    /// </summary>
    private Transform m_view_camera;
    private Vector3 m_view_start_pos;
    /// <summary>
    /// Fetched lazily from the view camera. It is disabled before the position is restored so that
    /// a running spring does not pull the camera away again.
    /// </summary>
    private SpringPosition m_spring_panel;

    /// <summary>
    /// Indexed by roleInfo.m_profession. Awake applies an entry only when the value is below the
    /// array length of 4.
    /// </summary>
    private string[] m_profession_pic = new string[]{
        "label_TP_1_2", // huo profession
        "label_TP_1",   // shui profession
        "label_TP_1_3", // feng profession
        "label_TP_1_1"  // yan profession
    };

    /// <summary>
    /// Awake this instance, setup delegate, etc.
    /// </summary>
    void Awake()
    {
        // One builder is shared for object names, label text and SQL. Every user clears it with
        // Remove(0, Length) before appending.
        m_path = new StringBuilder();

        // initalize the bag grid model
        Transform trans;
        // When "Right" is missing, m_row_parent stays null, and SearchBag, ClearAllItem and
        // SetEmptyEnable all return at once.
        trans = transform.Find("View UI/AnchorCenter/Right");
        if (trans != null)
        {
            m_row_parent = trans ;
            // The labels are set on the template, so every row cloned from it later starts with
            // the localized upgrade and equip text.
            m_row_child = trans.FindChild("Item_");
            FTFunctionClass.ChangeLabeText(m_row_child, "ButtonUpgrate/Label",   Localization.Localize("angel upgrade"));
            FTFunctionClass.ChangeLabeText(m_row_child, "ButtonEquip/Label",   Localization.Localize("angel equip"));
        }
        trans = transform.FindChild("Anchor/Left");
        m_left_row_parent = trans;
        // initalize the view camera item model
        trans = transform.FindChild("View UI/AnchorCenter/view Camera");
        // The camera is kept only if it has a Camera component. Depth 301 is below the shop
        // cameras' 400 and 405, so the shop draws over this view.
        if (trans != null && trans.camera != null)
        {
            trans.camera.depth = 301f;
            m_view_camera = trans;
            m_view_start_pos = trans.localPosition;
        }

        //channel for equipment.
        m_equip_parent = transform.FindChild("Anchor/Left");
        
        // If the model is not found, no result callbacks are registered and SearchBag returns
        // before building anything.
        m_sheng_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ShengHen) as ShengHenModel;
        if (m_sheng_model != null)
        {

            // Each registered name is the name of a receive method on this class. OnDestroy
            // removes all eight registrations with a single call that passes only the GameObject.
            m_sheng_model.RegisterViewObject("ReceiveBlessEatResult", gameObject);
            m_sheng_model.RegisterViewObject("ReceiveBlessEquipResult", gameObject);
            m_sheng_model.RegisterViewObject("ReceiveBlessUnlockPackageResult", gameObject);
            m_sheng_model.RegisterViewObject("ReceiveExchResult", gameObject);
            m_sheng_model.RegisterViewObject("ReceiveBlessEatAllResult", gameObject);
            m_sheng_model.RegisterViewObject("ReceiveBlessUnloadResult", gameObject);
            m_sheng_model.RegisterViewObject("ReceiveLockBlessResult", gameObject);
            m_sheng_model.RegisterViewObject("ReceiveUnLockBlessResult", gameObject);
        }
        // dislabe the unlock btn 
        FTFunctionClass.ChangeSpriteColor(transform, "Anchor/Background/Btn/ButtonDuiHuan/Background", (FTPlayerLocal.roleInfo.m_Level < UnlockDuiHuanLV));
        // Both the exchange button's background and its icon change color while the role level is
        // below 60. OnButtonClick checks the level again before opening the shop.
        FTFunctionClass.ChangeSpriteColor(transform, "Anchor/Background/Btn/ButtonDuiHuan/Sprite (shenghun-linghunlaoyin)", (FTPlayerLocal.roleInfo.m_Level < UnlockDuiHuanLV));
        // set pic.
        int type = FTPlayerLocal.roleInfo.m_profession;
        // For a profession of 4 or more, the default sprite is left as it is.
        if (type < m_profession_pic.Length)
        {
            UISprite sprite = FTFunctionClass.ChangeSprite(transform, "Anchor/Background/Sprite (label_TP_1_3)", m_profession_pic[type]);
            if (sprite != null) { sprite.gameObject.SetActive(true); }
        }
        FTFunctionClass.ChangeLabeText(transform, "Anchor/Background/title", Localization.Localize("angel bag title"));
    }

    /// <summary>
    /// Start this instance, listen for change of role base info
    /// </summary>
    void Start()
    {
        // The role info model calls RoleBaseInfoChange when the role changes. OnDestroy removes
        // this registration by the same name.
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo);
        if (model != null)
        {
            //when change
            model.RegisterViewObject("RoleBaseInfoChange", gameObject);
        }
    }

    /// <summary>
    /// Raises the destroy event. Remove all listener.
    /// </summary>
    void OnDestroy()
    {
        // The ShengHen model is unregistered with the GameObject alone, and the role model with
        // its event name as well.
        if (m_sheng_model != null)
        {
            m_sheng_model.UngisterViewObject(gameObject);
        }
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo);
        if (model != null)
        {
            //when change
            model.UngisterViewObject("RoleBaseInfoChange", gameObject);
        }
    }

    /// <summary>
    /// Raises the enable event.
    /// </summary>
    void OnEnable()
    {
        // SearchBag resets the camera only after finding both bag and model, so the explicit
        // InitCameraPostion also covers the case where SearchBag returned early.
        SearchBag();
        InitCameraPostion();
        //role info
        RoleBaseInfoChange(FallenTitan.FTPlayerLocal.roleInfo);
        // A child count of 1 or less means only the template is left and no item row exists, so
        // the equip guide is not shown.
        if (m_row_parent == null || m_row_parent.childCount <= 1) { return; }
        NewGuidelines ng = NewGuidelines.NG_WishWear;
        bool hasGuide = Guide_Model.GetHasGuide(ng);
        if (hasGuide)
        {
            Vector3 posOffset = Vector3.zero;
            posOffset.x = 77;
            posOffset.y = 78;
            posOffset.z = -2;
            // The guide is placed at the offset (77, 78, -2) from the parent of the row container.
            GuideManage.GetInterface().ShowGuide(ng, m_row_parent.parent, posOffset);
        }
    }
    /// <summary>
    /// Sets the camera to its init postion.
    /// </summary>
    void InitCameraPostion()
    {
        if (m_view_camera != null)
        {
            // The SpringPosition lookup happens once; later calls reuse the cached component.
            if (m_spring_panel == null)
            {
                m_spring_panel = m_view_camera.GetComponent<SpringPosition>();
            }
            if (m_spring_panel != null)
            {
                m_spring_panel.enabled = false;
            }
            m_view_camera.localPosition = m_view_start_pos;
        }
    }

    /// <summary>
    /// Raises the disable event.
    /// </summary>
    void OnDisable()
    {
        if (ShengHenEventManage.m_current != null)
        {
            // Closes the shared details window that the click handlers below open, so it does not
            // stay on screen after this panel hides.
            ShengHenEventManage.m_current.SetWindowEnable(false);
        }
    }

    /// <summary>
    /// Gets the row and column by grid.
    /// </summary>
    /// <returns>The grid.</returns>
    /// <param name="grid">Grid.</param>
    private BlessItem GetRowByGrid(int grid)
    {
        BlessItem item = new BlessItem();
        // Integer division gives the row and the remainder the column: grid 7 gives row 1, column
        // 2.
        item.row = grid / MaxColumn;
        item.column = grid - item.row * MaxColumn;
        return item;
    }
    /// <summary>
    /// Clears all item.
    /// </summary>
    private void ClearAllItem()
    {

        if (m_row_parent == null) { return; }
        int count = m_row_parent.childCount;
        Transform trans;
        // The loop runs backwards because detaching a child shifts the indices of the children
        // after it.
        for (int i = count - 1; i >= 0; i--)
        {
            trans = m_row_parent.GetChild(i);
            if (trans != null && trans.gameObject.activeSelf)
            {
                // Destroy takes effect only at the end of the frame. Detaching first makes
                // childCount drop at once, which SetEmptyEnable and the reposition pass rely on.
                trans.parent = null;
                GameObject.Destroy(trans.gameObject);
            }
        }
    }
    /// <summary>
    /// Sets the empty enable.
    /// </summary>
    /// (count<=0): show empty
    void SetEmptyEnable()
    {
        if (m_row_parent == null) { return; }
        // Subtract one to leave out the inactive template child. ClearAllItem detaches the rows it
        // destroys, so the count does not include them.
        int count = m_row_parent.childCount - 1;
        // With the template plus three rows, the count is 3 and the "Empty" marker is hidden. With
        // only the template, the count is 0 and the marker is shown.
        FTFunctionClass.SetVisible(transform, "View UI/AnchorCenter/Empty", (count <= 0));
    }
    /// <summary>
    /// Draws the bless item.
    /// </summary>
    /// <param name="row">Row.</param>
    /// <param name="obj">Object.</param>
    void DrawBlessItem(int row, BagObject obj)
    {
        // Returns without drawing if the item, the container or the template is missing.
        if (obj == null || m_row_parent == null || m_row_child == null) { return; }

        // The clone is first named "Item_<row>" after its bag index, then renamed once its color
        // is known.
        m_path.Remove(0, m_path.Length);
        m_path.Append("Item_");
        m_path.Append(row);

        localItem item = null;
        string sql = null;
        int propertyvalue = 0;
        int color = 0;
        string color_str = null;
        int propertyindex = 0;
        CBlessData ba ;

        UILabel  label = null ;
        Vector3  pos   = Vector3.zero ;
        int level;
        string str = string.Empty;
        GameObject gobj = FTFunctionClass.AddObj(m_row_parent.gameObject, m_row_child.gameObject, Vector3.zero, m_path.ToString());
        if (gobj != null)
        {
            Type_Object obj_type = Local_Type_Object.getInstance().GetObj(obj.ObjetType);

            // A row whose object type is not in the local type table stops here, with its labels
            // and effect left unset.
            if (obj_type == null)
            {
                return;
            }
            // Reads the color and property index from type_wish. When no row is read, color stays
            // 0 and color_str stays null, and appending null to the builder adds nothing.
            sql = "select * from type_wish where id = " + obj.ObjetType.ToString();
            FTFunctionClass.ReadLocalTable(sql, ref item, string.Empty);
            if (item != null && item.read())
            {
                color = item.getByColumnName("wishcolor", 0);
                color_str = Localization.Localize("bless color " + color.ToString());
                propertyindex = item.getByColumnName("propertyindex", 0);
                level = item.getByColumnName("propertyindex", 0);
                str = Localization.Localize("enFightAttribute " + level.ToString());
            }

            m_path.Remove(0, m_path.Length);
            m_path.Append("Item_");
            // Color 3 gives "Item_6", so a higher color gets a smaller number and sorts earlier by
            // name.
            m_path.Append(9 - color); // name the object with innverse color .
            gobj.name = m_path.ToString();


            ba = m_sheng_model.GetBlessDataByGmid(obj);
            m_path.Remove(0, m_path.Length);
            m_path.Append(color_str);
            m_path.Append(obj_type.m_name);

            FTFunctionClass.ChangeLabeText(gobj.transform, "LabelName", m_path.ToString());
            // The star count shows the color value directly.
            FTFunctionClass.ChangeLabeText(gobj.transform, "Stars/LabelNums", color.ToString());
           
            m_path.Remove(0, m_path.Length);
            m_path.Append(color_str);
            // The stored level is shown plus one, so level 0 displays as 1.
            m_path.Append(ba.level+1);

            label = FTFunctionClass.ChangeLabeText(gobj.transform, "LabelLv",   m_path.ToString());
            if (label !=null ){
                // Only z is replaced, with -3; x and y keep the template's values.
                pos.Set(label.transform.localPosition.x, label.transform.localPosition.y, -3f);
                label.transform.localPosition = pos ;
            }
            // hard code to compute the number;
            sql = "select propertyvalue from type_wishproperty where wishcolor = {0} and wishlevel = {1} and propertyindex = {2}" ;
            // Looks up the bonus for this color, the current level and the property index. The
            // label reads as the attribute name followed by "  +" and the value.
            propertyvalue = FTFunctionClass.ReadLocalTable(string.Format(sql, color,ba.level,propertyindex), ref item, "propertyvalue"); 

            FTFunctionClass.ChangeLabeText(gobj.transform, "Label", str+"  +" +propertyvalue.ToString());
        
            // hard code to compute the number;
            sql   = "select totalexp from type_wishupdateexp where wishcolor = {0} and wishlevel = {1}";
            // pre is the total experience at the current level. total is the same column at the
            // next level, and it falls back to pre when the next-level row cannot be read.
            int pre   = FTFunctionClass.ReadLocalTable(string.Format(sql, color, ba.level), ref item, "totalexp");
            int total = pre;
            // An empty column name leaves the result in item, which the next lines read by hand.
            FTFunctionClass.ReadLocalTable(string.Format(sql, color, ba.level+1), ref item, ""); // select next id
            if (item != null && item.read()){
                total = item.getByColumnName("totalexp", pre);
            }
            
            Transform  empty  = gobj.transform.FindChild("Sprites/Sprite (label_22)");
            Transform expFull = gobj.transform.FindChild("Sprites/Sprite (icon_1)");
            Vector3 scale     = expFull.localScale;
            // The fill fraction is (exp + pre) / total: pre 100, exp 50 and total 300 give 0.5.
            // The fill's y scale becomes half of the empty sprite's y scale.
            float temp        = (ba.exp+pre) / (float)total;
            scale.y = empty.localScale.y * temp;
            expFull.localScale = scale;

            if (item != null)
            {
                // The same item handle is reused by ref for every query in this method, so it is
                // closed once after the last read.
                item.close();
            }

            BlessInfo info = new BlessInfo();
            info.color = color;
            info.propertyindex = propertyindex;

            // The color and property index in BlessInfo are what loadEffect receives; the effect
            // is placed at (28, -7, -10) under the row's "Effect" child.
            GameObject gobj_effect = ShengHenEffectHelper.GetInstance().loadEffect(gobj.transform, "Effect", info, "MYUI", new Vector3(28, -7, -10));
            if (gobj_effect != null)
            {
                ShengDragItem item_drag= gobj_effect.GetComponent<ShengDragItem>();
                // The drag item's data, lock marker and click handler are set only when the
                // component is added, not when the effect already has one.
                if (item_drag == null)
                {
                    item_drag = gobj_effect.gameObject.AddComponent<ShengDragItem>();
                    item_drag.m_bag_obj = obj;
                    item_drag.BlessData = ba;
                    item_drag.BlessData.color = color;
                    item_drag.BlessData.typeid = (int)obj.ObjetType;
                    // The lock sprite is shown whenever islock is non-zero.
                    FTFunctionClass.SetVisible(gobj.transform, "SpriteLock", item_drag.BlessData.islock!=0);
                    UIEventListener.Get(gobj_effect).onClick = OnSelectBagEffect;
                }
            }
        }
    }
    /// <summary>
    /// Repositon the grid specified.
    /// </summary>
    /// <returns>The repositon.</returns>
    /// <param name="grid_tran">Grid tran.</param>
    IEnumerator Repositon(Transform grid_tran)
    {
        if (grid_tran == null) { yield break; }
        UIGrid grid = grid_tran.GetComponent<UIGrid>();
        // Without a UIGrid component on the container, no layout pass runs.
        if (grid == null) { yield break; }
        // Reposition is called on two frames in a row. Objects destroyed in ClearAllItem are
        // detached first, and the second pass lays out the grid again after they are gone.
        int count = 2;
        // Each pass calls Reposition and then waits a frame, so layout runs on two frames in a
        // row.
        while (count > 0)
        {
            grid.Reposition();
            count--;
            yield return 0;
        }
    }
    /// <summary>
    /// Searchs the bag for all item.
    /// </summary>
    void SearchBag()
    {
         /// create the bag
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.enPackageBless);
        // Bag, container and model are all needed. Without them, neither side of the panel is
        // rebuilt.
        if (m_row_parent == null || bag == null || m_sheng_model == null) { return; }
        InitCameraPostion();
        localItem item = null;
        string sql = null;
        int color =0;
        string color_str=null;
        int propertyindex =0 ;
        CBlessData ba ;
        UILabel  label = null ;
        Vector3  pos   = Vector3.zero ;
        // rearrage  the grid item. first delete then search
        ClearAllItem();
        for (int i = 0; i < bag.GridCount; i++)
        {
            BagObject obj = bag.getGridByIndex(i);

            if (obj != null)
            {
                // The grid index becomes the row's temporary name, so empty grids leave gaps in
                // the numbering until DrawBlessItem renames the row by color.
                DrawBlessItem(i, obj);
            }
        }
        // Runs after drawing so the empty check counts the new rows.
        SetEmptyEnable();
        StartCoroutine(Repositon(m_row_parent));


        // left part is equipted item
        bag = PlayerBagManager.getInstance().getBagByType(BagType.enDressBless);
        // When the dress bag is missing, the locked-slot labels below are not updated either.
        if (m_left_row_parent == null || bag == null) { return; }
        for (int i = 0; i < bag.GridCount; i++)
        {
           
            color    = 0;
            propertyindex   = 0;
            color_str = null;

            // Each slot is found through its lock sprite, which is hidden here. Its parent is the
            // slot Item_i, and a slot without that sprite is skipped.
            Transform trans = FTFunctionClass.SetVisible(m_left_row_parent, "Item_" + i.ToString() + "/Sprite (pb-tubiaosuo)", false);

            if (trans == null ) { continue; }
            // Labels and the effect are cleared before the item is drawn, so a slot whose item was
            // unloaded ends up empty.
            FTFunctionClass.ChangeLabeText(trans.parent, "Label", null);
            FTFunctionClass.ChangeLabeText(trans.parent, "LabelLv", null);
            ShengHenEffectHelper.GetInstance().ClearEffect(trans.parent, "Effect");


            BagObject obj = bag.getGridByIndex(i);

            // The slot's frame sprite gets a ShengDragDrop component the first time it is seen.
            trans = trans.parent.Find("Sprite (shenghun-kuangkuang)") ;
                
            if (trans != null)
                {
                    ShengDragDrop drop_item = trans.GetComponent<ShengDragDrop>();
                    if (drop_item == null)
                    {
                        trans.gameObject.AddComponent<ShengDragDrop>();
                    }
                }
            if (obj != null)
            {
                Type_Object obj_type = Local_Type_Object.getInstance().GetObj(obj.ObjetType);

                if (obj_type == null)
                {
                    continue;
                }
                sql = "select * from type_wish where id = " + obj.ObjetType.ToString();
                FTFunctionClass.ReadLocalTable(sql, ref item, string.Empty);
                if (item != null && item.read())
                {
                    color = item.getByColumnName("wishcolor", 0);
                    color_str = Localization.Localize("bless color " + color.ToString());
                    propertyindex = item.getByColumnName("propertyindex", 0);
                }

                // Data for the same item is fetched again below for the drag component; this copy
                // only supplies the level label.
                ba      = m_sheng_model.GetBlessDataByGmid(obj);
                m_path.Remove(0, m_path.Length);
                m_path.Append(color_str);
                m_path.Append(obj_type.m_name);

                FTFunctionClass.ChangeLabeText(trans.parent, "Label", m_path.ToString());

                m_path.Remove(0, m_path.Length);
                m_path.Append(color_str);
                m_path.Append("lv");
                m_path.Append(ba.level+1);

                label = FTFunctionClass.ChangeLabeText(trans.parent, "LabelLv",   m_path.ToString());
                if (label !=null ){
                    // Equipped level labels go to the fixed position (12, 19, -3), unlike bag
                    // rows, which keep the template's x and y.
                    pos.Set(12, 19.0f, -3) ;
                    label.transform.localPosition = pos ;
                }
                
                BlessInfo info = new BlessInfo();
                info.color = color;
                info.propertyindex = propertyindex;

                // The effect is offset only along z, by -10.
                GameObject gobj_effect = ShengHenEffectHelper.GetInstance().loadEffect(trans.parent, "Effect", info, "MYUI", -10*Vector3.forward);
                if (gobj_effect != null)
                {
                    ShengEquipDragItem item_drag= gobj_effect.GetComponent<ShengEquipDragItem>();
                    if (item_drag == null)
                    {
                        item_drag = gobj_effect.AddComponent<ShengEquipDragItem>();

                        item_drag.m_bag_obj = obj;
                        item_drag.m_bless_data = m_sheng_model.GetBlessDataByGmid(obj);
                        item_drag.m_bless_data.color = color;
                        item_drag.m_bless_data.typeid = (int)obj.ObjetType;
                        // Clicking an equipped effect opens the details window through
                        // OnSelectEquipEffect.
                        UIEventListener.Get(gobj_effect).onClick = OnSelectEquipEffect;
                    }
                }
            }
        }

        // set the unlock part of  equipmentr.
        for (uint i = bag.GridCount; i < MaxEquipNum; i++)
        {

            // Slots from the dress bag's GridCount to 7 are locked. With GridCount 5, slots 5, 6
            // and 7 query wishhole >= 6, 7 and 8 for the lowest unlocking level.
            m_path.Remove(0, m_path.Length);
            m_path.Append("Item_");
            m_path.Append(i);
            Transform trans = m_left_row_parent.FindChild(m_path.ToString());
            if (trans == null) { continue; }
            m_path.Remove(0, m_path.Length);
            m_path.Append("select min(minlevel) as minlevel from type_wishhole where wishhole >= ");
            m_path.Append(i+1);

            item = null ;
            int  level = FTFunctionClass.ReadLocalTable(m_path.ToString(),ref item, "minlevel");
            // The localized lock text takes the level as its format argument.
            string   str = string.Format(Localization.Localize("angel bless equip lock 0"), level);
            label = FTFunctionClass.ChangeLabeText(trans, "LabelLock", str);
            if (label != null)
            {
                label.gameObject.SetActive(true);
            }
        }

        // Closes the handle left over from whichever query ran last in this method.
        if (item != null)
        {
            item.close();
        }

    }

    /// <summary>
    /// Raises the OK button click event.
    /// </summary>
    /// <param name="obj">Object.</param>
    void OnButtonClick(GameObject obj)
    {
        if (obj == null) { return; }

        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        // Cases match the clicked object's name; any name not listed does nothing.
        switch (obj.name)
        {
            case "ButtonGoToQiFu":
                Helper.SetVisible(this.transform.parent, "PanelLaoYing", false);
                Helper.SetVisible(this.transform.parent, "PanelMain", true);
                break;

            case "Sprite (pb-tubiaosuo)": // for locked package.
                // The column is the parent's checkbox id plus one, and the row comes from the
                // great-grandparent. Row 2 with id 1 gives 2 * 5 + 2 = 12.
                int colum = FTFunctionClass.GetCheckBoxId(obj.transform.parent.name)+1;
                int row  = FTFunctionClass.GetCheckBoxId(obj.transform.parent.parent.parent.name);
          
                m_current_grid_num= row * MaxColumn + colum;
                // The cost is wrapped in NGUI color markup between the two localized parts of the
                // message.
                string message = Localization.Localize("cost 1") + "[FFE400]" + ComputeCostDiamondNums(m_current_grid_num) + "[-]" + Localization.Localize("cost 2");
                // SureOpenGrid reads m_current_grid_num when the dialog closes, so it sends the
                // grid number from this click.
                GTDialogManager.DialogBox(message, SureOpenGrid);
                break;

            case "ButtonDuiHuan":   // to exchange the shop
                if (FTPlayerLocal.roleInfo.m_Level < UnlockDuiHuanLV)
                {
                   string  str = string.Format(Localization.Localize("angel bless equip lock 0"), UnlockDuiHuanLV);
                   PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);
                   return;
                }
                // The shop is built only once, and only while a current scene exists.
                if (m_sheng_hen_shop == null && scene != null)
                {
                    m_sheng_hen_shop = GameObject.Instantiate(Resources.Load("ui/ShengHen/ShengHenShop")) as GameObject;
                    m_sheng_hen_shop.transform.parent = scene.transform;
                    m_sheng_hen_shop.transform.localScale = Vector3.one;
                    m_sheng_hen_shop.transform.localPosition = Vector3.zero;
                    m_sheng_hen_shop.transform.localEulerAngles = Vector3.zero;
                    Transform trans = m_sheng_hen_shop.transform.FindChild("ui_shenghen_shop/Camera");
                    if (trans != null)
                    {
                        Camera camera = trans.camera;
                        if (camera != null)
                        {
                            camera.depth = 400f;
                            // Dividing by the screen scale shrinks the view for larger scales: a
                            // size of 1 at scale 1.25 becomes 0.8.
                            camera.orthographicSize = camera.orthographicSize * 1f / FTSceneManager.screenScale;
                        }
                    }
                    trans = m_sheng_hen_shop.transform.FindChild("View UI/AnchorCenter/View Camera");
                    if (trans != null)
                    {
                        Camera camera = trans.camera;
                        if (camera != null)
                        {
                            camera.depth = 405f;
                            camera.orthographicSize = camera.orthographicSize * 1f / FTSceneManager.screenScale;
                        }
                    }
                }
                break;


            case "ButtonAutoHeCheng": //auto eat bless
                AutoEatBless();
                break;

            case "ButtonUpgrate": // to .the eat panel

                 // The eat panel reads these two static fields, so they are set before it is made
                 // visible. The drag item is null if the row's effect was not loaded.
                 ShengPanelEate.m_drag_type = ShengHenDragType.TypeBag ;

                 ShengDragItem bag_item = obj.transform.parent.GetComponentInChildren<ShengDragItem>();
                 ShengPanelEate.m_bag_bless_data = bag_item ;
                 Helper.SetVisible(this.transform.parent, "PanelLaoYing", false);
                 Helper.SetVisible(this.transform.parent, "PanelEate", true);
                break;

            case "ButtonEquip":  // to equip to the grid.
                ShengDragItem item = obj.transform.parent.GetComponentInChildren<ShengDragItem>();
                if (item == null) { return; }
                Transform effect = null;
                // The first slot whose Effect has no children receives the request with its index.
                // If all eight are filled, nothing is sent.
                for (int i = 0; i < MaxEquipNum; i++)
                {
                    effect = m_equip_parent.FindChild("Item_" + i.ToString() + "/Effect");
                    if (effect != null && effect.childCount == 0)
                    {
                        // The view is not changed here; it is rebuilt when ReceiveBlessEquipResult
                        // reports 0.
                        m_sheng_model.SendBlessEquipMsg(item.m_bag_obj.GMID, i);
                        break;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Sures the open grid.
    /// </summary>
    /// <param name="dialog">Dialog.</param>
    /// <param name="action">Action.</param>
    void SureOpenGrid(GTDialog dialog, GTDialog.Action action)
    {
        // Only OK sends the unlock request; any other action closes the dialog without one.
        if (action == GTDialog.Action.OK)
        {
            if (m_sheng_model != null)
            {
                m_sheng_model.SendBlessUnlockPackageMsg(m_current_grid_num);
            }
        }
    }

    /// <summary>
    /// Raises the select back pack effect event.
    /// </summary>
    /// <param name="obj">Object.</param>
    void OnSelectBagEffect(GameObject obj)
    {
        if (obj == null) { return; }

        ShengDragItem drag_item = obj.GetComponent<ShengDragItem>();
        // The details window opens only for an item with bag data while a window manager exists.
        // Bag items open at x = -298, equipped items at x = 100.
        if (drag_item != null && drag_item.m_bag_obj != null && ShengHenEventManage.m_current != null)
        {
            BlessInfo info = new BlessInfo();

            info.bag_obj = drag_item.m_bag_obj;
            info.bless_data = drag_item.BlessData;
            
            ShengHenEventManage.m_current.OpenShengHenWindow(info, new Vector3(-298, -94, -173));
        }
    }


    /// <summary>
    /// Raises the select equip effect event. Open pretty window.
    /// </summary>
    /// <param name="obj">Object.</param>
    void OnSelectEquipEffect(GameObject obj)
    {
        if (obj == null) { return; }

        ShengEquipDragItem equip_item = obj.GetComponent<ShengEquipDragItem>();

        if (equip_item != null && equip_item.m_bag_obj != null && ShengHenEventManage.m_current != null)
        {
            BlessInfo info = new BlessInfo();

            info.bag_obj = equip_item.m_bag_obj;
            info.bless_data = equip_item.m_bless_data;

            ShengHenEventManage.m_current.OpenShengHenWindow(info, new Vector3(100, -94, -173));
        }
    }

    /// <summary>
    /// Raises the lock equip event. To promt user that this grid is locked.
    /// </summary>
    void OnClickLockEquip(GameObject obj)
    {
        if (obj == null) { return; }

        m_path.Remove(0, m_path.Length);
        m_path.Append("select min(minlevel) as minlevel from type_wishhole where wishhole >= ");
        // Uses the same query as SearchBag's locked slots: a slot whose checkbox id is 5 asks for
        // wishhole >= 6.
        int colum  = FTFunctionClass.GetCheckBoxId(obj.transform.parent.name)+1;
        m_path.Append(colum);


        localItem item = null ;
        int  level = FTFunctionClass.ReadLocalTable(m_path.ToString(),ref item, "minlevel");
        string str = string.Format(Localization.Localize("angel bless equip lock 0"), level);
         PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);

        if (item != null)
         {
            item.close();
         }

    }

    /// <summary>
    /// Receives the bless eat return result.
    /// </summary>
    /// <param name="eat_return">Eat return.</param>
    void ReceiveBlessEatResult(CBlessEatReturn eat_return)
    {
        // A result of 0 rebuilds both sides. Any other value is cast to AngelResult, and its name,
        // or its number if undefined, completes the localization key.
        if (eat_return.result == 0)
        {
            SearchBag();
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + (AngelResult)eat_return.result));
        }
    }

    /// <summary>
    /// Receives the bless eat all return result.
    /// </summary>
    /// <param name="result">Result.</param>
    void ReceiveBlessEatAllResult(PBMessage.GM_BlessEatAllReturn result)
    {
        if (result.result == 0)
        {
            SearchBag();
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + (AngelResult)result.result));
        }
    }

    /// <summary>
    /// Receives the bless equip return result.
    /// </summary>
    /// <param name="equip_result">Equip result.</param>
    void ReceiveBlessEquipResult(int equip_result)
    {
        if (equip_result == 0)
        {
            // A successful equip also closes the wish-wear guide and reports it finished, if that
            // guide is active.
            SearchBag();
            NewGuidelines ng = NewGuidelines.NG_WishWear;
            bool hasGuide = Guide_Model.GetHasGuide(ng);
            if (hasGuide)
            {
                GuideManage.GetInterface().CloseGuide(ng);
                NewGuidanceManage.GetInterface().nofityFinishGuide(ng);
            }
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + (AngelResult)equip_result));
        }
    }

    /// <summary>
    /// Receives the bless unload return result.
    /// </summary>
    /// <param name="cancel_result">cancel result.</param>
    void ReceiveBlessUnloadResult(int cancel_resut)
    {
        if (cancel_resut == 0)
        {
            SearchBag();
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + (AngelResult)cancel_resut));
        }
    }

    /// <summary>
    /// Receives the bless unlock package return result.
    /// </summary>
    /// <param name="result">Result.</param>
    void ReceiveBlessUnlockPackageResult(int result)
    {
        if (result == 0)
        {
            SearchBag();
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + (AngelResult)result));
        }
    }

    /// <summary>
    /// Receives the exchange return result.
    /// </summary>
    /// <param name="exchange_resutl">Exchange resutl.</param>
    void ReceiveExchResult(CExchangeBlessReturn exchange_resutl)
    {
        if (exchange_resutl.result == 0)
        {
            SearchBag();
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + (AngelResult)exchange_resutl.result));
        }
    }
    /// <summary>
    /// Receives the lock bless result.
    /// </summary>
    /// <param name="bless_info">Bless info.</param>
    void ReceiveLockBlessResult(BlessInfo bless_info)
    {
        // A null result is ignored, with no rebuild and no message.
        if (bless_info == null) { return; }
        if (bless_info.result == 0)
        {
            SearchBag();
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + (AngelResult)bless_info.result));
        }
    }

    /// <summary>
    /// Receives the un lock bless result.
    /// </summary>
    /// <param name="bless_info">Bless info.</param>
    void ReceiveUnLockBlessResult(BlessInfo bless_info)
    {
        if (bless_info == null) { return; }
        if (bless_info.result == 0)
        {
            SearchBag();
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result " + (AngelResult)bless_info.result));
        }
    }

    /// <summary>
    /// Computes the cost diamond nums.
    /// </summary>
    /// <returns>The cost diamond nums.</returns>
    /// <param name="grid_num">Grid number.</param>
    private int ComputeCostDiamondNums(int grid_num)
    {

        // Returns -1 when the bag is missing, and 0 when grid_num is not above the bag's
        // GridCount.
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.enPackageBless);
        if (bag == null) { return -1; }
        localItem item = null;
        int cost = 0;
        string sql = null;
        for (int i = 0; i < grid_num - bag.GridCount; i++)
        {
            // Adds one cost row per grid opened. With GridCount 12 and grid_num 14, the loop reads
            // num 3 and num 4.
            sql = "select cost from type_wishpackage where num = " + (i + 1 + bag.GridCount - 10);
            cost += FTFunctionClass.ReadLocalTable(sql, ref item, "cost");
        }
        if (item != null) { item.close(); }
        return cost;
    }

    /// <summary>
    /// Auto eat the bless
    /// Find the best one to eaten, sure, maybe more than once. Until no bless reachs the level of high and food .
    /// </summary>
    private void AutoEatBless()
    {
        /// create the bag
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.enPackageBless);
        if (bag == null) { return; }

        CBlessData ba_high = null, ba_food = null;

        string sql = null;

        localItem item = null;

        BagObject obj = bag.getGridByIndex(0);

        // The first pass picks the first unlocked item as the starting candidate and records its
        // color and grid position.
        for (int i = 0; i < bag.GridCount; i++)
        {
            obj = bag.getGridByIndex(i);

            if (obj != null)
            {
                sql = "select wishcolor from type_wish where id = " + obj.ObjetType.ToString();

                ba_food  = m_sheng_model.GetBlessDataByGmid(obj);

                if (ba_food.islock == 0)  // unlock then to eat ;
                {
                    ba_food.color = FTFunctionClass.ReadLocalTable(sql, ref item, "wishcolor");
                    ba_food.pos = i; // name the grid for searching again in the database
                    ba_high  = ba_food;
                    break;
                }
            }
        }
        // if not found return
        if (ba_high == null) { return; }

        // The shared eat result is cleared before the comparisons below.
        ShengHenEffectHelper.m_eat_result.eat_bless  = null; // to reset
        ShengHenEffectHelper.m_eat_result.food_bless = null;

        int property = 0 ;
        // Each later item is compared with the current candidate. A returned eat_bless becomes the
        // new candidate, and each food_bless adds its experience to the total shown.
        for (int i = ba_high.pos+1; i < bag.GridCount; i++) // from  first unlock to cal
        {
            obj = bag.getGridByIndex(i);
 
            if (obj == null)
            {
                continue;
            }

            sql = "select wishcolor from type_wish where id = " + obj.ObjetType.ToString();
            ba_food  = m_sheng_model.GetBlessDataByGmid(obj);

            ba_food.color = FTFunctionClass.ReadLocalTable(sql, ref item, "wishcolor");
            ba_food.pos = i; // name the grid for searching again in the database

            CBlessEatResoult result = ShengHenEffectHelper.GetInstance().CompareAutoBless(ba_food, ba_high);

            if (result != null)
            {
                if (result.eat_bless != null)
                {
                    ba_high = result.eat_bless;
                }
                if (result.food_bless != null)
                {
                    property += ShengHenEffectHelper.GetInstance().GetBlessExp(result.food_bless);
                }
            }

        }

        if (ba_high == null) { return;  }
        // gather the sum of property.
        Type_Object obj_type = Local_Type_Object.getInstance().GetObj((uint)ba_high.typeid);
        if (obj_type == null) { return;  }
        
        string   value  = Localization.Localize("bless color " + ba_high.color.ToString());
        m_path.Remove(0, m_path.Length);
        // NGUI color markup wraps the localized color and the type name ahead of the total
        // experience text.
        m_path.Append("[-]");
        m_path.Append(value);
        m_path.Append("[");
        m_path.Append(obj_type.m_name);
        m_path.Append("][-]");
        m_path.Append(Localization.Localize("angel eat 3"));
        m_path.Append(property.ToString());
        m_path.Append(Localization.Localize("angel eat 2"));

        // The details window is closed before the confirmation dialog opens.
        ShengHenEventManage.m_current.SetWindowEnable(false);
        GTDialogManager.DialogBox(m_path.ToString(), EateCallback);

        if (item != null) { item.close(); }
    }

    /// <summary>
    /// Raises the eate callback event.if press ok then to eat automatlly.
    /// </summary>
    /// <param name="dialog">Dialog.</param>
    /// <param name="action">Action.</param>
    void EateCallback(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            if (m_sheng_model != null)
            {
                // The request carries no choice made by AutoEatBless; the dialog only shows the
                // preview built there.
                m_sheng_model.SendAutoBlessEatMsg();
            }
        }
    }

    /// <summary>
    /// When the info of role change, update it 
    /// </summary>
    /// <param name="info">Role base info</param>
    void RoleBaseInfoChange(Role_BaseInfo info)
    {
        // The format string is localized once and cached in fightValue, then filled with the
        // role's fight value on each change.
        if (string.IsNullOrEmpty(fightValue))
        {
            fightValue = Localization.Localize("angel bless fightValue");
        }
        FTFunctionClass.ChangeLabeText(transform, "Anchor/Background/LabelName", string.Format(fightValue, info.m_fightvalue));
    }
    private string fightValue;

}
