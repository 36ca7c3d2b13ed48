/// <summary>
/// Holds one ranking entry as plain mutable data: each property reads and writes only its own
/// private field, with no checks or conversions, so values come back exactly as they were assigned.
/// </summary>
public class ComputeRanking
{
    #region variable

    private int _Rank;
    private string _Name;
    private int _Profession;
    /// <summary>
    /// Count, Exp, Gold and Level are unsigned and cannot hold negatives, while Rank and Profession
    /// are signed.
    /// </summary>
    private uint _Count;
    private uint _Exp;
    private uint _Gold;
    private uint _Level;

    #endregion

    #region property

    public int Rank
    {
        get { return _Rank; }
        set { _Rank = value; }
    }

    public string Name
    {
        get { return _Name; }
        set { _Name = value; }
    }

    public int Profession
    {
        get { return _Profession; }
        set { _Profession = value; }
    }

    public uint Count
    {
        get { return _Count; }
        set { _Count = value; }
    }

    public uint Exp
    {
        get { return _Exp; }
        set { _Exp = value; }
    }

    public uint Gold
    {
        get { return _Gold; }
        set { _Gold = value; }
    }

    public uint Level
    {
        get { return _Level; }
        set { _Level = value; }
    }

    #endregion

}
