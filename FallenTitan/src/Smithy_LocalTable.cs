/*
 * Provides static lookups against local game database tables for the smithy features. These cover
 * equipment type, place and profession, refine and reinforce figures, exchange and compose data,
 * and item source paths. Most methods open game.db, query rows by typeId or through a formatted
 * SQL string, read the first row or loop over all rows, then close the item. Results come back
 * through ref values or lists passed by ref; ref values keep the caller's values when no row is
 * read. SmithyManager.BodyWillRefineEquip calls GetRefineCost to test whether a refine is
 * affordable.
 */
using System.Collections.Generic;
using System.Text;

public class Smithy_LocalTable
{
    public Smithy_LocalTable()
    {
    }

    /// <summary>
    /// 根据装备typeId获取装备类型
    /// </summary>
    /// <returns></returns>
    public static bool GetEquipType(uint typeId, ref int equipvariety)
    {
        LocalConifg LC = LocalConifg.getInstance();
        LC.open("game.db");

        localItem item = null;
        // Looks up the type_equip row by typeId. It returns false only when the lookup fails; if
        // the row cannot be read it still returns true and leaves equipvariety unchanged.
        bool isOpen = LC.getLocalItem("type_equip", typeId, out item);
        if (!isOpen || null == item)
            return false;

        if (item.read())
        {
            equipvariety = item.getByColumnName("equipvariety", 0);
        }
        item.close();

        return true;

    }

    /// <summary>
    /// 获取装备品阶等级区段
    /// </summary>
    /// <returns></returns>
    public static int GetLevelRegion(Type_Object to)
    {
        if (to == null)
            return 0;
       
        // Integer division groups used levels into bands of ten, shifted by three. A used level of
        // 26 gives (26+3)/10 = 2, 27 gives 3, and a null object gives 0.
        return (to.m_usedlevel + 3) / 10;
    }

    /// <summary>
    /// 根据装备typeId获取装备部位
    /// </summary>
    /// <returns></returns>
    public static bool GetEquipPlace(uint typeId, ref int equipPlace)
    {
        LocalConifg LC = LocalConifg.getInstance();
        LC.open("game.db");

        localItem item = null;
        // Follows the same pattern as GetEquipType but reads the equipplace column. It returns
        // true and leaves equipPlace unchanged when no row is read.
        bool isOpen = LC.getLocalItem("type_equip", typeId, out item);
        if (!isOpen || null == item)
            return false;

        if (item.read())
        {
            equipPlace = item.getByColumnName("equipplace", 0);
        }
        item.close();

        return true;

    }

    /// <summary>
    /// 获取装备职业染色
    /// </summary>
    /// <param name="typeId"></param>
    public static int GetProfession(uint typeId)
    {
        localItem item = null;
        // Stays -1 when the lookup fails or no row is read.
        int profession = -1;
        bool isOpen = LocalConifg.getInstance().getLocalItem("type_equip", typeId, out item);
        if (isOpen && null != item)
        {
            if (item.read())
            {
                profession = item.getByColumnName("profession", 0);
            }
        }
        if (null != item)
            item.close();
        return profession;
    }

    /// <summary>
    /// 玩家强化属性
    /// </summary>
    public static void GetPlayerReinfoeceProp(PropertyReinforce pr, int profession)
    {
        if (pr == null)
            return;
        //curProp
        string sql = "select * from type_soul where soulnumber={0} and profession={1} and propertytype={2}";
        // The same template serves the current level and level+1; only soulnumber differs.
        string curSql = string.Format(sql, pr.level, profession, pr.index);
        //nextProp
        string nextSql = string.Format(sql, pr.level + 1, profession, pr.index);
        localItem item = null;
        bool isOpen = LocalConifg.getInstance().getLocalItem(curSql, out item);
        if (isOpen && null != item)
        {
            if (item.read())
            {
                pr.value = item.getByColumnName("propertyvalue", 0);
            }
        }

        // item is reused for the next-level query. A missing next-level row, as at the top level,
        // sets nextValue equal to value. If the lookup itself fails, nextValue is left as it was.
        bool isOpenNext = LocalConifg.getInstance().getLocalItem(nextSql, out item);
        if (isOpenNext && null != item)
        {
            if (item.read())
            {
                pr.nextValue = item.getByColumnName("propertyvalue", 0);
            }
            else
            {
                pr.nextValue = pr.value;
            }
        }

        if (null != item)
            item.close();
    }

