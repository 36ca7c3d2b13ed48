/// <summary>
/// Plunder rules shown in the list window: energy per plunder and how it comes back.
/// </summary>
public class RobBasInfoStruct
{
    public int m_CostExv;
    public int m_ReTime;
    public int m_ReExvCount;
}
