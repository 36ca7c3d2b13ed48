using System.Collections.Generic;

/// <summary>
/// What the plundered wealth pieces (type family 96) compose into, read once from game.db
/// (type_rob_compose: one row per piece of a recipe) like EquipComposeSet reads the equipment
/// pieces.
/// </summary>
public class RobGoodsSet
{
    /// <summary>
    /// Loaded once and shared for the rest of the run; empty when the table cannot be read.
    /// </summary>
    protected static List<ComposeItemInfo> listInfo;
    protected static Dictionary<int, int> categoryOfCompose;

    public RobGoodsSet() { }

    protected static List<ComposeItemInfo> GetAllComposeList()
    {
        if (listInfo != null)
        {
            return listInfo;
        }
        listInfo = new List<ComposeItemInfo>();
        categoryOfCompose = new Dictionary<int, int>();
        LocalConifg localConfig = LocalConifg.getInstance();
        if (!localConfig.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return listInfo;
        }
        localItem item;
        if (!localConfig.getLocalItem("select * from type_rob_compose order by id", out item) || item == null)
        {
            return listInfo;
        }
        while (item.read())
        {
            int composeID = item.getByColumnName("id", 0);
            ComposeItemInfo info = listInfo.Find(one => one.composeID == composeID);
            if (info == null)
            {
                info = new ComposeItemInfo();
                info.composeID = composeID;
                info.composeItemID = item.getByColumnName("objectid", 0);
                info.composeItemNum = item.getByColumnName("objectnum", 0);
                info.needRob = item.getByColumnName("needrob", 0) != 0;
                listInfo.Add(info);
                categoryOfCompose[composeID] = item.getByColumnName("category", 0);
            }
            materialStruct stuff = new materialStruct();
            stuff.itemID = item.getByColumnName("pieceid", 0);
            stuff.itemNum = item.getByColumnName("piecenum", 0);
            info.struffItems.Add(stuff);
        }
        item.close();
        return listInfo;
    }

    /// <summary>
    /// Pieces of this id that one composition takes; 0 when no recipe uses it.
    /// </summary>
    public static int GetComposeNeedNumByPiceID(int pieceID)
    {
        List<ComposeItemInfo> list = GetAllComposeList();
        for (int i = 0; i < list.Count; i++)
        {
            materialStruct stuff = list[i].struffItems.Find(one => one.itemID == pieceID);
            if (stuff != null)
            {
                return stuff.itemNum;
            }
        }
        return 0;
    }

    /// <summary>
    /// The categories (ComposeType values) that have recipes, in table order.
    /// </summary>
    public static List<int> GetRobCategory()
    {
        List<int> categories = new List<int>();
        List<ComposeItemInfo> list = GetAllComposeList();
        for (int i = 0; i < list.Count; i++)
        {
            int category = categoryOfCompose[list[i].composeID];
            if (!categories.Contains(category))
            {
                categories.Add(category);
            }
        }
        return categories;
    }

    /// <summary>
    /// The recipes of one category, with the pieces the chip bag holds now.
    /// </summary>
    public static List<ComposeItemInfo> GetOneSortComposeItemInfo(ComposeType type)
    {
        List<ComposeItemInfo> result = new List<ComposeItemInfo>();
        List<ComposeItemInfo> list = GetAllComposeList();
        for (int i = 0; i < list.Count; i++)
        {
            if (categoryOfCompose[list[i].composeID] != (int)type)
            {
                continue;
            }
            for (int j = 0; j < list[i].struffItems.Count; j++)
            {
                materialStruct stuff = list[i].struffItems[j];
                stuff.ownNum = (int)PlayerBagManager.getInstance().GetCountByIdAndBagType((uint)stuff.itemID, BagType.enPackageChip);
            }
            result.Add(list[i]);
        }
        return result;
    }
}
