/*
 * Builds and runs a quick-sell panel for one player bag, listing its items as checkbox rows split
 * into a checked list (m_default) and an unchecked list (m_grids). ShowFastsaleList fills both
 * lists from the equip, consumable or clothes bag and records each pre-checked item as an entry in
 * templist. Test then rebuilds the rows from the "sale sample" template, checked rows first.
 * Choose moves an item between the two lists and templist when its checkbox toggles, and ShowGold
 * totals the sell value of the checked list. SureSaleList sends templist through the NPC shop
 * model and hides the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;

public class UI_Event_Fastsale : MonoBehaviour
{

    /// <summary>
    /// Sell request that SureSaleList sends; its list holds one entry per checked item, with the
    /// item's gmid and whole stack count. It is replaced by Awake, DefaultFastSale and the
    /// consumable branch, and edited by Choose.
    /// </summary>
    private PBMessage.GM_NpcShop_QuickSellPack templist;
    /// <summary>
    /// Items shown unchecked, drawn after the checked rows.
    /// </summary>
    private List<BagObject> m_grids;
    /// <summary>
    /// Checked items; ShowGold sums only this list, and Choose moves items between it and m_grids.
    /// </summary>
    private List<BagObject> m_default;

    /// <summary>
    /// Vertical spacing between rows in local units: row n sits at the template's y minus 110 * n,
    /// so row 3 is 330 below the template.
    /// </summary>
    private int HEIGHT = 110;

    // Use this for initialization
    void Start()
    {
     
    }
    void Awake()
    {
       
         // Created here so Choose and SureSaleList have a request to work with even before any
         // list has been built.
         templist = new PBMessage.GM_NpcShop_QuickSellPack();
       
    }
    // Update is called once per frame
    void Update()
    {
       
    }
    public void ShowFastsaleList(BagType bagtype)
    {
      
        // Bag types other than equip, consumable and clothes hide the panel without rebuilding any
        // rows.
        if (bagtype == BagType.BT_Equip)
        {
            // DefaultFastSale picks, sorts and draws the equip rows itself.
            DefaultFastSale();
          
        }
        else if(bagtype == BagType.BT_Consumable)
        {
            List<BagObject> tempobj_default = new List<BagObject>();

            //获取当前玩家背包
            Bag Consumable_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
            // When the bag is missing, the method logs and returns, and the lists and rows from
            // the previous call stay as they were.
            if (Consumable_bag == null)
            {
                Helper.LogError("Consumable_bag is null");
                return ;
            }
            // Collects the non-empty slots in slot order; these become the unchecked rows once the
            // pre-checked items are taken out.
            List<BagObject> grids = new List<BagObject>();
            //检测玩家背包每个物品，如果为空则跳过
            for (int i = 0; i < Consumable_bag.GridCount; i++)
            { 
                if(Consumable_bag.getGridByIndex(i)!=null)
                grids.Add(Consumable_bag.getGridByIndex(i));
            }

            //获取本地物品表
            Local_Type_Object localtype_obj = Local_Type_Object.getInstance();

            //初始化物品列表
            templist = new PBMessage.GM_NpcShop_QuickSellPack();
            for (int i = 0; i < Consumable_bag.GridCount; i++)
            {
                BagObject obj = Consumable_bag.getGridByIndex(i);
                                if (obj != null)
                {
                    Type_Object type_obj = localtype_obj.GetObj(obj.ObjetType);
                
                    // Only items whose table entry has colour 1 are pre-checked. An item with no
                    // table entry stays unchecked in grids.
                    if (type_obj != null && type_obj.m_color == 1)
                    {
                        tempobj_default.Add(obj);

                        PBMessage.GM_NpcShop_QuickSellObject temp = new PBMessage.GM_NpcShop_QuickSellObject();
                        temp.gmid = obj.GMID;
                        // The stack count is cast to int, so the entry sells the whole stack.
                        temp.num = (int)obj.Count;
                        templist.list.Add(temp);
                        grids.Remove(obj);
                    }
                }
            }
            ///过滤,把默认出售的物品从生成表中移除
            if (tempobj_default != null)
            {
                for (int i = 0; i < tempobj_default.Count; i++)
                {
                    if (tempobj_default[i] != null)
                    {
                        grids.Remove(tempobj_default[i]);
                    }
                }
            }
            // Consumable lists are not sorted; both keep bag slot order.
            m_default = tempobj_default;
            m_grids = grids;
            //生成物品列表
            Test();
            
        }
        else if (bagtype == BagType.BT_Clothes)
        {
            //获取当前玩家的衣服背包
            Bag Clothes_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothes);
            if (Clothes_bag == null)
            {
                Helper.LogError("Clothes_bag is null");
                return;
            }
            List<BagObject> grids = new List<BagObject>();
            //检测玩家背包每个物品，如果为空则跳过
            for (int i = 0; i < Clothes_bag.GridCount; i++)
            {
                if (Clothes_bag.getGridByIndex(i) != null)
                    grids.Add(Clothes_bag.getGridByIndex(i));
            }

            // No clothes item is pre-checked. templist is not reset in this branch, so it keeps
            // whatever entries it held before.
            m_grids = grids;
            m_default = new List<BagObject>();
            //生成物品列表
            Test();
        }
        else
        {
            this.gameObject.SetActive(false);
            return;
        }
    }
    //默认快捷出售，获取需要被出售的清单
    public void DefaultFastSale()
    {
        //清空列表
        templist = new PBMessage.GM_NpcShop_QuickSellPack();
       
        //获取当前玩家背包
        Bag equip_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip);
        if (equip_bag == null)
        {
            Helper.LogError("Equip_bag is null");
            return;
        }
        // Every non-empty equip slot starts as a candidate. SortForFastSale later removes the
        // pre-checked ones from this list.
        List<BagObject> grids = new List<BagObject>();
        //检测玩家背包每个物品，如果为空则跳过
        for (int i = 0; i < equip_bag.GridCount; i++)
        {
            if (equip_bag.getGridByIndex(i) != null)
                grids.Add(equip_bag.getGridByIndex(i));
        }
        m_grids = grids;
        List<BagObject> tempobj_default = new List<BagObject>();
        // m_default is the same list object as tempobj_default, so items added in the loop below
        // show up in m_default without a further assignment.
        m_default = tempobj_default;
		
        Bag dress_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress);
        // If the dress bag is missing, the method returns with every equip item in m_grids, an
        // empty m_default and no redraw.
        if (dress_bag == null)
        {
            Helper.LogError("Euiped_bag is null");
            return;
        }
        Local_Type_Object localtype_obj = Local_Type_Object.getInstance();
        for (int i = 0; i < equip_bag.GridCount; i++)
        {
            BagObject obj = equip_bag.getGridByIndex(i);
            if (obj != null)
            {
                int place = obj.GetEquipPlace;
                // The dress bag is indexed by equip place, so obj_1 is whatever is worn in the
                // slot this bag item would occupy.
                BagObject obj_1 = dress_bag.getGridByIndex(place);
                if (obj_1 != null)
                {
                    Type_Object type_obj = localtype_obj.GetObj(obj.ObjetType);
                    Type_Object type_obj_1 = localtype_obj.GetObj(obj_1.ObjetType);
                    // A bag item is pre-checked only when it is strictly below the worn item in
                    // all three of level, forge level and colour. For example, a bag item at level
                    // 20, forge 0, colour 1 against a worn item at level 30, forge 2, colour 2 is
                    // pre-checked. If the colours were equal, it would not be.
                    if (type_obj != null && type_obj_1 != null && type_obj.m_usedlevel < type_obj_1.m_usedlevel)
                    {
                        Forge_Info forgecache =   Forge_Info.GetInstance();
                        int forgelevel = forgecache.GetForgeLevelByGmid(obj.GMID);
                        int forgelevel_1 = forgecache.GetForgeLevelByGmid(obj_1.GMID);
                        if (forgelevel < forgelevel_1 && type_obj.m_color < type_obj_1.m_color)
                        {
                            tempobj_default.Add(obj);
                            PBMessage.GM_NpcShop_QuickSellObject temp = new PBMessage.GM_NpcShop_QuickSellObject();
                            temp.gmid = obj.GMID;
                            temp.num = (int)obj.Count;
                            templist.list.Add(temp);
                        }
                    }
                }
            }
        }


        // Removes the checked items from m_grids, sorts the rest with CompareTo, then draws the
        // rows.
        SortForFastSale();
           
    }
    private void SortForFastSale()
    {
        //过滤默认需要出售的物品
        if (m_default != null)
        {
            // Removal uses List.Remove, which removes only the first match of each item.
            for (int i = 0; i < m_default.Count; i++)
            {
                if (m_default[i] != null)
                {
                    m_grids.Remove(m_default[i]);
                }
            }
        }
        //排序
        m_grids.Sort(CompareTo);
        //生成物品列表
        Test();
    }
	
	


    //数据数据进行排序的委托
    int CompareTo(BagObject good1, BagObject good2)
    {
        // The comparison orders items ascending by used level, then by forge level, then by
        // colour. For two level-30 items at forge 1 and forge 3, the forge-1 item sorts first.
        // Items equal on all three keys compare as 0, and List.Sort may then leave them in either
        // order.
        Local_Type_Object local = Local_Type_Object.getInstance();
        Type_Object good1_type_obj = local.GetObj(good1.ObjetType);
        Type_Object good2_type_obj = local.GetObj(good2.ObjetType);
        if (good1_type_obj == null || good2_type_obj == null)
        {
            // Returns -1 whenever either item has no table entry, whichever argument that is.
            return -1;
        }
        if (good1_type_obj.m_usedlevel < good2_type_obj.m_usedlevel)
        {
            return -1;
        }
        else if (good1_type_obj.m_usedlevel > good2_type_obj.m_usedlevel)
        {
            return 1;
        }
        else
        {
           // Forge level is looked up by gmid only for items whose used levels tie.
           Forge_Info forgecache =   Forge_Info.GetInstance();
           int good1_forgelevel = forgecache.GetForgeLevelByGmid(good1.GMID);
           int good2_forgelevel = forgecache.GetForgeLevelByGmid(good2.GMID);
            if (good1_forgelevel < good2_forgelevel)
            {
                return -1;
            }
            else if (good1_forgelevel > good2_forgelevel)
            {
                return 1;
            }
            else if (good1_type_obj.m_color < good2_type_obj.m_color)
            {
                return -1;
            }
            else if (good1_type_obj.m_color > good2_type_obj.m_color)
            {
                return 1;
            }
            else
            {
                return 0;
            }
            
        }
    }
   




    //根据获取的物品表进行物品牌生成
    void Test()
    {
        //重置画板的可视范围？
        Transform panel = this.gameObject.transform.Find("Panel");
        // A child named "Panel" must exist; panel is not null-checked before GetComponent.
        UIDraggablePanel panel_scale = panel.GetComponent<UIDraggablePanel>();
        if (panel_scale != null)
        {
            panel_scale.ResetPosition();
        }
        // Every XShowForDestroy under the panel is removed except the template. DestroyImmediate
        // takes them out at once, so name lookups such as Find("sale " + i) in the same frame find
        // only the new rows.
        XShowForDestroy[] objectList = panel.GetComponentsInChildren<XShowForDestroy>();
        foreach (XShowForDestroy obj in objectList)
        {
            if (obj.gameObject.name != "sale sample")
            {
                DestroyImmediate(obj.gameObject);

            }
        }
        Transform source = panel.transform.Find("sale sample");
        if (source == null)
        {
            Helper.LogError("BAG Error !");
            return;
        }
        // The template is active only while it is being cloned and is hidden again at the end, so
        // it never shows as a row itself.
        source.gameObject.SetActive(true);
        Local_Type_Object local_obj = Local_Type_Object.getInstance();
        int count_1 = 0;
        if (m_default != null)
        for (int index = 0; index < m_default.Count; index++)
        {
            GameObject instObj = Instantiate(source.gameObject) as GameObject;
            instObj.gameObject.SetActive(true);
            instObj.name = "sale " + index;
            instObj.transform.parent = source.transform.parent;
            // Checked rows take slots 0 to m_default.Count - 1, counting downward from the
            // template's y.
            instObj.transform.localPosition = new Vector3(0, source.localPosition.y - HEIGHT * index, -1);
            instObj.transform.localScale = Vector3.one;

            // Each row clone must contain a child named "Checkbox"; Find is not null-checked.
            UICheckbox chkbox = instObj.transform.Find("Checkbox").GetComponent<UICheckbox>();
            // ControlPressed is called only on checked rows. Unchecked rows keep the checkbox
            // state cloned from the template.
            if (chkbox != null)
            {
                //重置Uicheckbox的True值
                chkbox.ControlPressed();
            }
            // type_obj can be null when the item has no table entry; it is passed on to
            // Showcompent unchanged.
            Type_Object type_obj = local_obj.GetObj(m_default[index].ObjetType);


            //创建每个item，并且赋值
            ShowFastsale showgoods = instObj.GetComponent<ShowFastsale>();
            showgoods.Showcompent(type_obj, m_default[index], index);
        }

        count_1 = 0;
        if (m_default != null)
            count_1 = m_default.Count;

        // Unchecked rows continue the numbering after the checked ones. With 2 checked items, the
        // first unchecked row is "sale 2", placed 220 below the template.
        for (uint index = 0; index < m_grids.Count; index++)
        {
            GameObject instObj = Instantiate(source.gameObject) as GameObject;
            instObj.gameObject.SetActive(true);
            instObj.name = "sale " + (count_1 + index);
            instObj.transform.parent = source.transform.parent;
            instObj.transform.localPosition = new Vector3(0, source.localPosition.y - HEIGHT * (count_1 + index), -1);
            instObj.transform.localScale = Vector3.one;
            UICheckbox chkbox = instObj.transform.Find("Checkbox").GetComponent<UICheckbox>();
            if (chkbox != null)
            {
            }
            Type_Object type_obj = local_obj.GetObj(m_grids[(int)index].ObjetType);


            //创建每个item，并且赋值
            ShowFastsale showgoods = instObj.GetComponent<ShowFastsale>();
            showgoods.Showcompent(type_obj, m_grids[(int)index], count_1 + (int)index);
        }



        source.gameObject.SetActive(false);

        // Refreshes the gold total for the rows just drawn.
        ShowGold();
    }


    //根据获取的物品表进行物品牌生成
    void Test(List<BagObject> now_default,List<BagObject> not_default)
    {
        // Unlike the other overload, this one takes both lists from its arguments. Only the
        // checked list is stored; not_default is not assigned to m_grids. A null checked list
        // returns before any rows are touched.
        m_default = now_default;
        if (m_default == null)
        {
            return;
        }
        //重置画板的可视范围？
        Transform panel = this.gameObject.transform.Find("Panel");

        UIDraggablePanel panel_scale = panel.GetComponent<UIDraggablePanel>();
        if (panel_scale != null)
        {
            panel_scale.ResetPosition();
        }

        XShowForDestroy[] objectList = panel.GetComponentsInChildren<XShowForDestroy>();

        foreach (XShowForDestroy obj in objectList)
        {
            if (obj.gameObject.name != "sale sample")
            {
                DestroyImmediate(obj.gameObject);

            }
        }

        Transform source = panel.transform.Find("sale sample");
        if (source == null)
        {
            Helper.LogError("BAG Error !");
            return;
        }
        source.gameObject.SetActive(true);
        Local_Type_Object local_obj = Local_Type_Object.getInstance();
        int count_1 = 0;
         // The layout steps match the other overload: clear the old rows, clone checked rows into
         // slots 0 to n-1, then clone unchecked rows from slot n.
         if (now_default != null)
         for (int index = 0; index < now_default.Count; index++)
             {
                 GameObject instObj = Instantiate(source.gameObject) as GameObject;
                 instObj.gameObject.SetActive(true);
                 instObj.name = "sale " + index;
                 instObj.transform.parent = source.transform.parent;
                 instObj.transform.localPosition = new Vector3(0, source.localPosition.y - HEIGHT * index, -1);
                 instObj.transform.localScale = Vector3.one;

                 UICheckbox chkbox = instObj.transform.Find("Checkbox").GetComponent<UICheckbox>();
                 if (chkbox != null)
                 {
                     //重置Uicheckbox的True值
                     chkbox.ControlPressed();                   
                 }
                 Type_Object type_obj = local_obj.GetObj(now_default[index].ObjetType);


                 //创建每个item，并且赋值
                 ShowFastsale showgoods = instObj.GetComponent<ShowFastsale>();
                 showgoods.Showcompent(type_obj, now_default[index],index);

             }
         
         if (now_default != null)
             count_1 = now_default.Count;
         // not_default must not be null, since it is read without a check.
         for (uint index = 0; index < not_default.Count; index++)
             {
                 GameObject instObj = Instantiate(source.gameObject) as GameObject;
                 instObj.gameObject.SetActive(true);
                instObj.name = "sale " + (count_1 + index);
                 instObj.transform.parent = source.transform.parent;
                 instObj.transform.localPosition = new Vector3(0, source.localPosition.y - HEIGHT * (count_1 + index), -1);
                 instObj.transform.localScale = Vector3.one;
                 UICheckbox chkbox = instObj.transform.Find("Checkbox").GetComponent<UICheckbox>();
                 if (chkbox != null)
                 {
                 }
                 Type_Object type_obj = local_obj.GetObj(not_default[(int)index].ObjetType);


                 //创建每个item，并且赋值
                 ShowFastsale showgoods = instObj.GetComponent<ShowFastsale>();
                 showgoods.Showcompent(type_obj, not_default[(int)index],  (int)index);

             }

            source.gameObject.SetActive(false);

             ShowGold();
    }

    

    //复选按钮触发函数，如果是已经选择的，则取消并除去正在出售列表，如果不是已经选择的，则添加
    void Choose(GameObject btn_obj)
    {
        string url = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(url));
        // The button is the checkbox itself, and its parent row carries the ShowFastsale that
        // gives the gmid.
        UICheckbox chkbox = btn_obj.GetComponent<UICheckbox>();
        ShowFastsale showgoods = btn_obj.transform.parent.GetComponent<ShowFastsale>();
        PBMessage.GM_NpcShop_QuickSellObject obj = new PBMessage.GM_NpcShop_QuickSellObject();
        // isChecked is read after the click, so false means the item was just unchecked and must
        // leave the request.
        if (!chkbox.isChecked)
        {
            for (int i = 0; i < templist.list.Count;i++)
            {
                if (templist.list[i].gmid == showgoods.getgmid)
                {
                    // The last entry with a matching gmid wins; if none matches, obj stays the new
                    // empty entry made above.
                    obj = templist.list[i];
                }
            }

            if (templist.list.Contains(obj))
            {    
                templist.list.Remove(obj);
                // The bag object is looked up by gmid so the same instance can be moved from
                // m_default back to m_grids.
                BagObject templat = PlayerBagManager.getInstance().GetObjectByGmid(obj.gmid);
                if (templat != null)
                {
                    // A null m_default returns here, skipping the gold refresh.
                    if (m_default == null)
                    {
                        return;
                    }
                    if (m_default.Contains(templat))
                        m_default.Remove(templat);
                    if (!m_grids.Contains(templat))
                        m_grids.Add(templat);
                }

            }
           
        }
        else
        {
            // On checking, a new entry is built with the row's gmid and its whole stack count.
            obj.gmid = showgoods.getgmid;
            obj.num = (int)showgoods.getobj.Count;
            if (templist.list.Contains(obj))
                return;
            templist.list.Add(obj);
            BagObject templat = PlayerBagManager.getInstance().GetObjectByGmid(obj.gmid );
            if (templat != null)
            {
                if (m_default == null)
                {
                    return;
                }
                // The Contains checks keep each item in exactly one of the two lists, even if the
                // same item is toggled twice.
                if (!m_default.Contains(templat))
                    m_default.Add(templat);
                if (m_grids.Contains(templat))
                    m_grids.Remove(templat);

            }
        }
        // Only the gold total is refreshed here; the rows keep their current positions.
        ShowGold();
    }

    //确定出售按钮，如果没有物品则提示，如果有则发送请求
    void SureSaleList()
    {
        string url = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(url));
        // state is set before the empty check, so it is written even when nothing is sent.
        templist.state = 2;
        if (templist.list == null || templist.list.Count == 0)
        {
            // With no entries, only a localized prompt is shown and the panel stays open.
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("bag stable 6"));
            return;
        }
        //发送出售请求--快捷出售和确认出售是一样的东西，所以用同一个接口和包返回
        NPCShop_Model model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop) as NPCShop_Model;
        // The same request object is handed to the model. templist is not replaced afterwards, so
        // a later send reuses it unless ShowFastsaleList or DefaultFastSale builds a new one.
        model.notifyfunction("RequestQuicklySellObject", templist);
        this.gameObject.SetActive(false);
        EventHandler myupdate = new EventHandler(ClosePropertyDialog);
        // Passes ClosePropertyDialog to the model as an EventHandler under the named notification.
        model.notifyfunction("OpenNpcConsumeShop_Handler", myupdate);

    }

    /// <summary>
    /// Moves the row named "sale index" to the boundary between checked and unchecked rows and
    /// shifts the rows in between by one slot. m_default must already include or exclude the item.
    /// Adding with 3 checked items and index 5 moves rows 4, 3 and 2 down to 5, 4 and 3, and row 5
    /// goes to slot 2.
    /// </summary>
    void Reposition(bool add, int index)
    {
        //重置画板的可视范围？
        Transform panel = this.gameObject.transform.Find("Panel");

        UIDraggablePanel panel_scale = panel.GetComponent<UIDraggablePanel>();
        if (panel_scale != null)
        {
            panel_scale.ResetPosition();
        }

       

        Transform source = panel.transform.Find("sale sample");
        if (source == null)
        {
            Helper.LogError("BAG Error !");
            return;
        }
        // std is 1 on add, so the moved row lands in the last checked slot (Count - 1). On remove
        // it is 0, so the row lands in the first unchecked slot (Count).
        int std = 1;
        if (add == true)
        {
            std = 1;
        }
        else
        {
            std = 0;
        }
        // The row is found before the shift, because shifting renames a neighbour to "sale " +
        // index, and a lookup afterwards would return that neighbour.
        Transform tempobj = panel.transform.Find("sale " + index);
        if (m_default == null)
        {
            return;
        }
        if (add)
        {
            // The loop walks downward so that each row is renamed to index + 1 only after the row
            // already holding that name has moved.
            for (int i = index - 1; i >= m_default.Count - 1; i--)
            {
                Transform temp = panel.transform.Find("sale " + i);
                if (temp != null)
                {
                    ShowFastsale tempshow = temp.GetComponent<ShowFastsale>();
                    temp.transform.localPosition = new Vector3(source.localPosition.x, source.localPosition.y - HEIGHT * (tempshow.getindex + 1), -1);
                    tempshow.getindex = tempshow.getindex + 1;
                    temp.gameObject.name = "sale " + tempshow.getindex;
                }
            }
        }
        else
        {
           
            // On remove with 2 checked items left and index 1, row 2 moves up to slot 1, and row 1
            // goes to slot 2.
            for (int i = index + 1; i < m_default.Count + 1; i++)
            {
                Transform temp = panel.transform.Find("sale " + (i));
                if (temp != null)
                {
                    ShowFastsale tempshow = temp.GetComponent<ShowFastsale>();


                    temp.transform.localPosition = new Vector3(source.localPosition.x, source.localPosition.y - HEIGHT * (tempshow.getindex - 1), -1);
                    tempshow.getindex = tempshow.getindex - 1;
                    temp.gameObject.name = "sale " + tempshow.getindex;

                }
            }
        }
        if (tempobj != null)
        {
            // The moved row keeps its own x, while shifted rows take the template's x.
            tempobj.transform.localPosition = new Vector3(tempobj.transform.localPosition.x, source.localPosition.y - HEIGHT * (m_default.Count - std), -1);
            ShowFastsale tempshow = tempobj.GetComponent<ShowFastsale>();
            tempshow.getindex = m_default.Count - std;
            tempobj.gameObject.name = "sale " + (m_default.Count - std);

        }
        ShowGold();
    }
    //根据传值，写入金额
    int ShowGold()
    {
        // The total is each checked item's table sell gold times its stack count, plus, for forged
        // items, one sell_price from the matching forging row, added once rather than per count.
        // For example, sell gold 50 times 3 gives 150, and a forge row price of 40 brings it to
        // 190.
        int gold = 0;
        Forge_Info forgecache = Forge_Info.GetInstance();
        if (m_default != null)
        for (int i = 0; i < m_default.Count; i++)
        {
            
            // Items with no table entry add nothing, not even their forge price.
            Local_Type_Object local = Local_Type_Object.getInstance();
            Type_Object item = local.GetObj(m_default[i].ObjetType);
            if (item != null)
            {
                gold = gold + item.m_sellgold * (int)m_default[i].Count;

                int forgelevel = forgecache.GetForgeLevelByGmid(m_default[i].GMID);
                if (forgelevel > 0)
                {
                    // The query is built by concatenating the integer type id and forge level.
                    string sqlwhere = "select * from type_forging where equipid = " + m_default[i].ObjetType + " and  forginglevel = " + forgelevel;
                    localItem item_sql;
                    LocalConifg.getInstance().getLocalItem(sqlwhere, out item_sql);

                    // The forge price is added only when the query returns an item and read()
                    // yields a row.
                    if (item_sql != null && item_sql.read())
                    {
                        int temppirce = item_sql.getByColumnName("sell_price");
                        gold = gold + temppirce;
                    }
                    
                }
            }
        }
        // Both child paths must exist under this object; neither Find result is null-checked.
        Transform tempobj = this.gameObject.transform.Find("Panel button/Label money");
        UILabel labelgold = tempobj.GetComponent<UILabel>();
        labelgold.text = gold.ToString();

         Transform slprite = this.gameObject.transform.Find("Panel button/Sprite (icon_5)");
         Vector3 vec = FallenTitan.FTFunctionClass.ComputeLabelSize(tempobj);
        // Places the icon just right of the amount: label text width plus the label's x plus half
        // the icon's x scale.
        slprite.transform.localPosition = new Vector3(vec.x  + tempobj.transform.localPosition.x + slprite.transform.localScale.x/2, slprite.transform.localPosition.y, slprite.transform.localPosition.z);

        // The panel's rows do not use the returned total; only the label shows it.
        return gold ;
    }
   

    void ClosePropertyDialog(GameObject go)
    {
        // Runs as the handler that SureSaleList registers with the model after a send.
        ShowProperyDialog.getInstance().close();
    }

    //触发事件，关闭出售界面
    public void CloseWindow()
    {
        string url = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(url));
        // Closes the enclosing GTWindow; if none is found, only the sound plays.
        GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (window != null)
        {
            GTWindowManager.CloseWindow(ref window);
        }
    }


}
