/*
 * Builds a tree of forging recipes from the local game database and answers whether the local
 * player can forge an item. EquipComposeManager.GetDataFromTabel first reads every recipe row for
 * the player's profession into allNodeDic, one ComposeGood per item id. Then, for each id that is
 * equipment, it walks the detail table recursively and hangs a new ComposeGood child under its
 * parent for each material row. Callers reach a tree through GetOneComposeGood or EquipList. They
 * then ask its nodes MaterialIsEnough, ArriveLevel and SilverIsEnough, which read the player's bag
 * and role info at the moment of the call.
 */
using System.Collections.Generic;
using FallenTitan;

/// <summary>
/// 容器类 包含所有装备锻造的树形结构的节点
/// </summary>
public class ComposeGood
{
    #region private field
    ComposeGood parent;                    // 父节点
    /// <summary>
    /// Stays null until the first AddChild, so read it through GetChildCount or GetChild, which
    /// treat null as no children; the ChildList property hands back null in that case.
    /// </summary>
    List<ComposeGood> childList = null;      // 子节点集
    #endregion

    #region public field
    public int typeId;                      // 物品Id
    public int count;                       // 数量
	public int silver;						//消耗的银子
    /// <summary>
    /// Compared with the player's level in ArriveLevel; a child whose item has no recipe row gets
    /// 0.
    /// </summary>
    public int composeLevel;                // 锻造的等级
    #endregion

    #region constructor function
    public ComposeGood()
    {
    }
    /// <summary>
    /// 构造函数 用于创建子节点
    /// </summary>
    /// <param name="typeId">物品Id</param>
    /// <param name="count">数量</param>
    public ComposeGood(int typeId, int count)
    {
        this.typeId = typeId;
        this.count = count;
    }
    /// <summary>
    /// 构造函数 指定父节点
    /// </summary>
    /// <param name="cg">父节点</param>
    public ComposeGood(ComposeGood cg)
    {
        // Sets only the parent link; typeId, count, silver and composeLevel keep their default of
        // 0.
        parent = cg;
    }
    #endregion


    #region public function
    /// <summary>
    /// 获取子节点
    /// </summary>
    /// <returns>子节点集合</returns>
    public List<ComposeGood> ChildList
    {
        get
        {
            return childList;
        }
    }
    /// <summary>
    /// 获取父节点
    /// </summary>
    /// <returns>父节点</returns>
    public ComposeGood Parent
    {
        get
        {
            return parent;
        }
        set
        {
            parent = value;
        }
    }
    /// <summary>
    /// 增加一个子节点
    /// </summary>
    /// <param name="id">物品Id</param>
    /// <param name="count">数量</param>
    /// <param name="composeLevel">需要锻造的等级</param>
    /// <param name="silver">消耗的银子</param>
    public void AddChild(int id, int count, int composeLevel, int silver) 
    {
        if (null == childList)
        {
            childList = new List<ComposeGood>();
        }

        // 判断子节点中是否已有相同的物品
        bool rt = true;
        // A child whose typeId is already present is ignored. The first detail row for an item
        // wins, and later duplicates neither add a node nor change its count.
        for (int i = 0; i < childList.Count; i++)
        {
            if (childList[i].typeId == id)
            {
                rt = false;
                break;
            }
        }

        if (rt)
        {
            ComposeGood cg = new ComposeGood(id, count);
            cg.composeLevel = composeLevel;
			cg.silver = silver;
            // The parent link is what GetLayerNum walks upward.
            cg.parent = this;
            childList.Add(cg);
        }
    }
    /// <summary>
    /// 获取节点的层级
    /// </summary>
    /// <returns></returns>
    public int GetLayerNum()
    {
        // Counts this node plus each ancestor: a root returns 1, its child 2, a grandchild 3.
        int layer = 1;
        ComposeGood leftGood = parent;
        while (null != leftGood)
        {
            layer++;
            leftGood = leftGood.parent;
        }

        return layer;
    }
    /// <summary>
    /// 子节点个数
    /// </summary>
    /// <returns>个数</returns>
    public int GetChildCount()
    {
        if (null == childList)
        {
            return 0;
        }
        return childList.Count;
    }
    /// <summary>
    /// 是得到子节点
    /// </summary>
    /// <param name="index">下标</param>
    /// <returns>子节点</returns>
    public ComposeGood GetChild(int index)
    {
        if (null == childList)
        {
            return null;
        }

        if (index < 0 || index >= childList.Count)
        {
            return null;
        }

        return childList[index];
    }
    /// <summary>
    /// 叶子的判断 
    /// </summary>
    /// <returns>是不是叶子</returns>
    public bool IsLeaf()
    {
        if (0 == GetChildCount())
        {
            return true;
        }

        return false;
    }
    public uint GetGoodInBagNum()
    {
        return GetGoodInBagNum((uint)this.typeId);
    }

