/// <summary>
/// The player's plunder energy and what buying more of it costs.
/// </summary>
public class RobExvInfo
{
    public int m_NowEXV;
    public int m_MaxEXV;
    public int m_AddEXV;
    public int m_BuyNeedDiamond;
    public int m_NowBuyCount;
    public int m_MaxBuyCount;
}
