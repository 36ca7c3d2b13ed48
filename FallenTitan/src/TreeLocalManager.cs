/// <summary>
/// The wish pond's rules from the local tables: seeds by id and level (type_wishseed: level,
/// price, reap, refresh cost) and the cost of opening a land (type_wishland); with the price of
/// growing a tree up at once.
/// </summary>
public class TreeLocalManager
{
    /// <summary>
    /// Growing a tree up at once costs one diamond for each started span of this many seconds.
    /// </summary>
    private const int SecondsPerDiamond = 600;

    /// <summary>
    /// The refresh cost of a seed level.
    /// </summary>
    public class SeedRefresh
    {
        public int m_refreshdiamond;
    }

    private static TreeLocalManager m_instance;

    private TreeLocalManager()
    {
    }

    public static TreeLocalManager GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new TreeLocalManager();
        }
        return m_instance;
    }

    public int GetSeedLevelBySeedId(int seedId)
    {
        return ReadInt("type_wishseed", seedId, "id", "level");
    }

    public int GetSeedPrice(int level)
    {
        return ReadInt("type_wishseed", level, "level", "price");
    }

    public int GetSeedReap(int level)
    {
        return ReadInt("type_wishseed", level, "level", "reap");
    }

    public SeedRefresh GetGoldSeedRefreshByLevel(int level)
    {
        SeedRefresh refresh = new SeedRefresh();
        refresh.m_refreshdiamond = ReadInt("type_wishseed", level, "level", "refreshdiamond");
        return refresh;
    }

    public string GetTreeNameBySeedId(int seedId)
    {
        return Localization.Localize("WishPond_SeedName " + seedId);
    }

    public int GetExpendDiamond(int landId)
    {
        return ReadInt("type_wishland", landId, "id", "expenddiamond");
    }

    public int GetDiamondByTime(int seconds)
    {
        if (seconds <= 0)
        {
            return 0;
        }
        return (seconds + SecondsPerDiamond - 1) / SecondsPerDiamond;
    }

    private int ReadInt(string table, int key, string keyColumn, string column)
    {
        localItem item;
        LocalConifg.getInstance().getLocalItem(table, (uint)key, keyColumn, out item);
        if (item == null)
        {
            return 0;
        }
        int value = item.read() ? item.getByColumnName(column, 0) : 0;
        item.close();
        return value;
    }
}
