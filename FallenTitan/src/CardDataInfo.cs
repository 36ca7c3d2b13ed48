/// <summary>
/// One flipped card after a plunder: its place and the item it gives.
/// </summary>
public class CardDataInfo
{
    public int m_CardPos;
    public int m_ItemID;
    public int m_Itemnum;
}
