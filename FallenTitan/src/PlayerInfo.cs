/// <summary>
/// One player of a player list: name, level and profession.
/// </summary>
public class PlayerInfo
{
    public string name = string.Empty;
    public int level;
    public int profession;
}
