/// <summary>
/// A buff the local player carries, as the buff bar shows it: its name, text and icon, the seconds
/// it has left, and the button it stands on.
/// </summary>
public class PlayerBuff
{
    public int m_buffId;
    public string m_buffName = string.Empty;
    public string m_describe = string.Empty;
    public string icon = string.Empty;
    public float m_existTime;
    /// <summary>
    /// When the seconds left were last counted down.
    /// </summary>
    public float time;
    public string btn_name = string.Empty;
}
