/*
 * Runs an NPC shop window. It fills in the shop name, a row of category tabs and a scrolling list
 * of commodity items from NPCShop_DataManager. Clicks and bag drags become requests sent to the
 * NPC shop and bag models through notifyfunction. Awake registers this object with the shop model
 * and then asks for the buy list. SetShopObjectInfo has to arrive before item clicks and sell
 * info, because it sets the shop info whose npc_id is copied into buy and sell packs, and it
 * builds the tabs that set m_current_layer. m_current_layer and the reused m_current_buy_object
 * carry a selection from an item click through to the quantity dialog and its callback.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class NPCShop_ViewUpdate : MonoBehaviour
{
    /// <summary>
    /// Shop model that receives the view registrations, the list requests and the buy, sell and
    /// repo requests. Awake stops before any setup when it is missing.
    /// </summary>
    BaseModel model;

    /// <summary>
    /// Bag model. Awake tells it through getNpcOpenValue that the shop is open, and OnDisable tells
    /// it the shop is closed.
    /// </summary>
    BaseModel m_bag_info_model;

    /// <summary>
    /// Fetched with the same model type as model. It carries the OpenFixEquipUI registration and
    /// both repair requests.
    /// </summary>
    BaseModel equip_extramodel;

    string m_path_item_panel = "Anchor/shop_panel/drag_panel";
    string m_path_item_table = "Anchor/shop_panel/drag_panel/item_table";
    /// <summary>
    /// Template item under the table. DisplayShopObjectList clones it once per commodity; only the
    /// clones are filled in and later destroyed.
    /// </summary>
    string m_path_item = "Anchor/shop_panel/drag_panel/item_table/item";
    /// <summary>
    /// Clones created by DisplayShopObjectList. ClearItems destroys what this list holds, so a
    /// clone left out of it would survive a tab change.
    /// </summary>
    List<GameObject> m_manager_item;
    /// <summary>
    /// Checked before opening a detail or sell window. When it is set, CloseWindow closes its
    /// enclosing GTWindow and clears it.
    /// </summary>
    GameObject m_obj_detail_window;
    GameObject m_bg_kuang;
    /// <summary>
    /// Bag type of the last sell info received in SetBagObjectSellInfo. OnSellCommodityClick uses
    /// it to pick which property dialog to close.
    /// </summary>
    BagType m_current_bag_type = BagType.BT_Equip;
    /// <summary>
    /// Captured once in InitializeData together with the clip range, so FTFunctionClass.Reset can
    /// restore both each time the list is rebuilt.
    /// </summary>
    Vector3 m_positon_item_panel;
    Vector4 m_panel_clip_range;
    /// <summary>
    /// Reused across selections. SetSelectGoodsInfo fills it, and PopSelectNumSliderWindow or
    /// HandleSelectNumCallBack sends it. Fields that the current branch does not write keep their
    /// values from an earlier selection.
    /// </summary>
    NpcShop_BuyObjectPack m_current_buy_object;
    /// <summary>
    /// Category currently shown. It is set by the first tab, by tab clicks, and to Repo by
    /// OnShopRepoClick, and it keys the commodity lookups.
    /// </summary>
    Shop_layer m_current_layer;
    NpcShop_SellObjectPack m_current_object_sell_info;
    /// <summary>
    /// Tab captions keyed 0 to 44 by Shop_layer value. A layer key outside that range makes the
    /// caption lookup in SetDisplayShopMenu throw.
    /// </summary>
    Dictionary<int, string> m_menu_sprite_name;
    NpcShop_Info m_current_shop_info;
    /// <summary>
    /// NGUI color prefixes indexed by a commodity's color value, so that value must be 0 to 5.
    /// Indexes 0 and 1 both give white.
    /// </summary>
    List<string> m_text_color;
    /// <summary>
    /// Shop titles keyed 0 to 5 by npcshop_type.
    /// </summary>
    Dictionary<int, string> m_shop_name;

    Dictionary<int, int> m_guide_pot;
    //功德小石头ID
    int GuideGemID = 1307310003;
    Vector3 GuideGemPos = new Vector3();
    /// <summary>
    /// Scroll position computed for the list entry whose commodity_id equals GuideGemID. It keeps
    /// its previous value when a rebuilt list lacks that entry, and DragpanelSliderValueSet applies
    /// it to the scroll bar.
    /// </summary>
    float m_scrolbarValue = 0f;


    void Awake()
    {

        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);
        // Returning here skips InitializeData and every registration, so the view stays inert.
        if (model == null)
        {
            Helper.LogError("npcmodel is null!");
            return;
        }

        // Runs before the registrations and the list request, so the collections and the captured
        // panel layout exist before anything is registered.
        InitializeData();

        LocalConifg.getInstance().open("game.db");

        // Most of these names match methods below, such as SetShopObjectInfo,
        // DisplayShopObjectList and UpdateBagObjectInfo. Keep the strings and the method names in
        // step when renaming either.
        model.RegisterViewObject("SetShopObjectInfo", this.gameObject);
        model.RegisterViewObject("DisplayShopObjectList", this.gameObject);
        model.RegisterViewObject("SetShopRepoObjectInfo", this.gameObject);
        model.RegisterViewObject("SetBagObjectSellInfo", this.gameObject);
        model.RegisterViewObject("UpdateBagObjectInfo", this.gameObject);
        model.RegisterViewObject("OnShopRepoClick", this.gameObject);
        model.RegisterViewObject("ShowSpritStoneNum", this.gameObject);
        // Sent only after the registrations, so the handlers are in place for the reply.
        model.notifyfunction("RequestBuyObjectListInfor", this.gameObject);
        m_bag_info_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
        if (null != m_bag_info_model)
        {
            // Marks the shop as open for the bag model. OnDisable sends false.
            m_bag_info_model.updateView("getNpcOpenValue", true);
        }

        equip_extramodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);

        // OpenFixEquipUI receives the flag that either shows a message or opens the repair window.
        if (equip_extramodel != null)
            equip_extramodel.RegisterViewObject("OpenFixEquipUI", this.gameObject);
    }

    void Start()
    {
        // Hands the enclosing window and the background frame to NPCShop_DataManager. The drag
        // handlers registered in InitializeData read the frame back through GetBgObject to decide
        // whether a drop landed on the shop.
        GTWindow temp_window = NGUITools.FindInParents<GTWindow>(this.gameObject);
        if (temp_window != null)
        {
            NPCShop_DataManager.GetInstance().SetNPCwindow(temp_window);
        }
        m_bg_kuang = this.transform.Find("Anchor/background/Sprite_6").gameObject;
        if (m_bg_kuang != null)
        {
            NPCShop_DataManager.GetInstance().GetBgObject = m_bg_kuang;
        }
    }



    void OnDisable()
    {
        // Mirrors the open notice sent in Awake.
        m_bag_info_model.updateView("getNpcOpenValue", false);
    }

    void OnDestroy()
    {
        if (model != null)
        {
            // Removes this object from the shop model's registrations.
            model.UngisterViewObject(this.gameObject);
        }
    }

    void InitializeData()
    {
        m_manager_item = new List<GameObject>();

        m_current_buy_object = new NpcShop_BuyObjectPack();

        // Both reads take the drag panel before any list is built, so they hold its starting
        // position and clip area.
        m_positon_item_panel = this.transform.Find(m_path_item_panel).localPosition;
        m_panel_clip_range = this.transform.Find(m_path_item_panel).GetComponent<UIPanel>().clipRange;

        m_menu_sprite_name = new Dictionary<int, string>();
        // Builds captions for tab keys 0 to 44, where key i uses the localization key
        // "npc_shop_layer i".
        for (int i = 0; i < 45; i++)
        {
            m_menu_sprite_name.Add(i, Localization.Localize("npc_shop_layer " + i));
        }

        m_text_color = new List<string>();
        // The list position is the commodity color value that DisplayShopObjectList uses as an
        // index.
        m_text_color.Add("[FFFFFF]");
        m_text_color.Add("[FFFFFF]");
        m_text_color.Add("[00F0FF]");
        m_text_color.Add("[C832FF]");
        m_text_color.Add("[FF57AE]");
        m_text_color.Add("[EF7139]");

        m_shop_name = new Dictionary<int, string>();
        m_shop_name.Add(0, Localization.Localize("npc_shop_name 0"));
        m_shop_name.Add(1, Localization.Localize("npc_shop_name 1"));
        m_shop_name.Add(2, Localization.Localize("npc_shop_name 2"));
        m_shop_name.Add(3, Localization.Localize("npc_shop_name 3"));
        m_shop_name.Add(4, Localization.Localize("npc_shop_name 4"));
        m_shop_name.Add(5, Localization.Localize("npc_shop_name 5"));

        m_guide_pot = new Dictionary<int, int>();
        m_guide_pot.Add(0, 1307730001);
        m_guide_pot.Add(1, 1307730002);
        m_guide_pot.Add(2, 1307730003);
        m_guide_pot.Add(3, 1307730004);




        // Drops from the item bag and from the material bag are routed into the two sell handlers
        // below.
        UiEvent_Bag.ReigisterMoveDragitem(MoveItemFromBag);
        Material_bag.ReigisterMoveDragitem(MoveItemFromMaterial);
        ShowSpritStoneNum();
    }


    void ShowSpritStoneNum()
    {
        UILabel label = this.transform.Find("Anchor/linghunshi/Label").GetComponent<UILabel>();
        if (label != null)
        {
            // Counts soul stones in the consumable bag and appends the count in yellow after the
            // localized caption.
            UInt32 m_sum = PlayerBagManager.getInstance().GetCountByIdAndBagType((uint)StableGoodsId.SoulStone, BagType.BT_Consumable);
            label.text = Localization.Localize("npc_shop_linghunshi") + "[FBE901]" + m_sum + "[-]";
            float width = Helper.ComputeLabelSize(label.transform).x;
            UISprite m_sprite = this.transform.Find("Anchor/linghunshi/Sprite").GetComponent<UISprite>();
            if (m_sprite != null)
            {
                // Moves the sprite to follow the measured label width. For example, a width of 200
                // puts the sprite at x = 160.
                m_sprite.transform.localPosition = new Vector3(width - 40, 0.5f, 0f);
            }
        }
    }

    void MoveItemFromBag(DragItem m_movedragitem)
    {
        // Only drops over the background frame stored in Start are handled; any other drop is
        // ignored here.
        if (FTFunctionClass.JudgeIsInWindow(NPCShop_DataManager.GetInstance().GetBgObject))
        {
            NpcShop_SellObjectPack data = new NpcShop_SellObjectPack();
            data.object_id = (uint)m_movedragitem.UserData1;
            data.gm_id = m_movedragitem.UserData2;
            // The current bag tab's Package value is used both as pack_id and as a BagType, so the
            // two enums must share numbering.
            UiEvent_Bag.Package temp_pack = UiEvent_Bag.getintance().m_local_pack;
            data.pack_id = Convert.ToInt32(temp_pack);

            Bag tempbag = PlayerBagManager.getInstance().getBagByType((BagType)temp_pack);
            BagObject tempobject = tempbag.getObjectByGMID(m_movedragitem.UserData2);
            // An item that can no longer be found by its gm id is dropped without a message.
            if (tempobject == null)
            {
                return;
            }

            data.grid_id = (Int32)tempobject.GetGrid();
            // The whole stack count is put up for sale.
            data.object_num = tempobject.Count;

            Local_Type_Object local_data = Local_Type_Object.getInstance();
            Type_Object temp_data = local_data.GetObj((uint)m_movedragitem.UserData1);
            if (temp_data != null)
            {
                data.subkind = temp_data.m_subkind;
            }

            // Clothes go to the bag model as a fashion sale, and only when GoodsIsUnable returns
            // true. Every other bag type goes to the shop model as RequestSellObject.
            if (tempobject.CurBagType == BagType.BT_Clothes)
            {
                if (GoodsIsUnable(tempobject.IndateTime))
                {
                    Calcuate calcula = new Calcuate();
                    calcula.typeid = (int)data.object_id;
                    calcula.gmid = data.gm_id;
                    bag_info_model bagmodel = (bag_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
                    if (bagmodel != null)
                    {
                        bagmodel.notifyfunction("SendSaleFashion", calcula);
                    }
                }
            }
            else
            {
                NPCShop_Model tempmodel = (NPCShop_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);
                if (tempmodel != null)
                {
                    tempmodel.notifyfunction("RequestSellObject", data);
                }
            }
        }
    }
    /// <summary>
    /// 出售物品的过期判定
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    bool GoodsIsUnable(long time)
    {

        // An expiry of zero shows sell error 1 and refuses the sale.
        if (time == 0)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("npc_shop_sell_error 1"));
            return false;
        }

        DateTime a = FTServerTimer.Instance().getServerDataTime();
        // Subtracting the epoch, converted to local time, from the server clock gives the current
        // time in seconds, which is compared with the item's expiry.
        DateTime b = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));

        long Tmc2 = (long)(a - b).TotalSeconds;

        // With an expiry of 1000, Tmc2 = 1200 returns true and the sale proceeds. Tmc2 = 900 shows
        // sell error 0 and returns false.
        if (Tmc2 >= time)
            return true;
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("npc_shop_sell_error 0"));
            return false;
        }
    }
    void MoveItemFromMaterial(DragItem m_movedragitem)
    {
        // Works like MoveItemFromBag, but the bag type comes from the material bag's current tab
        // and there is no clothes branch, so every item that is found goes to RequestSellObject.
        if (FTFunctionClass.JudgeIsInWindow(NPCShop_DataManager.GetInstance().GetBgObject))
        {
            NpcShop_SellObjectPack data = new NpcShop_SellObjectPack();
            data.object_id = (uint)m_movedragitem.UserData1;
            data.gm_id = m_movedragitem.UserData2;
            data.pack_id = Convert.ToInt32(Material_bag.getinstance().getnowtype);

            Bag tempbag = PlayerBagManager.getInstance().getBagByType(Material_bag.getinstance().getnowtype);
            BagObject tempobject = tempbag.getObjectByGMID(m_movedragitem.UserData2);
            if (tempobject == null)
            {
                return;
            }

            data.grid_id = (Int32)tempobject.GetGrid();
            data.object_num = tempobject.Count;

            Local_Type_Object local_data = Local_Type_Object.getInstance();
            Type_Object temp_data = local_data.GetObj((uint)m_movedragitem.UserData1);
            if (temp_data != null)
            {
                data.subkind = temp_data.m_subkind;
            }
            NPCShop_Model tempmodel = (NPCShop_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);
            tempmodel.notifyfunction("RequestSellObject", data);
        }

    }

    void SetShopObjectInfo(NpcShop_Info shopinfo)
    {
        if (shopinfo == null)
        {
            return;
        }
        // Negative types are refused. Types above 5 have no title in m_shop_name and would throw
        // at the lookup below.
        if (shopinfo.npcshop_type < 0)
        {
            Helper.Log("npctype error");
            return;
        }
        // Stored before the label checks, so npc_id is kept even when the title label is missing
        // and the tabs and list are not built.
        m_current_shop_info = shopinfo;

        string path_shop_name = "Anchor/background/name";
        Transform trans_shop_name = this.transform.Find(path_shop_name);
        if (trans_shop_name == null)
        {
            return;
        }

        UILabel label_shop_name = trans_shop_name.GetComponent<UILabel>();
        if (label_shop_name == null)
        {
            return;
        }

        label_shop_name.text = m_shop_name[m_current_shop_info.npcshop_type];

        // Order matters: SetDisplayShopMenu sets m_current_layer to the first tab, and
        // DisplayShopObjectList then lists that layer.
        SetDisplayShopMenu();
        DisplayShopObjectList();
    }

    void DisplayShopObjectList()
    {
        //重置Dragpanel
        GameObject temp_drag_panel = this.transform.Find(m_path_item_panel).gameObject;
        // Returns the panel to the layout captured in InitializeData before the new clones are
        // added.
        FTFunctionClass.Reset(temp_drag_panel, m_positon_item_panel, m_panel_clip_range);

        // Old clones are destroyed first, so they are not still in the table when it is
        // repositioned.
        ClearItems();
        SortedDictionary<int, NPC_Shop_Commodity> data = NPCShop_DataManager.GetInstance().GetCommodityDataByShopLayer(m_current_layer);
        if (data == null)
        {
            return;
        }
        // count and k are floats so the scroll formula below divides without integer truncation.
        float count = data.Count;
        float k = 0f;
        foreach (KeyValuePair<int, NPC_Shop_Commodity> e in data)
        {

            GameObject obj_item = (GameObject)Instantiate(this.transform.Find(m_path_item).gameObject);
            // The name "item" plus the key lets SetSelectGoodsInfo recover the key with
            // Substring(4).
            obj_item.name = "item" + e.Key;
            obj_item.transform.parent = GameObject.Find(m_path_item_table).transform;
            obj_item.transform.localPosition = new Vector3(0f, 0f, 0f);
            obj_item.transform.localScale = new Vector3(1f, 1f, 1f);
            obj_item.SetActive(true);

            m_manager_item.Add(obj_item);

            if (e.Value.commodity_id == GuideGemID)
            {
                // For count 6 and k 2, the value is 1/3·1 + 0.03·1 ≈ 0.363. For an odd count of 5,
                // the divisor uses 6, so k 2 also gives ≈ 0.363.
                if (count % 2 == 0)
                {
                    m_scrolbarValue = 1.0f / (count / 2f) * (k / 2f) + 0.03f * (k / 2f);
                }
                else
                {
                    m_scrolbarValue = 1.0f / ((count + 1f) / 2f) * (k / 2f) + 0.03f * (k / 2f);
                }
            }
            // k counts every entry, including those destroyed further down for lacking an icon.
            k = k + 1f;

            string field_name = "label_name";
            Transform temp_name = obj_item.transform.Find(field_name);
            if (temp_name != null)
            {
                UILabel label_info = temp_name.GetComponent<UILabel>();
                if (label_info != null)
                {
                    // The color value indexes m_text_color and must be 0 to 5.
                    label_info.text = m_text_color[e.Value.color] + e.Value.commodity_name + "[-]";
                }
            }

            field_name = "label_price";
            temp_name = obj_item.transform.Find(field_name);
            if (temp_name != null)
            {
                UILabel label_info = temp_name.GetComponent<UILabel>();
                if (label_info != null)
                {
                    label_info.text = e.Value.commodity_price.ToString();
                }
            }

            Transform temp_type = obj_item.transform.Find("currencyicon");
            Transform temp_buy_type = obj_item.transform.Find("btn_buy/buytype");

            UISprite type_sprite = null;
            UILabel buy_type = null;

            if ((temp_type != null) && (temp_buy_type != null))
            {
                type_sprite = temp_type.GetComponent<UISprite>();
                buy_type = temp_buy_type.GetComponent<UILabel>();
            }

            if ((type_sprite != null) && (buy_type != null))
            {
                // Currency types 0 to 2 get their own icons and the buy caption. Type 3 and any
                // other value show the exchange caption.
                if (e.Value.commodity_currency_type == 0)
                {
                    type_sprite.spriteName = "icon_5";
                    buy_type.text = Localization.Localize("npc_shop_button_buy");
                }
                else if (e.Value.commodity_currency_type == 1)
                {
                    type_sprite.spriteName = "icon_4";
                    buy_type.text = Localization.Localize("npc_shop_button_buy");
                }
                else if (e.Value.commodity_currency_type == 2)
                {
                    type_sprite.spriteName = "icon_3";
                    buy_type.text = Localization.Localize("npc_shop_button_buy");
                }
                else if (e.Value.commodity_currency_type == 3)
                {
                    type_sprite.spriteName = "shitou";
                    buy_type.text = Localization.Localize("npc_shop_button_change");
                }
                else
                {
                    type_sprite.spriteName = "rongyu";
                    buy_type.text = Localization.Localize("npc_shop_button_change");
                }

            }

            // The count label is filled only for stacks above 1; single items keep the template
            // text.
            if (e.Value.commodity_num > 1)
            {
                field_name = "label_num";
                temp_name = obj_item.transform.Find(field_name);
                if (temp_name != null)
                {
                    UILabel label_info = temp_name.GetComponent<UILabel>();
                    if (label_info != null)
                    {
                        label_info.text = e.Value.commodity_num.ToString();
                    }
                }
            }
            // Entries without an icon path are taken out of m_manager_item and destroyed at once,
            // after their labels were already set.
            if (e.Value.icon_path == null)
            {
                m_manager_item.Remove(obj_item);
                DestroyImmediate(obj_item);
            }
            else
            {
                Texture2D icon_byte = PakFileManager.getInstance().getTextureFromPak(e.Value.icon_path);

                field_name = "icon";
                temp_name = obj_item.transform.Find(field_name);
                if (temp_name != null)
                {
                    UITexture texture_icon = temp_name.GetComponent<UITexture>();
                    if (texture_icon != null)
                    {
                        texture_icon.mainTexture = icon_byte;
                    }
                }

                temp_name = obj_item.transform.Find("color");
                if (temp_name != null)
                {
                    UISprite sprite_icon = temp_name.GetComponent<UISprite>();
                    if (sprite_icon != null)
                    {
                        sprite_icon.spriteName = "kuang_" + e.Value.color;
                    }
                }



                // The seal marker is turned on only when seal is 1; otherwise it keeps its
                // template state.
                if (e.Value.seal == 1)
                {
                    temp_name = obj_item.transform.Find("seal");
                    if (temp_name != null)
                    {
                        temp_name.gameObject.SetActive(true);
                    }
                }
            }

        }

        UITable m_table = this.transform.Find(m_path_item_table).GetComponent<UITable>();
        if (m_table != null)
        {
            // Lays out the surviving clones once the entries without icons are gone.
            m_table.Reposition();
        }


        // When the data manager flags a repo layer update, its layer is set to Weapon and the view
        // jumps to the repo tab. That clears the list just built and requests the repo contents.
        bool istags = NPCShop_DataManager.GetInstance().IsUpdateNpcRepoLayer();
        if (istags)
        {
            NPCShop_DataManager.GetInstance().SetNpcLayer(Shop_layer.Weapon);
            OnShopRepoClick();
        }
    }


    void SetDisplayShopMenu()
    {
        SortedDictionary<Shop_layer, SortedDictionary<int, NPC_Shop_Commodity>> data = NPCShop_DataManager.GetInstance().GetAllCommodityData();
        if (data == null)
        {
            return;
        }
        // i counts tabs and spaces them 107 units apart, so the third tab sits at x = 214.
        int i = 0;

        string path_button_shop = "Anchor/shop_tag/button_shop";
        GameObject obj_button_shop = this.transform.Find(path_button_shop).gameObject;
        if (obj_button_shop == null)
        {
            return;
        }

        foreach (KeyValuePair<Shop_layer, SortedDictionary<int, NPC_Shop_Commodity>> e in data)
        {
            int key = (int)e.Key;

            GameObject obj_button = Instantiate(obj_button_shop) as GameObject;
            obj_button.transform.parent = obj_button_shop.transform.parent;
            obj_button.transform.localScale = Vector3.one;
            obj_button.transform.localPosition = new Vector3(107 * i, 0f, 0f);
            obj_button.name = "tag" + key.ToString();
            // Tabs with key 44 call OnShopRepoClick. All others call OnShopBuyMenuClick, which
            // parses the key back out of the name "tag" plus the key.
            if (key == 44)
            {
                obj_button.GetComponent<UIButtonMessage>().functionName = "OnShopRepoClick";
            }
            else
            {
                obj_button.GetComponent<UIButtonMessage>().functionName = "OnShopBuyMenuClick";
            }

            if (i == 0)
            {
                // The first tab's layer becomes the current layer. Its checkbox is left unchecked
                // when a repo switch is pending, because OnShopRepoClick checks the repo tab
                // instead.
                m_current_layer = e.Key;
                bool ischange = NPCShop_DataManager.GetInstance().IsUpdateNpcRepoLayer();
                if (!ischange)
                {
                    UICheckbox checkbox = obj_button.GetComponent<UICheckbox>();
                    if (checkbox != null)
                    {
                        checkbox.isChecked = true;
                    }
                }
            }

            Transform label_info = obj_button.transform.Find("name");
            if (label_info != null)
            {
                UILabel label = label_info.GetComponent<UILabel>();
                if (label != null)
                {
                    label.text = m_menu_sprite_name[key];
                }
            }

            obj_button.SetActive(true);
            i++;
        }

        // More than three tabs enables dragging of the tab strip.
        if (i > 3)
        {
            Transform tagPanel = base.transform.Find("Anchor/shop_tag");
            if (tagPanel != null)
            {
                UIDraggablePanel di = tagPanel.GetComponent<UIDraggablePanel>();
                if (di != null)
                {
                    di.enabled = true;
                }
            }
        }
    }

    void OnShopBuyMenuClick(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        // A tab named "tag12" yields layer 12.
        int layer = int.Parse(obj.name.Substring(3));

        Shop_layer new_layer = (Shop_layer)(Enum.ToObject(typeof(Shop_layer), layer));

        // Clicking the tab already shown only plays the sound. Otherwise the list is rebuilt and
        // any open property dialogs are closed.
        if (new_layer != m_current_layer)
        {
            m_current_layer = new_layer;

            DisplayShopObjectList();

            ShowMaterialProperyDialog.getInstance().close();
            ShowProperyDialog.getInstance().CloseByNpc();
        }
    }
    /// <summary>
    /// 设置dragpanelslider的位置
    /// </summary>
    void DragpanelSliderValueSet()
    {
        // Applies the value DisplayShopObjectList last computed for the GuideGemID entry, and does
        // nothing when the bar or its component is missing.
        Transform sliderbar = base.transform.Find("Anchor/Scroll Bar");
        if (sliderbar != null)
        {
            UIScrollBar scorllbar = sliderbar.GetComponent<UIScrollBar>();
            if (scorllbar != null)
            {
                scorllbar.scrollValue = m_scrolbarValue;
            }
        }
    }

    void OnShopRepoClick()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        // Hides the second guide marker before switching.
        NpcStoreGuide_Two(Vector3.zero, false, string.Empty);
        m_current_layer = Shop_layer.Repo;
        int layer = (int)m_current_layer;

        // Looks up the tab by the same "tag" plus layer name that SetDisplayShopMenu gave it.
        Transform temp_repo_tog = base.transform.Find("Anchor/shop_tag/tag" + layer);
        if (temp_repo_tog != null)
        {
            UICheckbox temp_check = temp_repo_tog.GetComponent<UICheckbox>();
            if (temp_check != null)
            {
                temp_check.isChecked = true;
            }
        }
        // Clears the list and asks the model for the repo contents instead of building the list
        // from local data.
        ClearItems();
        model.notifyfunction("RequestRepoListInfor", null);

        ShowMaterialProperyDialog.getInstance().close();
        ShowProperyDialog.getInstance().CloseByNpc();
    }


    /**
     *  ***************普通商品Item的点击事件
     */

    void OnShopCommodityClick(GameObject obj)
    {
        // The selection must be stored before the detail window reads m_current_buy_object.
        SetSelectGoodsInfo(obj);
        OpenBuyObjectDetailWindow();
    }
    /// <summary>
    /// 设置要选择的物品的信息
    /// </summary>
    /// <param name="goods"></param>
    void SetSelectGoodsInfo(GameObject goods)
    {
        // A clone named "item37" yields key 37, which is looked up in the current layer's data.
        int temp_id = int.Parse(goods.name.Substring(4));

        NPC_Shop_Commodity data = NPCShop_DataManager.GetInstance().GetCommodityDataById(m_current_layer, temp_id);
        // Normal goods are identified by commodity_id with operate_flag 1. Repo goods are
        // identified by gmid and stack count with operate_flag 0.
        if (m_current_layer != Shop_layer.Repo)
        {
            m_current_buy_object.operate_flag = 1;
            m_current_buy_object.object_id = data.commodity_id;
        }
        else
        {
            m_current_buy_object.object_num = data.commodity_num;
            m_current_buy_object.operate_flag = 0;
            m_current_buy_object.object_gmid = data.commodity_gmid;
        }

        // index keeps the list key so PopSelectNumSliderWindow can look the commodity up again.
        m_current_buy_object.index = temp_id;
        m_current_buy_object.npcid = m_current_shop_info.npc_id;
        m_current_buy_object.subkind = data.commodity_kind;
    }

    /**
     *  *************玩家背包物品  出售  事件
     *
     */

    void OnSellCommodityClick(GameObject obj)
    {
        // Sends the sell info stored by SetBagObjectSellInfo, then closes the dialog opened for
        // that bag type. Clothes have no dialog to close.
        model.notifyfunction("RequestSellObject", m_current_object_sell_info);
        switch (m_current_bag_type)
        {
            case BagType.BT_Equip:
                ShowProperyDialog.getInstance().CloseByNpc();
                break;
            case BagType.BT_Clothes:
                break;
            default:
                ShowMaterialProperyDialog.getInstance().close();
                break;
        }

    }

    /**
     *  ***************装备修理 事件
     *
     */

    void OnRepairWearEquipButtonClick(GameObject obj)
    {
        // Both repair handlers go through equip_extramodel. This one asks for a single equipment
        // repair.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (equip_extramodel != null)
            equip_extramodel.notifyfunction("RequestRepairSingleEquip", null);
    }

    void OnRepairBagEquipButtonClick(GameObject obj)
    {
        // Asks for repair information for all equipment.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (equip_extramodel != null)
            equip_extramodel.notifyfunction("RequestRepairAllEquipInfo", null);
    }

    void OpenBuyObjectDetailWindow()
    {
        if (m_obj_detail_window != null)
        {
            CloseWindow();
        }

        NPC_Shop_Commodity data;
        if (m_current_layer != Shop_layer.Repo)
        {
            // An id of zero means nothing is selected, so no window opens.
            if (m_current_buy_object.object_id == 0)
            {
                return;
            }
            data = NPCShop_DataManager.GetInstance().GetCommodityDataById(m_current_buy_object.object_id);
        }
        else
        {
            if (m_current_buy_object.object_gmid == 0)
            {
                return;
            }
            // Repo goods are looked up by gmid; shop goods are looked up by commodity_id.
            data = NPCShop_DataManager.GetInstance().GetCommodityDataById(m_current_buy_object.object_gmid);
        }

        if (data == null)
        {
            return;
        }

        // Kind 10 uses the equipment property dialog, and for repo goods it shows the player's own
        // item by gmid. Every other kind uses the material dialog.
        if (data.commodity_kind == 10)
        {
            if (m_current_layer == Shop_layer.Repo)
            {

                ShowProperyDialog.pos = new Vector3(450, -10, 0);
                ShowProperyDialog.getInstance().Show(FTPlayerLocal.roleInfo.m_RoleID, (uint)data.commodity_id,
                    data.commodity_gmid, InitBuyGoodsDialogBtn(data), false, false);
            }
            else
            {
                ShowProperyDialog.pos = new Vector3(450, -10, 0);
                ShowProperyDialog.getInstance().Show((uint)data.commodity_id, 1, InitBuyGoodsDialogBtn(data), false);

            }
        }
        else
        {
            ShowMaterialProperyDialog.pos = new Vector3(185, 0, 0);
            ShowMaterialProperyDialog.getInstance().Show((uint)data.commodity_id, 1, InitBuyGoodsDialogBtn(data), false);
        }
    }

    /// <summary>
    /// 属性面板按钮点击初始化
    /// </summary>
    /// <param name="tempdata"></param>
    /// <returns></returns>
    public Dictionary<FunctionButton, EventHandler> InitBuyGoodsDialogBtn(NPC_Shop_Commodity tempdata)
    {
        Dictionary<FunctionButton, EventHandler> buttondic = new Dictionary<FunctionButton, EventHandler>();
        // Currency type 1 gets an exchange button and all others a buy button. Both buttons run
        // PopSelectNumSliderWindow.
        if (tempdata.commodity_currency_type == 1)
        {
            buttondic.Add(FunctionButton.exchangeBtn, PopSelectNumSliderWindow);
        }
        else
        {
            buttondic.Add(FunctionButton.buyBtn, PopSelectNumSliderWindow);
        }
        return buttondic;
    }


    void PopSelectNumSliderWindow(GameObject obj)
    {
        int id = m_current_buy_object.index;
        // Looks the commodity up again by the stored index within the current layer.
        NPC_Shop_Commodity data = NPCShop_DataManager.GetInstance().GetCommodityDataById(m_current_layer, id);

        int maxnum = 0;
        // Repo items are retrieved at once with no quantity dialog. Shop goods open a quantity
        // dialog capped at 99 that reports back to HandleSelectNumCallBack.
        if (m_current_layer == Shop_layer.Repo)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
            model.notifyfunction("RequestBuyOrRepoObject", m_current_buy_object);
        }
        else
        {
            maxnum = 99;
            GTScene current_scene = GTSceneManager.GetManager().GetCurrentScene();
            GTWindowManager.DialogBoxSelectNum(current_scene, data.commodity_price, data.icon_path
                , maxnum, GTDialog.DialogStyle.OKCancel, HandleSelectNumCallBack);
        }

        // Runs in both branches: both property dialogs close and both guide markers are hidden.
        ShowMaterialProperyDialog.getInstance().close();
        ShowProperyDialog.getInstance().CloseByNpc();

        OpenCloseNewPlayerGuide(false, false);
    }

    void HandleSelectNumCallBack(GTDialog dialog, GTDialog.Action action, object obj)
    {
        // Only OK sends the request. The dialog's object is the chosen count, unboxed to int.
        if (action == GTDialog.Action.OK)
        {
            m_current_buy_object.object_num = (int)obj;
            model.notifyfunction("RequestBuyOrRepoObject", m_current_buy_object);
            ShowProperyDialog.getInstance().CloseByNpc();
            ShowMaterialProperyDialog.getInstance().close();
        }
    }

    void SetBagObjectSellInfo(NpcShop_SellObjectPack objdata)
    {
        m_current_object_sell_info = objdata;
        // Stamps the current shop's npc_id, which requires SetShopObjectInfo to have run first.
        m_current_object_sell_info.npcid = m_current_shop_info.npc_id;

        Type_Object temp_data = Local_Type_Object.getInstance().GetObj(objdata.object_id);
        if (temp_data != null)
        {
            m_current_object_sell_info.subkind = temp_data.m_subkind;
        }

        // pack_id is read as a BagType to choose the sell UI.
        m_current_bag_type = (BagType)Enum.ToObject(typeof(BagType), objdata.pack_id);

        // Equipment opens a property dialog with a sale button. Clothes open nothing. Other types
        // only close any open detail window.
        switch (m_current_bag_type)
        {
            case BagType.BT_Equip:

                OpenEquipObjectSellUI();
                break;
            case BagType.BT_Clothes:

                break;
            default:
                OpenMeterialObjectSellUI();
                break;
        }
    }

    /// <summary>
    /// 属性面板按钮点击初始化
    /// </summary>
    /// <returns></returns>
    public Dictionary<FunctionButton, EventHandler> InitEquipDialogBtn()
    {
        Dictionary<FunctionButton, EventHandler> saleDic = new Dictionary<FunctionButton, EventHandler>();
        // The single sale button is wired to OnSellCommodityClick.
        saleDic.Add(FunctionButton.saleBtn, OnSellCommodityClick);
        return saleDic;
    }

    void OpenEquipObjectSellUI()
    {
        if (m_obj_detail_window != null)
        {
            CloseWindow();
        }

        // Shows the player's own item by gm_id with the sale button from InitEquipDialogBtn.
        ShowProperyDialog.getInstance().Show(FTPlayerLocal.roleInfo.m_RoleID, m_current_object_sell_info.gm_id, InitEquipDialogBtn(), false,true);
    }

    void OpenMeterialObjectSellUI()
    {
        if (m_obj_detail_window != null)
        {
            CloseWindow();
        }
    }


    void ClearItems()
    {
        // DestroyImmediate removes the clones at once, so they are gone before new clones are
        // added and the table is repositioned.
        for (int i = 0; i < m_manager_item.Count; i++)
        {
            DestroyImmediate(m_manager_item[i]);
        }
        m_manager_item.Clear();
    }

    void UpdateBagObjectInfo()
    {
        // Refreshes only while the repo tab is shown; the other tabs list shop goods that do not
        // depend on the bag.
        if (m_current_layer == Shop_layer.Repo)
        {
            if (model != null)
            {
                model.notifyfunction("RequestRepoListInfor", null);
            }
            else
            {
                Helper.LogError("npcmodel is null");
            }
        }
    }

    //新手导引神圣石购买
    void NPCshopBtn_Buy(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        NpcStoreGuide_Two(Vector3.zero, false, string.Empty);
        // The button's parent is the item clone named "item" plus the key. It is marked as
        // selected, recorded, and sent straight to the quantity step, skipping the detail window.
        ChangeItemBackground(obj.transform.parent.gameObject);
        SetSelectGoodsInfo(obj.transform.parent.gameObject);
        PopSelectNumSliderWindow(obj);
    }

    void ChangeItemBackground(GameObject item)
    {
        UICheckbox temp_check = item.GetComponent<UICheckbox>();
        if (temp_check != null)
        {
            temp_check.isChecked = true;
        }
    }


    public void CloseWindow()
    {
        // Closes the GTWindow that encloses the detail window, and clears the reference even when
        // none is found.
        GTWindow temp_window = NGUITools.FindInParents<GTWindow>(m_obj_detail_window);
        if (temp_window != null)
        {
            GTWindowManager.CloseWindow(ref temp_window);
        }
        m_obj_detail_window = null;
    }

    //服务器返回打开装备修理界面命令
    public void OpenFixEquipUI(int isopen)
    {
        // A flag of 0 shows a prompt and 1 opens the repair window; any other value does nothing.
        if (isopen == 0)
        {
            string message = Localization.Localize("npc_shop_fix 3");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, message);
        }
        else if (isopen == 1)
        {
            GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
            GTWindowManager.OpenWindow(scene, "ui/scene_NPC_Shop/Fix", GTWindow.WindowLayer.GrandsonWindow, typeof(FTRuggednessWindow));
        }
    }


    public void NpcStoreGuide_One(Vector3 pos, bool IsShow, string content)
    {

        string path = "Anchor/TaskGuide1";
        // Sets the text, position and visibility of the first guide marker, and does nothing when
        // the marker is missing.
        Transform trans = base.transform.Find(path);
        if (trans != null)
        {
            Transform temp_label = trans.Find("Label");
            if (temp_label != null)
            {
                UILabel label = temp_label.GetComponent<UILabel>();
                if (label != null)
                {
                    label.text = content;
                }
            }
            trans.localPosition = pos;
            trans.gameObject.SetActive(IsShow);
        }
    }


    public void NpcStoreGuide_Two(Vector3 pos, bool IsShow, string content)
    {

        string path = "Anchor/shop_panel/drag_panel/TaskGuide2";
        // Same as NpcStoreGuide_One for the guide marker inside the drag panel, whose label sits
        // one level deeper.
        Transform trans = base.transform.Find(path);
        if (trans != null)
        {
            Transform temp_label = trans.Find("TaskGuide/Label");
            if (temp_label != null)
            {
                UILabel label = temp_label.GetComponent<UILabel>();
                if (label != null)
                {
                    label.text = content;
                }
            }
            trans.localPosition = pos;
            trans.gameObject.SetActive(IsShow);
        }
    }

    public void OpenCloseNewPlayerGuide(bool guide1, bool guide2)
    {
        // Sets both guide markers' visibility in one call.
        string path = "Anchor/TaskGuide1";
        Transform trans = base.transform.Find(path);
        if (trans != null)
        {
            trans.gameObject.SetActive(guide1);
        }
        path = "Anchor/shop_panel/drag_panel/TaskGuide2";
        Transform trans2 = base.transform.Find(path);
        if (trans2 != null)
        {
            trans2.gameObject.SetActive(guide2);
        }
    }

    public void OpenCloseNewPlayerGuide(int guidenum, bool guide)
    {
        // Only guide numbers 1 and 2 are handled; any other number does nothing.
        if (guidenum == 1)
        {
            string path = "Anchor/TaskGuide1";
            Transform trans = base.transform.Find(path);
            if (trans != null)
            {
                trans.gameObject.SetActive(guide);
            }
        }
        else if (guidenum == 2)
        {
            string path = "Anchor/shop_panel/drag_panel/TaskGuide2";
            Transform trans2 = base.transform.Find(path);
            if (trans2 != null)
            {
                trans2.gameObject.SetActive(guide);
            }
        }
    }



}
