/*
 * Reads forging rules from the local game.db tables and keeps the client's list of each
 * equipment's forging state. Forge_Local's static methods each open game.db and run a query on
 * type_forging, type_forging_voucher or type_equip, then copy one column of the first row into a
 * ref argument. GetForgeProp chains a ratio lookup with a scan of the equipment's base stat
 * columns. The Forge_Info singleton builds ForgeObject entries from GM_Forge_Equipment messages.
 * InitData must run first, because AddData, DelData and ModifyData do nothing while the list is
 * still null.
 */
using System.Collections.Generic;


/// <summary>
/// One stat line built by GetForgeProp: the localized column name, the base value plus the forging
/// bonus, and the bonus alone.
/// </summary>
public class ForgeProperty
{
	public string propName;
	public int propValue;
	public int propAddition;
}

public class Forge_Local
{
	#region 常量和构造函数
	/// <summary>
	/// These subkind ids are passed to getObjectArrayBySubkindID in Forge_Info to pick scroll items
	/// out of the consumable bag.
	/// </summary>
	public const int Subkind_StrengthenScroll			= 67 ;			//强化卷轴
	public const int Subkind_HighStrengthenScroll       = 70;           //高级强化卷轴

	#endregion
	/// <summary>
	/// Shared by every private query helper, which returns false when it is null and reopens
	/// game.db before each query.
	/// </summary>
	private static LocalConifg config = LocalConifg.getInstance();


	//得到强化概率
	public static bool GetProbability(uint typeid, int forginglevel, ref int probability)
	{
		// Reads from the type_forging row matching both the equipment type and the forging level.
		return GetForgeItemColumnValue(typeid, forginglevel, "probability", ref probability);
	}

	//得到强化消耗金币
	public static bool GetForgeCost(uint typeid, int forginglevel, ref int forging_cost)
	{
		return GetForgeItemColumnValue(typeid, forginglevel, "forging_cost", ref forging_cost);
	}

	//得到强化属性加成比例
	public static bool GetPropertyRatio(uint typeid, int forginglevel, ref float property_ratio)
	{
		// Because the argument is a ref float, this call goes to the float overload of
		// GetForgeItemColumnValue.
		return GetForgeItemColumnValue(typeid, forginglevel, "property_ratio", ref property_ratio);
	}

	/// <summary>
	/// 得到强化属性
	/// </summary>
	/// <param name="typeid"></param>
	/// <param name="forginglevel"></param>
	/// <param name="list">强化属性列表</param>
	/// <returns></returns>
	public static bool GetForgeProp(uint typeid, int forginglevel, ref List<ForgeProperty> list)
	{
		float property_ratio = 0;
		// The ratio must be found first. A failed lookup returns false before the caller's list is
		// touched.
		bool b = GetPropertyRatio(typeid, forginglevel, ref property_ratio);
		if (!b)
			return b;
		return GetForgeProp(typeid, ref list, property_ratio);
    }

    /// <summary>
    /// 得到法宝强化加成的金钱
    /// </summary>
    /// <param name="typeid"></param>
    /// <param name="forginglevel"></param>
    /// <returns></returns>
    public static bool GetForgeEquipAdditionSell(uint typeid, int forginglevel, ref int sell_price)
    {
        return GetForgeItemColumnValue(typeid, forginglevel, "sell_price", ref sell_price);
    }

    /// <summary>
    /// 得到法宝强化+普通销毁加起来总共金钱
    /// </summary>
    /// <param name="typeid"></param>
    /// <param name="forginglevel"></param>
    /// <returns></returns>
    public static bool GetForgeEquipSell(uint typeid, int forginglevel, ref int sell_price)
    {
        Type_Object obj = Local_Type_Object.getInstance().GetObj(typeid);
        int tmpSell = obj.m_sellgold;
        int sellAdd = 0;
        // sell_price is written only when the forging addition lookup succeeds. For example,
        // m_sellgold 200 plus a sell_price column of 50 gives 250. On failure the argument keeps
        // its old value and false is returned.
        bool b = GetForgeEquipAdditionSell(typeid, forginglevel, ref sellAdd);
        if (b)
        {
            sell_price = tmpSell + sellAdd;
            return true;
        }
        return false;
    }


