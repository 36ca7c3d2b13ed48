/*
 * Fills in a shop purchase panel for one fashion item and lets the player pick one of three price
 * periods. Start takes the item from the manager's single selected object, or from the first entry
 * of its list when buyMucth is set. InitShow then sets the icon, frame, name and description,
 * labels the three day slots from the item's price entries and preselects slot 2. OptGoods stores
 * the chosen price entry on ShoppingManager, and goldBuy and goldvoucher set its is_voucher flag.
 * Descriptions come from SQL queries on the local game.db.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PBMessage;
public class ShopingListen : MonoBehaviour {
    public bool buyMucth = false;
    GameObject goodsObj;
    ShopObject shop_obj;
	// Use this for initialization
	void Start () {
        goodsObj = transform.Find("Camera/Panel/goods/template").gameObject;
        if (goodsObj == null)
        {
            Helper.LogError("shopingListen.cs  goodsObj is null....");
        }
        if (!buyMucth)
        {
            shop_obj = ShoppingManager.GetInterface()._OneObj;
            InitShow();
        }
        else
        {
            List<ShopObject> mList = ShoppingManager.GetInterface().GetList();
            int k = mList.Count;
            // An empty list leaves shop_obj unset and skips InitShow, so the panel keeps its
            // template contents.
            if (k <= 0)
            {
                return;
            }
            shop_obj = mList[0];
            InitShow();
        }
            
    }

    public void InitShow()
    {
        if (goodsObj == null)
        {
            return;
        }

        UILabel label_name = goodsObj.transform.Find("name").GetComponent<UILabel>();
        UITexture goodsTexture = goodsObj.transform.Find("icon").GetComponent<UITexture>();
        StartCoroutine(setTexture("icon/" + shop_obj.m_objecticon, goodsTexture));

        Type_Object motype = Local_Type_Object.getInstance().GetObj(shop_obj.m_itemtypeid);
        // The frame sprite name follows the item type's color value 1 to 5. An unknown type or
        // color gives an empty sprite name.
        string kuang = motype != null ? GetKuang(motype.m_color) : string.Empty;
        UISprite goodsColorIcon = goodsObj.transform.Find("brack").GetComponent<UISprite>();
        goodsColorIcon.spriteName = kuang;

        label_name.text = shop_obj.s_color + shop_obj.goodsName;

        UILabel label_des = transform.Find("Camera/Panel/goods/property/detail").GetComponent<UILabel>();

        // Kind 1005 is described as a suit by listing its member items. Every other kind lists the
        // stat bonuses of the fashion piece.
        if (shop_obj.m_kindid == 1005)
        {
            label_des.text = fashionSuit((int)shop_obj.m_itemtypeid) ;
        }
        else
        {
            label_des.text =  fashionProperty((int)shop_obj.m_itemtypeid) ;
        }

        string dayLocal = Localization.Localize("Shopmall words 1");

        for (int i = 1; i <= 3; i++)
        {
            // getFashion returns null when the item has no price for that period, and that slot's
            // labels are then left as they are.
            GM_FashionPrise mfashion = getFashion(i);
            if (mfashion == null)
            {
                continue;
            }

            UILabel label_price = transform.Find("Camera/Panel/day/" + i + "/price").GetComponent<UILabel>();
            label_price.text = dayLocal + string.Empty + mfashion.prise.ToString();

            UILabel label_name2 = transform.Find("Camera/Panel/day/" + i + "/name").GetComponent<UILabel>();
            string showName = string.Empty;
            // The slot name is chosen by the entry's day value: 30 uses the Shopmall day 2 text, 0
            // uses Shopmall day 3, and 7 uses Shopmall day 1. Any other value leaves the name
            // blank.
            if (mfashion.day == 30)
            {
                showName = Localization.Localize("Shopmall day 2");
            }
            else if (mfashion.day == 0)
            {
                showName = Localization.Localize("Shopmall day 3");
            }
            else if (mfashion.day == 7)
            {
                showName = Localization.Localize("Shopmall day 1");
            }

            label_name2.text = showName;
        }

        // Slot 2, which matches the price entry with day 0, is selected by default. If the item
        // has no such entry, the highlights and the manager's fashion_prise are left unchanged.
        OptGoods(2);
    }

    //点击了天数选项
    void OnClick_dayOpt(GameObject go)
    {
        // The clicked slot's object name is parsed as its index, so the slot objects under day
        // must be named 1, 2 and 3.
        int dayIndex = int.Parse(go.name);
        OptGoods(dayIndex);
    }


    void OptGoods(int dayIndex)
    {
        GM_FashionPrise mfashion = getFashion(dayIndex);

        // A slot without a price entry is ignored, keeping the previous selection and stored
        // price.
        if (mfashion == null)
        {
            return;
        }

        ShoppingManager.GetInterface().fashion_prise = mfashion;

        for (int i = 1; i <= 3; i++)
        {
            GameObject gameObj = transform.Find("Camera/Panel/day/" + i).gameObject;
            GameObject opt = gameObj.transform.Find("opt").gameObject;
            // Only the slot whose object name equals dayIndex shows its opt highlight; the rest
            // are hidden.
            if (dayIndex == int.Parse(gameObj.name))
            {
                opt.SetActive(true);
            }
            else
            {
                opt.SetActive(false);
            }
        }

    }


    //获取不同天数的计价
    GM_FashionPrise getFashion(int dayIndex)
    {
        // Slot index maps to a day value: 1 is 30, 2 is 0, 3 is 7. Any other index keeps 0 and so
        // behaves like slot 2. The first price entry with that day value is returned.
        int unit_day = 0;

        if (dayIndex == 1)
        {
            unit_day = 30;
        }
        else if (dayIndex == 2)
        {
            unit_day = 0;
        }
        else if (dayIndex == 3)
        {
            unit_day = 7;
        }

        for (int i = 0; i < shop_obj.m_fashionprise.Count; i++)
        {
            GM_FashionPrise _m = shop_obj.m_fashionprise[i];
            if (_m.day == unit_day)
            {
                return _m;
            }
        }

        return null;
    }


    string GetKuang(int objColor)
    {
        switch (objColor)
        {
            case 1:
                return "kuang_1";
            case 2:
                return "kuang_2";
            case 3:
                return "kuang_3";
            case 4:
                return "kuang_4";
            case 5:
                return "kuang_5";
            default:
                break;
        }
        return string.Empty;
    }
    //设置金币价格面单图隐藏显示
    void goldBuy()
    {
        // Shows the gold price and its icon on the item and clears the voucher flag; goldvoucher
        // below does the reverse.
        GameObject gold_price = goodsObj.transform.Find("price").gameObject;
        GameObject sprite_unit = goodsObj.transform.Find("gold_sprite").gameObject;
        gold_price.SetActive(true);
        sprite_unit.SetActive(true);
        ShoppingManager.GetInterface().is_voucher = false;
    }

    void goldvoucher()
    {
        GameObject gold_price = goodsObj.transform.Find("price").gameObject;
        GameObject sprite_unit = goodsObj.transform.Find("gold_sprite").gameObject;
        gold_price.SetActive(false);
        sprite_unit.SetActive(false);
        ShoppingManager.GetInterface().is_voucher = true;
    }


    /// <summary>
    /// Counts the consumable bag's grid slots holding an object of the given type. Each matching
    /// slot adds one, no quantity is read, and empty slots are skipped.
    /// </summary>
    int GetBagTypeCount(uint typeId)
    {
        Bag mBag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
        int count = 0;
        for (int i = 0; i < mBag.GridCount; i++)
        {
            if (mBag.BagObjects[i] == null)
                continue;
            if (mBag.BagObjects[i].ObjetType == typeId)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// 设置贴图 texturename pakmanager中的贴图名
    /// </summary>
    public IEnumerator setTexture(string texturename, UITexture texture)
    {
        PakFileManager pFileManger = PakFileManager.getInstance();
        if (pFileManger == null)
        {
            yield return 0;
        }
        TextureHolder holder = new TextureHolder();
        // The pak load runs as a nested coroutine that fills the holder, so the texture and the
        // Unlit/Transparent Colored shader are applied only after it finishes.
        yield return StartCoroutine(pFileManger.getTextureFromPak(texturename, holder));
        texture.mainTexture = holder.m_Texture;
        texture.shader = Shader.Find("Unlit/Transparent Colored");
    }


    string fashionProperty(int id)
    {

        LocalConifg config = LocalConifg.getInstance();
        bool isOK = config.open("game.db");

        if (!isOK)
        {
            Helper.LogError("open local db failed");
        }
        localItem temitem = null;

        string sqlString = "select * from type_fashion where id =" + id + ";";
        isOK = config.getLocalItem(sqlString, out temitem);
        int equipplace = -1;
        int fashiongrade = -1;

        // The first query reads a type_fashion row for the item id to get its equip place and
        // grade. If the row cannot be read, both stay -1 and the second query runs with those
        // values.
        if (temitem == null)
        {
            Helper.LogError("read database temitem is null!!!!");
            return string.Empty;
        }
        if (isOK && temitem != null && temitem.read())
        {
            equipplace = temitem.getByColumnName("equipplace",-1);
            fashiongrade = temitem.getByColumnName("fashiongrade",-1);
        }
        temitem.close();


        localItem fashion_item = null;

        sqlString = "select * from type_fashionproperty where equipplace=" + equipplace + " and fashiongrade=" + fashiongrade + ";";
        isOK = config.getLocalItem(sqlString, out fashion_item);

        string sb = string.Empty;
        if (fashion_item == null)
        {
            Helper.LogError("read database fashion_item is null!!!!");
            return string.Empty;
        }

        // Each matching type_fashionproperty row becomes one line: localized stat name, two
        // spaces, a plus sign and the value.
        while (isOK && fashion_item != null && fashion_item.read())
        {
            int valuetype = fashion_item.getByColumnName("valuetype", -1);
            int propertyid = fashion_item.getByColumnName("propertyid", -1);
            int propertyvalue = fashion_item.getByColumnName("propertyvalue", -1);
            string showValue = propertyvalue.ToString();

            // For valuetype 2 with property ids 12 to 16, the localization key moves up by 100 and
            // the value is divided by 100 and shown as a percentage. For example, id 13 with value
            // 250 reads key enFightAttribute 113 and shows 2.5%.
            if (valuetype == 2 && (propertyid >= 12 && propertyid <= 16))
            {
                propertyid = propertyid + 100;
                showValue = (propertyvalue / 100f) + "%";
            }

            string perple = Localization.Localize("enFightAttribute " + propertyid);
            sb += perple + "  +" + showValue + "\n";
        }
        fashion_item.close();

        return sb;
    }

    string fashionSuit(int id)
    {
        LocalConifg config = LocalConifg.getInstance();
        bool isOK = config.open("game.db");

        if (!isOK)
        {
            Helper.LogError("open local db failed");
        }
        localItem temitem = null;
        string sqlString = "select * from type_fashionsuitobject where suitid =" + id + ";";
        isOK = config.getLocalItem(sqlString, out temitem);
        
        int fashionId = -1;

        string showString = string.Empty;

        if (temitem == null)
        {
            Helper.LogError("read database temitem is null!!!!");
            return string.Empty;
        }

        // Each suit row's fashionid is looked up in Local_Type_Object and added as its s_color
        // text followed by its name, one line per member.
        while (isOK && temitem != null && temitem.read())
        {
            fashionId = temitem.getByColumnName("fashionid",-1);
            Type_Object obj = Local_Type_Object.getInstance().GetObj((uint)fashionId);

            showString += obj.s_color + obj.m_name + "\n";
        }

        if (temitem != null)
        {
            temitem.close();
        }
        return showString;
        
    }

}
