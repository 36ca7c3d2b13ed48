/// <summary>
/// The outcome of one plunder: won or lost, what it gave and the energy it cost.
/// </summary>
public class RobPlayerResult
{
    public bool m_bWin;
    public RobPlayerInfo robPlayer;
    public int m_Exp;
    public int m_Gold;
    public int m_SubExv;
    public int m_ObjId;
    public int m_ObjNum;
}