    /// <summary>
    /// 得到强化战力
    /// </summary>
    /// <param name="typeid"></param>
    /// <param name="forginglevel"></param>
    /// <param name="fighting"></param>
    /// <returns></returns>
    public static bool GetForgeEquipFighting(uint typeid, int forginglevel,ref int fighting)
    {
        return GetForgeItemColumnValue(typeid,forginglevel,"fighting",ref fighting);
    }

    //得到卷轴消耗的普通强化卷轴
    public static bool GetForgeScrollBeforeLevel(uint ticketid, ref int minlevel)
	{
		// The voucher lookups are keyed by ticketid in type_forging_voucher, not by equipment
		// type.
		return GetForgeVoucherItemColumnValue(ticketid, "minlevel", ref minlevel);
	}
	//得到卷轴强化到的级别
	public static bool GetForgeScrollLaterLevel(uint ticketid, ref int level)
	{
		return GetForgeVoucherItemColumnValue(ticketid, "level", ref level);
	}
	//得到卷轴消耗的品质
	public static bool GetForgeScrollEquipVariety(uint ticketid,ref int equipvariety)
	{
		return GetForgeVoucherItemColumnValue(ticketid, "equipvariety", ref equipvariety);
	}
	public static bool GetEquipEquipVariety(uint equipid, ref int equipvariety)
	{
		// Unlike the scroll lookups, this reads the equipvariety column of the equipment's own
		// type_equip row.
		return GetEquipColumnValue(equipid, "equipvariety", ref equipvariety);
	}
    /// <summary>
    /// 得到最大强化等级
    /// </summary>
    /// <param name="equipId"></param>
    /// <param name="maxLevel"></param>
    /// <returns></returns>
    public static bool GetEquipReinMaxLevel(uint equipId, ref int maxLevel)
    {
        LocalConifg.getInstance().open("game.db");
        // The max aggregate gives the highest forginglevel among all type_forging rows for this
        // equipment.
        string sql_command = "select max(forginglevel) as forginglevel from type_forging where equipid = {0}";
        localItem result = null;
        sql_command = string.Format(sql_command, equipId);
        LocalConifg.getInstance().getLocalItem(sql_command, out result);
        if (result == null)
        {
            return false;
        }
        // maxLevel is written only when a row is read. The method still returns true whenever a
        // result object was obtained.
        if (result.read())
        {
            maxLevel = result.getByColumnName("forginglevel", 0);
        }
        result.close();
        return true;
    }
	#region private methods
	/// <summary>
	/// The three column helpers share one pattern: query, read one row, copy the named column,
	/// close. They return true even when read finds no row, and refValue then keeps its prior
	/// value. Callers therefore cannot tell a missing row from a found one by the return value.
	/// </summary>
	private static bool GetEquipColumnValue(uint equipid, string columnName, ref int refValue)
	{
		if (config == null)
			return false;
		config.open("game.db");
		localItem lcoalItem = null;
		string sqlstr = "select * from type_equip where id={0};";
		sqlstr = string.Format(sqlstr, equipid);
		bool b = config.getLocalItem(sqlstr, out lcoalItem);
		if (!b || lcoalItem == null)
			return false;
		if (lcoalItem.read())
		{
			// default(int), which is 0, is passed as the default argument of getByColumnName.
			refValue = lcoalItem.getByColumnName(columnName, default(int));
		}
		if (lcoalItem != null)
			lcoalItem.close();
		return true;
	}
	private static bool GetForgeVoucherItemColumnValue(uint ticketid, string columnName, ref int refValue)
	{
		if (config == null)
			return false;
		config.open("game.db");
		localItem lcoalItem = null;
		string sqlstr = "select * from type_forging_voucher where ticketid={0};";
		sqlstr = string.Format(sqlstr, ticketid);
		bool b = config.getLocalItem(sqlstr, out lcoalItem);
		if (!b || lcoalItem == null)
			return false;
		if (lcoalItem.read())
		{
			refValue = lcoalItem.getByColumnName(columnName, default(int));
		}
		if (lcoalItem != null)
			lcoalItem.close();
		return true;
	}
	private static bool GetForgeItemColumnValue(uint typeid, int forginglevel, string columnName, ref int refValue)
	{
		if (config == null)
			return false;
		config.open("game.db");
		localItem lcoalItem = null;
		string sqlstr = "select * from type_forging where equipid={0} and forginglevel={1};";
		sqlstr = string.Format(sqlstr, typeid, forginglevel);
		bool b = config.getLocalItem(sqlstr, out lcoalItem);
		if (!b || lcoalItem == null)
			return false;
		if (lcoalItem.read())
		{
			refValue = lcoalItem.getByColumnName(columnName, default(int));
		}
		if (lcoalItem != null)
			lcoalItem.close();
		return true;
	}
	/// <summary>
	/// The float twin of the int helper, so that property_ratio can be read as a fraction.
	/// </summary>
	private static bool GetForgeItemColumnValue(uint typeId, int forginglevel, string columnName, ref float refValue)
	{
		if (config == null)
			return false;
		config.open("game.db");
		localItem lcoalItem = null;
		string sqlstr = "select * from type_forging where equipid={0} and forginglevel={1};";
		sqlstr = string.Format(sqlstr, typeId, forginglevel);
		bool b = config.getLocalItem(sqlstr, out lcoalItem);
		if (!b || lcoalItem == null)
			return false;
		if (lcoalItem.read())
		{
			refValue = lcoalItem.getByColumnName(columnName, default(float));
		}
		if (lcoalItem != null)
			lcoalItem.close();
		return true;
	}
	private static bool GetForgeProp(uint typeId, ref List<ForgeProperty> list, float property_ratio)
	{
		if (config == null)
			return false;
		// A negative ratio is rejected before any query runs.
		if (property_ratio < 0)
			return false;
		config.open("game.db");
		localItem lcoalItem = null;
		// This uses the getLocalItem overload that takes a table name and an id instead of SQL
		// text.
		bool b = config.getLocalItem("type_equip", typeId, out lcoalItem);
		if (!b || lcoalItem == null)
			return false;
		if (lcoalItem.read())
		{
			// The list is created when null and cleared otherwise, so repeated calls replace
			// entries rather than append to them.
			if (list == null)
				list = new List<ForgeProperty>();
			else
				list.Clear();
			// Column indexes 13 through 24 inclusive, twelve columns, are scanned. Only positive
			// values produce an entry, named by the localized column name.
			for (int i = 13; i <= 24; ++i)
			{
				int value = lcoalItem.getByIndex(i, default(int));
				if (value > 0)
				{
					string key = lcoalItem.getColumnNameByIndex(i);
					key = Localization.Localize(key);
					ForgeProperty prop = new ForgeProperty();
                    prop.propName = key;
                    // The bonus is truncated toward zero. For value 100 and ratio 0.25, the
                    // addition is 25 and propValue is 125. For value 7 and ratio 0.5, 3.5
                    // truncates to 3, giving 10.
                    prop.propValue = (int)(value * property_ratio) + value;
                    prop.propAddition = (int)(value * property_ratio); 
					list.Add(prop);
				}
			}
		}
		if (lcoalItem != null)
			lcoalItem.close();
		return true;
	}
	#endregion
}

