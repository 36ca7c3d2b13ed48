using System.Collections.Generic;

/// <summary>
/// The players offered as friends for a PVP match, e.g. the former teammates when a team breaks
/// up; the PVP friend list shows them once.
/// </summary>
public class AnInstancePublic
{
    private static AnInstancePublic m_manager;

    private List<AnFriendInfo> m_friends = new List<AnFriendInfo>();

    public static AnInstancePublic Manager()
    {
        if (m_manager == null)
        {
            m_manager = new AnInstancePublic();
        }
        return m_manager;
    }

    public void AddFriendInfo(uint profession, string name, string level, int roleId, int kind)
    {
        AnFriendInfo info = new AnFriendInfo();
        info.Profession = profession;
        info.Name = name;
        info.Level = level;
        info.RoleId = roleId;
        info.Kind = kind;
        m_friends.Add(info);
    }

    public List<AnFriendInfo> GetFriendInfo()
    {
        return m_friends;
    }

    public void ClearFriendInfo()
    {
        m_friends.Clear();
    }
}
