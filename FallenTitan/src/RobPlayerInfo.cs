/// <summary>
/// A player who may be plundered: name, profession, place in the list and the chance of success.
/// </summary>
public class RobPlayerInfo
{
    public string m_RoleName = string.Empty;
    public int m_RolePro;
    public int m_RolePos;
    public int m_Probability;
}