    private uint GetGoodInBagNum(uint typeId) 
    {        
        BagType bType;
        // Equipment ids are counted in the equipment bag, every other id in the consumable bag.
        if (UI_Smithy_Common.IsEquip(typeId)) 
        {
            bType = BagType.BT_Equip;
        }
        else 
        {
            bType = BagType.BT_Consumable;
        }
        return PlayerBagManager.getInstance().GetCountByIdAndBagType(typeId, bType);
    }
    /// <summary>
    /// 获取当前节点的物品的数量是否满足要求
    /// </summary>
    /// <returns>是否满足数量</returns>
	public bool MaterialIsEnough()
    {
        // A leaf is checked against its own count. A node with children checks only its direct
        // children, one level deep, and fails on the first child the bag cannot cover. A node made
        // by the parameterless constructor has count 0, so as a leaf it always passes.
        int n = GetChildCount();
        
        if (0 == n)
        {
            if (count > GetGoodInBagNum())
            {
                return false;
            }

            return true;
        }

        for (int i = 0; i < n; i++)
        {
            ComposeGood cg = childList[i];
            if (cg.count > cg.GetGoodInBagNum())
            {
                return false;
            }
        }

        return true;
    }
	
	/// <summary>
	/// 检查玩家等级是否满足
	/// </summary>
	/// <returns><c>true</c> if this instance arrive level; otherwise, <c>false</c>.</returns>
	public bool ArriveLevel()
	{
		if(FTPlayerLocal.roleInfo.m_Level >= composeLevel)
			return true;
		
		return false;
	}
	
	/// <summary>
	/// 银子是否足够
	/// </summary>
	/// <returns><c>true</c> if enough; otherwise, <c>false</c>.</returns>
	public bool SilverIsEnough()
	{
		// Compares m_gold with silver, so a node with silver 0 passes for any non-negative m_gold.
		if(FTPlayerLocal.roleInfo.m_gold >= silver)
			return true;
		
		return false;
	}
    #endregion
}


public class EquipComposeManager
{
    #region private filed
    /// <summary>
    /// Created lazily by GetMangager; the public constructor still allows separate instances with
    /// their own caches.
    /// </summary>
    private static EquipComposeManager manager;
    /// <summary>
    /// Holds only nodes read from type_objectcompose. Children made by AddChild are separate
    /// objects, so a child found in a tree is not the dictionary entry with the same id.
    /// </summary>
    private Dictionary<int, ComposeGood> allNodeDic;    // 缓存所有的节点 每个节点的查询都是O(1)
    /// <summary>
    /// Dictionary nodes whose id is equipment, in dictionary enumeration order; GetDataFromTabel
    /// fills in the material tree of each one.
    /// </summary>
    private List<ComposeGood> equipList;
    
    #endregion

    #region public field
    public EquipComposeManager()
    {
    }

    public List<ComposeGood> EquipList
    {
        get
        {
            return equipList;
        }
    }
    #endregion

    #region public funciton
    #region get first layer items
    /// <summary>
    /// 得到一个单例
    /// </summary>
    /// <returns>一个单例</returns>
    public static EquipComposeManager GetMangager()
    {
        if (manager == null)
        {
            manager = new EquipComposeManager();
        }
        return manager;
    }

    /// <summary>
    /// 得到某个物品的锻造链式
    /// </summary>
    /// <param name="id">物品Id</param>
    /// <returns>物品Id对应树的根节点</returns>
    public ComposeGood GetOneComposeGood(int id)
    {
        // Returns null before GetDataFromTabel has loaded anything, or when the id has no recipe
        // row.
        if (null == allNodeDic || 0 == allNodeDic.Count)
        {
            return null;
        }

        if (allNodeDic.ContainsKey(id))
        {
            return allNodeDic[id];
        }

        return null;
    }
    #endregion

