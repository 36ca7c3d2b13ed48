using System.Collections.Generic;
using UnityEngine;
using PBMessage;
using ZalveFen;

/// <summary>
/// What the open NPC shop offers, by shop tab (Shop_layer) and key: the goods the server lists
/// for the NPC, and under Repo what the player sold and may buy back; with the shop's window and
/// the tab it is to open on.
/// </summary>
public class NPCShop_DataManager
{
    private static NPCShop_DataManager m_instance;

    private SortedDictionary<Shop_layer, SortedDictionary<int, NPC_Shop_Commodity>> m_commodities = new SortedDictionary<Shop_layer, SortedDictionary<int, NPC_Shop_Commodity>>();
    private GTWindow m_window;
    private Shop_layer m_open_layer = Shop_layer.Weapon;

    public GameObject GetBgObject;

    private NPCShop_DataManager()
    {
    }

    public static NPCShop_DataManager GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new NPCShop_DataManager();
        }
        return m_instance;
    }

    public void SetNPCwindow(GTWindow window)
    {
        m_window = window;
    }

    public void CloseNpcWindow()
    {
        if (m_window != null)
        {
            GTWindowManager.CloseWindow(ref m_window);
            m_window = null;
        }
    }

    /// <summary>
    /// The tab the shop is to open on; the shop switches to buy-back when it is Repo.
    /// </summary>
    public void SetNpcLayer(Shop_layer layer)
    {
        m_open_layer = layer;
    }

    public bool IsUpdateNpcRepoLayer()
    {
        return m_open_layer == Shop_layer.Repo;
    }

    /// <summary>
    /// Takes the goods the NPC sells, each under its tab and place; the buy-back list stays.
    /// </summary>
    public void StoreShopCommodityData(GM_NpcShopObjectListPack pack)
    {
        SortedDictionary<int, NPC_Shop_Commodity> repo;
        m_commodities.TryGetValue(Shop_layer.Repo, out repo);
        m_commodities.Clear();
        if (repo != null)
        {
            m_commodities.Add(Shop_layer.Repo, repo);
        }
        foreach (GM_NpcShopObjectList one in pack.objectlist)
        {
            NPC_Shop_Commodity commodity = MakeCommodity(one.objectid);
            commodity.commodity_num = 1;
            commodity.commodity_price = one.sellprice;
            commodity.commodity_currency_type = one.currencytype;
            GetLayer((Shop_layer)one.tag)[one.position] = commodity;
        }
    }

    /// <summary>
    /// Takes what the player sold to shops, in the order sold, as the buy-back tab.
    /// </summary>
    public void StoreShopRepoCommodityData(GM_NpcShop_SellListAllPack pack)
    {
        SortedDictionary<int, NPC_Shop_Commodity> repo = GetLayer(Shop_layer.Repo);
        repo.Clear();
        for (int i = 0; i < pack.selllist.Count; i++)
        {
            GM_NpcShop_SellListPack one = pack.selllist[i];
            NPC_Shop_Commodity commodity = MakeCommodity(one.typeid);
            commodity.commodity_gmid = one.gmid;
            commodity.commodity_num = one.objectnum;
            commodity.commodity_price = one.currencyNum;
            commodity.commodity_currency_type = one.currencyType;
            commodity.seal = one.seal;
            repo[i] = commodity;
        }
    }

    public SortedDictionary<Shop_layer, SortedDictionary<int, NPC_Shop_Commodity>> GetAllCommodityData()
    {
        return m_commodities;
    }

    public SortedDictionary<int, NPC_Shop_Commodity> GetCommodityDataByShopLayer(Shop_layer layer)
    {
        SortedDictionary<int, NPC_Shop_Commodity> commodities;
        m_commodities.TryGetValue(layer, out commodities);
        return commodities;
    }

    public NPC_Shop_Commodity GetCommodityDataById(Shop_layer layer, int key)
    {
        SortedDictionary<int, NPC_Shop_Commodity> commodities = GetCommodityDataByShopLayer(layer);
        NPC_Shop_Commodity commodity = null;
        if (commodities != null)
        {
            commodities.TryGetValue(key, out commodity);
        }
        return commodity;
    }

    /// <summary>
    /// The goods of an item type the NPC sells, on any tab but buy-back.
    /// </summary>
    public NPC_Shop_Commodity GetCommodityDataById(int object_id)
    {
        foreach (KeyValuePair<Shop_layer, SortedDictionary<int, NPC_Shop_Commodity>> layer in m_commodities)
        {
            if (layer.Key == Shop_layer.Repo)
            {
                continue;
            }
            foreach (NPC_Shop_Commodity commodity in layer.Value.Values)
            {
                if (commodity.commodity_id == object_id)
                {
                    return commodity;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// The sold item of that gmid on the buy-back tab.
    /// </summary>
    public NPC_Shop_Commodity GetCommodityDataById(long gmid)
    {
        SortedDictionary<int, NPC_Shop_Commodity> repo = GetCommodityDataByShopLayer(Shop_layer.Repo);
        if (repo != null)
        {
            foreach (NPC_Shop_Commodity commodity in repo.Values)
            {
                if (commodity.commodity_gmid == gmid)
                {
                    return commodity;
                }
            }
        }
        return null;
    }

    private SortedDictionary<int, NPC_Shop_Commodity> GetLayer(Shop_layer layer)
    {
        SortedDictionary<int, NPC_Shop_Commodity> commodities;
        if (!m_commodities.TryGetValue(layer, out commodities))
        {
            commodities = new SortedDictionary<int, NPC_Shop_Commodity>();
            m_commodities.Add(layer, commodities);
        }
        return commodities;
    }

    /// <summary>
    /// A commodity of an item type, named and drawn as the local item table gives it.
    /// </summary>
    private NPC_Shop_Commodity MakeCommodity(int type_id)
    {
        NPC_Shop_Commodity commodity = new NPC_Shop_Commodity();
        commodity.commodity_id = type_id;
        Type_Object obj = Local_Type_Object.getInstance().GetObj((uint)type_id);
        if (obj != null)
        {
            commodity.commodity_name = obj.m_name;
            commodity.icon_path = obj.m_objecticon;
            commodity.color = obj.m_color;
        }
        return commodity;
    }
}
