/// <summary>
/// One holy mark (bless) as the client keeps it from GM_BlessData: its type, colour, level,
/// experience, lock and place.
/// </summary>
public class CBlessData
{
    public int typeid;
    public int color;
    public int level;
    public int exp;
    public int islock;
    public int pos;
}