    #region get data
    /// <summary>
    /// 从数据表中解析装备 实例化装备的树形结构
    /// </summary>
    public void GetDataFromTabel()
    {
        // Clearing first makes a second call rebuild from scratch instead of appending to
        // equipList or failing on duplicate dictionary keys.
        ClearCache();
        LocalConifg.getInstance().open("game.db");


        int profession = Utility.GetProfession();


        if (null == allNodeDic)
        {
            allNodeDic = new Dictionary<int, ComposeGood>();
        }
        if (null == equipList)
        {
            equipList = new List<ComposeGood>();
        }

        //1 解析装备的锻造表 
        ReadTable(profession);
        // Only equipment ids become tree roots; the other nodes stay childless and serve as level
        // and silver lookups for children.
        foreach (int key in allNodeDic.Keys)
        {
            // 这个物品可以在装备栏中找到 的才是可以锻造的装备
            if (UI_Smithy_Common.IsEquip((uint)key))
            {
                ComposeGood cg = allNodeDic[key];
                equipList.Add(cg);
                ReadChildItem(cg, profession);
            }
        }
        // The reader left open by ReadTable is closed only after every child query has run.
        CloseSql(item);
    }
    private localItem item;
    /// <summary>
    /// 从表中取数据链接图 不管能不能锻造 开始读表
    /// </summary>
    /// <param name="profession">职业</param>
    private void ReadTable(int profession)
    {
        // Rows tagged with profession -1 are read together with the rows for the player's own
        // profession.
        string sql = "select * from type_objectcompose where profession = {0} or profession = {1}";
        string query = string.Format(sql, -1, profession);
        item = null;
        LocalConifg.getInstance().getLocalItem(query, out item);
        if (null != item)
        {
            while (item.read())
            {
                ComposeGood cg = new ComposeGood();
                cg.typeId = item.getByColumnName("objectid", 0);
                cg.composeLevel = item.getByColumnName("composelevel", 0);
				cg.silver = item.getByColumnName("cost_silver",0);
                // Dictionary.Add throws if two returned rows share an objectid.
                allNodeDic.Add(cg.typeId, cg);
            }
        }
    }

    /// <summary>
    /// Depth-first: reads this node's materials, then recurses into each new child; the recursion
    /// stops at items with no detail rows.
    /// </summary>
    private void ReadChildItem(ComposeGood cg, int profession)
    {
        ReadChildItemFromTable(cg, profession);

        int n = cg.GetChildCount();
        for (int i = 0; i < n; i++)
        {
            ComposeGood c = cg.GetChild(i);
            if (null != c)
            {
                ReadChildItem(c, profession);
            }
        }
    }
    /// <summary>
    /// 从表获取child
    /// </summary>
    /// <param name="cg">ComposeGood</param>
    /// <param name="profession">职业</param>
    private void ReadChildItemFromTable(ComposeGood cg, int profession)
    {
        if (null == cg)
        {
            return;
        }
        localItem tableItem = null;
        string sql = null;
        string item = null;

        sql = "select * from type_objectcomposedetail where objectid = {0}";
        item = null;
        item = string.Format(sql, cg.typeId);
        LocalConifg.getInstance().getLocalItem(item, out tableItem);
        if (null != tableItem)
        {
            while (tableItem.read())
            {
                int cid = tableItem.getByColumnName("detailid", 0);
                int cnum = tableItem.getByColumnName("detailnum", 0);
                int cComposeLevel = 0;
				int silver = 0;
                // A material's level and silver come from its own recipe row when one exists;
                // otherwise both stay 0.
                if (allNodeDic.ContainsKey(cid))
                {
                    cComposeLevel = allNodeDic[cid].composeLevel;
					silver = allNodeDic[cid].silver;
                }

                cg.AddChild(cid, cnum, cComposeLevel, silver);
            }
            tableItem.close();
        }
    }

    private void CloseSql(localItem item)
    {
        if (null != item)
        {
            item.close();
        }
    }

    /// <summary>
    /// Empties both collections but keeps the objects, so a list a caller got from EquipList is
    /// emptied too.
    /// </summary>
    public void ClearCache()
    {
        if (null != allNodeDic)
        {
            allNodeDic.Clear();
        }

        if (null != equipList)
        {
            equipList.Clear();
        }
    }
    #endregion
    #endregion
}