    /// <summary>
    /// 获取玩家强化等级上限
    /// </summary>
    public static int GetPlayerMaxLevel(PropertyReinforce pr)
    {
        if (pr == null)
            return 0;
        //curProp
        string sql = "select max(soul_level) as soul_level from type_soul where profession={0} and propertytype={1}";
        // Uses the local player's profession rather than a passed-in one, and returns 0 when no
        // row is read.
        int profession = Utility.GetProfession();
        sql = string.Format(sql, profession, pr.index);
        localItem item = null;
        LocalConifg.getInstance().getLocalItem(sql, out item);
        int level = 0;
        if (item != null)
        {
            if (item.read())
            {
                level = item.getByColumnName("soul_level", 0);
            }
            item.close();
        }
        return level;
    }

    /// <summary>
    /// 获取装备精炼属性
    /// </summary>
    /// <param name="typeId"></param>
    /// <param name="list"></param>
    public static void GetEquipRefineProp(uint typeId, int refineLevel, Profession profession, ref List<EquipProperty> list)
    {
        Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);
        if (to == null)
            return;
        LocalConifg LC = LocalConifg.getInstance();
        LC.open("game.db");

        localItem item = null;
        LC.getLocalItem("type_equip", typeId, out item);
        string profLimit = string.Empty;
        // profLimit names the attack column to hide. The three mage professions drop phyattack,
        // every other profession drops magattack, and P_ProfessionCount drops none.
        if (profession == Profession.P_MAGE
            || profession == Profession.P_ICEMAGE
            || profession == Profession.P_FIREMAGE)
        {
            profLimit = "phyattack";
        }
        else if (profession != Profession.P_ProfessionCount)
        {
            profLimit = "magattack";
        }