//强化节点通用数据类
public class Forge_Info
{
    /// <summary>
    /// Stays null until InitData runs. Every lookup below treats null as "no entries".
    /// </summary>
    List<ForgeObject> m_equipments;    //所有装备强化级信息
    private static Forge_Info m_instance;
    private Forge_Info()
    {

    }

    /// <summary>
    /// The instance is created on the first call and reused afterwards.
    /// </summary>
    public static Forge_Info GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new Forge_Info();
        }
        return m_instance;
    }

    //构造
    public void InitData(List<PBMessage.GM_Forge_Equipment> equipments)
    {
        // Replaces the whole list with one entry per message, in message order. Duplicate gmids
        // are not merged.
        if (m_equipments == null)
        {
            m_equipments = new List<ForgeObject>();
        }           
        m_equipments.Clear();
        for (int i = 0; i < equipments.Count; i++)
        {
            
            PBMessage.GM_Forge_Equipment equip = equipments[i];
            ForgeObject ins= CreateProcess(equip);
            m_equipments.Add(ins);
        }
    }

    /// <summary>
    /// 加入一条新纪录
    /// </summary>
    /// <param name="msg"></param>
    public void AddData(PBMessage.GM_Forge_Equipment msg)
    {
        if (m_equipments == null)
        {
            return;
        }
        // There is no duplicate check. Adding an existing gmid leaves two entries, and DelData,
        // ModifyData and the lookups act only on the first one.
        ForgeObject ins = CreateProcess(msg);
        m_equipments.Add(ins);
    }

    public void DelData(PBMessage.GM_Forge_Equipment msg)
    {
        if (m_equipments == null)
        {
            return;
        }
        // Removes only the first entry whose gmid matches. It is a no-op when none does.
        for (int i = 0; i < m_equipments.Count; i++)
        {
            ForgeObject info = m_equipments[i];
            if (info.m_gmid == msg.equipgmid)
            {
                m_equipments.RemoveAt(i);
                break;
            }
        }
    }

    public void ModifyData(PBMessage.GM_Forge_Equipment msg)
    {
        if (m_equipments == null)
        {
            return;
        }
        for (int i = 0; i < m_equipments.Count; i++)
        {
            ForgeObject info = m_equipments[i];
            if (info.m_gmid == msg.equipgmid)
            {
                // This reassigns the same gmid that just matched. The other three fields are
                // overwritten in place on the shared ForgeObject.
                info.m_gmid = msg.equipgmid;
                info.m_typeid = (uint)msg.typeid;
                info.m_level = msg.level;
                info.m_wishValue = msg.wishvalue;
                break;
            }
        }
    }

    private ForgeObject  CreateProcess(PBMessage.GM_Forge_Equipment msg)
    {
        // Copies the four message fields. typeid is cast to uint to match m_typeid.
        ForgeObject ins = new ForgeObject();
        ins.m_gmid = msg.equipgmid;
        ins.m_typeid = (uint)msg.typeid;
        ins.m_level = msg.level;
        ins.m_wishValue = msg.wishvalue;
        return ins;
    }

    /// <summary>
    /// 根据装备GM ID获取装备强化信息
    /// </summary>
    /// <param name="info"></param>
    public void SetForgeInfo(ref CCurForgeInfo info)
    {
        // A null info is left alone. Otherwise the fields are filled from the first node with the
        // same gmid.
        if (info == null)
        {
            return;
        }
        if (m_equipments != null)
        {
            for (int i = 0; i < m_equipments.Count; i++)
            {
                ForgeObject node = m_equipments[i];
                if (node.m_gmid == info.gmid)
                {
                    info.level = node.m_level;
                    // laterLevel is always one above level; a stored level of 3 gives 4.
                    info.laterLevel = info.level + 1;
                    info.wishValue = node.m_wishValue;
                    return;
                }
            }
        }


        // If the gmid is unknown or the list is uninitialised, info is reset to level 0,
        // laterLevel 1 and wishValue 0.
        info.level = 0;
        info.laterLevel = info.level + 1;
        info.wishValue = 0;
    }

	/// <summary>
	/// 根据GM ID获得装备的强化等级
	/// </summary>
	public int GetForgeLevelByGmid(long gmid)
	{
		if(null != m_equipments)
		{
			for(int i = 0; i < m_equipments.Count; ++i)
			{
				ForgeObject node = m_equipments[i];
				if(node.m_gmid == gmid)
				{
					return node.m_level;
				}
			}
		}
		// The same 0 comes back for an unknown gmid and for an equipment at level 0.
		return 0;
	}

    /// <summary>
    /// 强化护身符数量
    /// </summary>
    /// <returns></returns>
    public List<BagObject> GetBagStrengthenProtectScrollList()
    {
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
        // Returns the matching bag objects as a list rather than a count, filtered by one fixed
        // type id instead of a subkind.
        return bag.getObjectArrayByTypeID(1306950001u);
    }

	/// <summary>
	/// 得到强化卷轴列表
	/// </summary>
	/// <returns></returns>
	public List<BagObject> GetBagStrengthenScrollList()
	{
		Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
		// The strengthen and high-strengthen scroll lists differ only in the subkind constant
		// passed to the consumable bag.
		return bag.getObjectArrayBySubkindID(Forge_Local.Subkind_StrengthenScroll);
	}
	/// <summary>
	/// 得到高级强化卷轴列表
	/// </summary>
	/// <returns></returns>
	public List<BagObject> GetBagHighStrengthenScrolllList()
	{
		Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
		return bag.getObjectArrayBySubkindID(Forge_Local.Subkind_HighStrengthenScroll);
	}
}
