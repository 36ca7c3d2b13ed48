/*
 * Holds shop state that is not tied to one window. Shop_Info keeps the static limited-time
 * countdown, which ShopModle writes and UI_Shop decrements. Shop_Local reads a fashion item's
 * equip place from the local database. ShoppingManager is a lazily created single shopping cart
 * holding at most one item per kind.
 */
using PBMessage;
using System.Collections.Generic;
public class Shop_Info : UnityEngine.MonoBehaviour
{
    public static int limit_time = 0;                       //限时购商品的剩余时间
    public static float start_time;                        //获取限时购商品剩余时间时，记录的本地开始时间
    /// <summary>
    /// Set by UI_Shop when a countdown reply arrives and cleared by UI_Shop.Update once the time
    /// reaches zero; the countdown runs while it is true.
    /// </summary>
    public static bool is_limit_end;                        //限时购倒计时是否结束
    static Shop_Info m_instance;
    private Shop_Info()
    {}
    public static Shop_Info GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new Shop_Info();
        }
        return m_instance;
    }
}

public class Shop_Local
{
    public Shop_Local()
    {
    }
    /// <summary>
    /// Reads the equipplace column of the first type_fashion row with this id. Returns -1 when the
    /// query fails or finds no row, which UI_Shop.setFashionDetail treats as "skip". The reader is
    /// closed whenever one was returned.
    /// </summary>
    public static int GetEquipPlace(int typeid)
    {
        LocalConifg localManager = LocalConifg.getInstance();

        bool isopen = localManager.open("game.db");
        if (!isopen)
            Helper.LogError("open local db failed");
        
        localItem i = null;
        string sql = "select * from type_fashion where id={0}";
        sql = string.Format(sql, typeid);

        isopen = localManager.getLocalItem(sql, out i);

        int local_end = -1;
        if (isopen && i != null && i.read())
        {
            local_end = i.getByColumnName("equipplace", default(int));
        }
        if (i != null) i.close();
        return local_end;
    }
}

public class ShoppingManager
{
    private static ShoppingManager shopping;
    private List<ShopObject> shopList;
    private ShopObject oneObj;
    public bool is_voucher;//优惠券
    public GM_FashionPrise fashion_prise;//时装优惠
    private ShoppingManager()
    {
        shopList = new List<ShopObject>();
    }
    public ShopObject _OneObj
    {
        get
        {
            return oneObj;
        }
        set
        {
            oneObj = value;
        }

    }
    public static  ShoppingManager GetInterface()
    {
        if (shopping == null)
        {
            shopping = new ShoppingManager();
            return shopping;
        }
        return shopping;
    }
    /// <summary>
    /// 添加商品到购物车
    /// </summary>
    /// <param name="obj">商品对象</param>
    public void AddShop(ShopObject obj)
    {
        if (obj == null)
            return;
        //大件商品只能存在一个户槽里
        for (int i = 0; i < shopList.Count; i++)
        {
            ShopObject e = shopList[i];
            if (e.m_id == obj.m_id)
                return;
            if ((e.m_kindid) == (obj.m_kindid) && e.m_id != obj.m_id)
            {
                shopList[i] = null;
                shopList[i] = obj;
                return;
            }
        }
        //加到购物车
        shopList.Add(obj);
        Helper.Log("goods count:" + shopList.Count);
    }


    /// <summary> 从购物车移除商品
    /// 
    /// </summary>
    /// <param name="kind"></param>
    public void RemoveShop(int kind)
    {
        for (int i = 0; i < shopList.Count; i++)
        {
           
            ShopObject v = shopList[i];
            if (v.m_kindid == kind)
            {
                shopList.RemoveAt(i);
                return;
            }
        }
    }

    public List<ShopObject> GetList()
    {
        if (shopList == null)
            return null;
        else
            return shopList;

    }
    /// <summary>
    /// 计算总价
    /// </summary>
    /// <returns></returns>
    public int GetTotalPrice()
    {
        int sum = 0;
        for (int i = 0; i < shopList.Count; i++)
        {
            ShopObject o = shopList[i];
            sum = sum + (int)o.m_price;
        }
        return sum;
    }
    /// <summary>
    /// 获得商品数量
    /// </summary>
    /// <returns></returns>
    public int GetShopCount()
    {
        if (shopList.Count <= 0)
            return 0;
        else
            return shopList.Count;
    }
    /// <summary>
    /// 清空当前的购物车
    /// </summary>
    public void ClearList()
    {
        shopList.Clear();
    }
}