        if (item != null)
        {
            if (item.read())
            {
                int equipType = item.getByColumnName("equipvariety", 0);
                float refindRatio = 0f;
                string sql = "select * from type_equip_refine where equiptype = {0} and equiprank = {1} and equipposition = {2}";
                localItem refineItem = null;
                // The refine ratio is keyed by item color, refine level and equipvariety. It stays
                // 0 when no row exists, which makes every refineValue 0.
                LC.getLocalItem(string.Format(sql, to.m_color, refineLevel, equipType), out refineItem);
                if(refineItem != null)
                {
                    if (refineItem.read())
                    {
                        refindRatio = refineItem.getByColumnName("property_ratio", 0f);
                    }
                    refineItem.close();
                }

                // The list is created or cleared only when the type_equip row is read. Otherwise
                // the caller's list is left as it was passed.
                if (list == null)
                {
                    list = new List<EquipProperty>();
                }
                else
                {
                    list.Clear();
                }
                // Columns 13 to 24 of the type_equip row are read by position. Only positive
                // values are kept, and each column name becomes the localization key.
                for (int index = 13; index <= 24; index++)
                {
                    int value = item.getByIndex(index, 0);
                    if (value > 0)
                    {
                        string prop = item.getColumnNameByIndex(index);
                        if (profLimit != string.Empty && profLimit == prop)
                            continue;
                        prop = Localization.Localize(prop);
                        EquipProperty ep = new EquipProperty();
                        ep.property = prop;
                        ep.rawVlue = value;
                        // Convert.ToInt32 rounds to the nearest value, with ties going to the even
                        // number. Ratio 0.25 and value 30 give 7.5, stored as 8; value 10 gives
                        // 2.5, stored as 2.
                        int refineValue = System.Convert.ToInt32(refindRatio * value);
                        ep.refineValue = refineValue;
                        list.Add(ep);
                    }
                }
            }

        }
        if(item != null)
            item.close();
    }

    /// <summary>
    /// 返回计算过后的属性数值,精炼和强化的属性相加
    /// </summary>
    /// <param name="list"></param>
    /// <returns></returns>
    public static List<float> GetEquipProp(uint typeId, List<EquipProperty> list, int forgeLevel)
    {
        if (list == null)
            return null;
        float ratio = 0;
        // ratio stays 0 if Forge_Local leaves it unset, which makes the reinforce part 0.
        Forge_Local.GetPropertyRatio(typeId, forgeLevel,ref ratio);
        List<float> outList = new List<float>();
        for(int i=0; i<list.Count; i++)
        {
            EquipProperty ep = list[i];
            // Each entry becomes raw + refine + rounded(ratio × raw), truncated by the float
            // overload. Raw 100, refine 20 and ratio 0.15 give 100 + 20 + 15 = 135. Output order
            // matches the input list.
            int outValue = GetEquipProp(ep.rawVlue, ep.refineValue, System.Convert.ToInt32(ratio * ep.rawVlue));
            outList.Add(outValue);
        }
        return outList;
    }

    /// <summary>
    /// 获取装备强化属性
    /// </summary>
    public static List<float> GetEquipReinforceProp(uint typeId, List<EquipProperty> list, int forgeLevel)
    {
        if (list == null)
            return null;
        float ratio = 0;
        Forge_Local.GetPropertyRatio(typeId, forgeLevel, ref ratio);
        List<float> outList = new List<float>();
        for (int i = 0; i < list.Count; i++)
        {
            EquipProperty ep = list[i];
            // Returns only the reinforce part; raw 100 with ratio 0.15 gives 15.
            int outValue = System.Convert.ToInt32(ep.rawVlue * ratio);
            outList.Add(outValue);
        }
        return outList;
    }

    public static int GetEquipProp(float baseValue, float refineValue, float reinforceValue)
    {
        // The cast truncates toward zero, so 10.9 + 0 + 0 gives 10.
        return (int)(baseValue + refineValue + reinforceValue);
    }

    /// <summary>
    /// 整理出装备的强化属性加成介绍
    /// </summary>
    /// <param name="typeId"></param>
    /// <param name="playerProfession"></param>
    /// <param name="list"></param>
    public static void GetReinforceAdditon(uint typeId, int playerProfession, ref List<RefineAdditon> list)
    {
        LocalConifg LC = LocalConifg.getInstance();
        LC.open("game.db");
        localItem item = null;
        if (list == null)
        {
            list = new List<RefineAdditon>();
        }
        else
        {
            list.Clear();
        }
        // Rows with profession -1 apply to every profession and are included alongside the
        // player's own rows.
        string sql = "select * from type_forging_riseproperty where equipid = {0} and (profession = {1} or profession = -1)";
        LC.getLocalItem(string.Format(sql, typeId, playerProfession), out item);
        if (item != null)
        {
            while (item.read())
            {
                int rawPropType = item.getByColumnName("propetytype", 0);
                // The localization key is the attribute number prefixed with "enFightAttribute ",
                // so 5 becomes "enFightAttribute 5".
                string type = Localization.Localize(rawPropType.ToString().Insert(0, "enFightAttribute "));
                RefineAdditon prop = new RefineAdditon();
                prop.property = type;
                prop.value = item.getByColumnName("currentpropetyvalue", 0);
                // level here is the forging level at which the bonus applies.
                prop.level = item.getByColumnName("forginglevel", 0);
                list.Add(prop);
            }
            item.close();
        }
    }

    /// <summary>
    /// 整理出装备精炼的属性
    /// </summary>
    /// <param name="typeId"></param>
    /// <param name="playerProfession"></param>
    /// <param name="list"></param>
    public static void GetRefineAdditon(uint typeId, int playerProfession, ref List<RefineAdditon> list)
    {
        Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);
        if (to == null)
            return;
        LocalConifg LC = LocalConifg.getInstance();
        LC.open("game.db");

        localItem item = null;
        LC.getLocalItem("type_equip", typeId, out item);
        if(list == null)
        {
            list = new List<RefineAdditon>();
        }
        else
        {
            list.Clear();
        }
        if(item != null)
        {
            // When the type_equip row cannot be read, the method returns with the list already
            // emptied.
            if (!item.read())
            {
                item.close();
                return; //没有找到这件装备，数据有误
            }
            int equipPlace = item.getByColumnName("equipplace", 0);//部位
            string sql = "select * from type_equip_riseproperty where equiptype = {0} and equipplace = {1} and (profession = {2} or profession = -1)";
            // item is reassigned to the riseproperty query result. Rows are matched by color,
            // place and profession (or -1), and level here comes from the equiprank column.
            LC.getLocalItem(string.Format(sql, to.m_color, equipPlace, playerProfession), out item);//获取这件装备的同品阶同部军的精炼加成属性
            if (item != null)
            {
                while (item.read())
                {
                    //属性类型
                    int rawPropType = item.getByColumnName("propetytype", 0);
                    string type = Localization.Localize(rawPropType.ToString().Insert(0, "enFightAttribute "));
                    RefineAdditon prop = new RefineAdditon();
                    prop.property = type;
                    prop.value = item.getByColumnName("currentpropetyvalue", 0);
                    prop.level = item.getByColumnName("equiprank", 0);
                    list.Add(prop);
                }
            }
            item.close();
        }
    }

    /// <summary>
    /// 获取装备精炼费用
    /// </summary>
    /// <param name="typeId"></param>
    /// <param name="refineLevel"></param>
    /// <returns></returns>
    public static void GetRefineCost(uint typeId, int refineLevel, ref int cost)
    {
        // cost is left unchanged when the type object or the refine row is missing;
        // BodyWillRefineEquip starts it at 0.
        Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);
        if (to == null)
            return;
        LocalConifg LC = LocalConifg.getInstance();
        LC.open("game.db");

        localItem item = null;
        int equipType = 0;
        // equipType stays 0 if the type_equip row is not read, and the refine query then runs with
        // 0.
        LC.getLocalItem("type_equip", typeId, out item);
        if (item != null && item.read())
        {
             equipType = item.getByColumnName("equipvariety", 0);
        }
        
        string sql = "select * from type_equip_refine where equiptype = {0} and equiprank = {1} and equipposition = {2}";
        LC.getLocalItem(string.Format(sql, to.m_color, refineLevel, equipType), out item);
        if (item != null)
        {
            if (item.read())
            {
                cost = item.getByColumnName("cost", 0);
            }
            item.close();
        }
    }

    /// <summary>
    /// 获取装备精炼，强化的材料数量
    /// </summary>
    /// <param name="typeId"></param>
    /// <param name="refineLevel"></param>
    /// <param name="reinforceLevel"></param>
    /// <returns></returns>
    public static void GetRefineOutput(uint typeId, int refineLevel, int reinforceLevel, ref int refineMaterNum, ref int reinforceMaterNum)
    {
        Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);
        if (to == null)
            return;
        LocalConifg LC = LocalConifg.getInstance();
        LC.open("game.db");

        localItem item = null;
        int equipType = 0;
        LC.getLocalItem("type_equip", typeId, out item);
        if (item != null && item.read())
        {
            equipType = item.getByColumnName("equipvariety", 0);
        }
        string sql = "select * from type_equip_refine where equiptype = {0} and equiprank = {1} and equipposition = {2}";
        // The two outputs are independent. Each keeps the caller's value when its own row is not
        // read.
        LC.getLocalItem(string.Format(sql, to.m_color, refineLevel, equipType), out item);
        if (item != null && item.read())
        {
            refineMaterNum = item.getByColumnName("resolvenum", 0);
        }
        sql = "select * from type_forging where equipid = {0} and forginglevel = {1}";
        LC.getLocalItem(string.Format(sql, typeId, reinforceLevel), out item);
        if (item != null)
        {
            if (item.read())
            {
                reinforceMaterNum = item.getByColumnName("resolve", 0);
            }
            item.close();
        }
    }

    /// <summary>
    /// 获取可以兑换的装备碎片
    /// </summary>
    /// <param name="list"></param>
    public static void GetExchangeGood(ref List<ExchangeGood> list)
    {
        if (list == null)
        {
            list = new List<ExchangeGood>();
        }
        else
        {
            list.Clear();
        }
        LocalConifg LC = LocalConifg.getInstance();
        LC.open("game.db");
        localItem item = null;
        string sql = "select * from type_equip_store";
        LC.getLocalItem(sql, out item);
        if (item != null)
        {
            while (item.read())
            {
                ExchangeGood obj = new ExchangeGood();
                obj.typeId = (uint)item.getByColumnName("pieceid", 0);
                // exchangNum is fixed at 1. Rows are added for every profession, unlike in
                // GetMyExchangeGood.
                obj.exchangNum = 1;
                obj.costNum = item.getByColumnName("materialnum", 0);
                obj.profession = item.getByColumnName("profession", 0);
                list.Add(obj);
            }
            item.close();
        }
    }

    public static void GetMyExchangeGood(ref List<ExchangeGood> list)
    {
        if (list == null)
        {
            list = new List<ExchangeGood>();
        }
        else
        {
            list.Clear();
        }
        LocalConifg LC = LocalConifg.getInstance();
        LC.open("game.db");
        localItem item = null;
        string sql = "select * from type_equip_store";
        LC.getLocalItem(sql, out item);
        if (item != null)
        {
            int profession = Utility.GetProfession();
            while (item.read())
            {
                int dProf = item.getByColumnName("profession", 0); //材料表中的职业需求
                // Keeps rows marked for every profession (-1) and rows for the local player's
                // profession.
                if (dProf == -1 || dProf == profession)
                {
                    ExchangeGood obj = new ExchangeGood();
                    obj.typeId = (uint)item.getByColumnName("pieceid", 0);
                    obj.exchangNum = 1;
                    obj.costNum = item.getByColumnName("materialnum", 0);
                    obj.profession = dProf;
                    list.Add(obj);
                }
            }
            item.close();
        }
    }

    /// <summary>
    /// 通过碎片Id获取合成装备所需碎片数量
    /// </summary>
    /// <param name="pieceId"></param>
    /// <param name="composeNum"></param>
    public static void GetPieceNumToEquip(uint pieceId, ref int composeNum)
    {
        LocalConifg LC = LocalConifg.getInstance();
        LC.open("game.db");

        localItem item = null;
        // Only the first matching row is used; composeNum is unchanged if no row is read.
        string sql = "select * from type_equip_compose where pieceid = {0}";
        LC.getLocalItem(string.Format(sql, pieceId), out item);
        if (item != null)
        {
            if (item.read())
            {
                composeNum = item.getByColumnName("piecenum", 0);
            }
            item.close();
        }
    }

    public static void GetGoodGetWay(int typeId, ref List<GuidePath> list)
    {
        string sql = string.Format("select * from type_objectguid where objectid = {0}", typeId);
        LocalConifg.getInstance().open("game.db");
        localItem item;
        LocalConifg.getInstance().getLocalItem(sql, out item);
        // The list is reset only when the query returns an item, so a failed query leaves the
        // caller's list as it was.
        if(item != null)
        {
            if (list == null)
            {
                list = new List<GuidePath>();
            }
            else
            {
                list.Clear();
            }
            int tag = 0;
            StringBuilder mString = null;
            while (item.read())
            {
                // tag counts rows from 1. It is passed to Utility.InitStringBuilder together with
                // "." and the guide name to build each display name.
                tag++;
                Utility.InitStringBuilder(ref mString, tag, ".", item.getByColumnName("guidename", string.Empty));
                string strGuidName = mString.ToString();
                GuidePath guidePath = new GuidePath(strGuidName, item.getByColumnName("guideid", 0),
                                                        item.getByColumnName("guidetype", 0),
                                                        item.getByColumnName("guidelevel", 0));
                list.Add(guidePath);
            }
            item.close();
        }
    }
}
