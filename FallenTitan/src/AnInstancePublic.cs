using System.Collections.Generic;

/// <summary>
/// The partners of the last match (a team dungeon or the arena) that PVP_Friend offers as friends.
/// </summary>
public class AnInstancePublic
{
    private static AnInstancePublic s_Manager;

    private List<AnFriendInfo> m_FriendInfo = new List<AnFriendInfo>();

    public static AnInstancePublic Manager()
    {
        if (s_Manager == null)
        {
            s_Manager = new AnInstancePublic();
        }
        return s_Manager;
    }

    public List<AnFriendInfo> GetFriendInfo()
    {
        return m_FriendInfo;
    }

    public void ClearFriendInfo()
    {
        m_FriendInfo.Clear();
    }

    public void AddFriendInfo(uint profession, string name, string level, int roleId, int kind)
    {
        AnFriendInfo info = new AnFriendInfo();
        info.Profession = profession;
        info.Name = name;
        info.Level = level;
        info.RoleId = roleId;
        info.Kind = kind;
        m_FriendInfo.Add(info);
    }
}
