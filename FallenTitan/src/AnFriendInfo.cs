/// <summary>
/// A friend offered for a PVP match: role id, name, level and profession, and the kind of match
/// (1 is the arena).
/// </summary>
public class AnFriendInfo
{
    public int Kind;
    public int RoleId;
    public string Name = string.Empty;
    public string Level = string.Empty;
    public uint Profession;
}
