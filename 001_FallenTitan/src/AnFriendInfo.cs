/// <summary>
/// A friend offered for a PVP match: role id, name, level and profession.
/// </summary>
public class AnFriendInfo
{
    public int RoleId;
    public string Name = string.Empty;
    public int Level;
    public uint Profession;
}
