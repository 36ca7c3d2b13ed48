/// <summary>
/// The local texts of the advance (rise) system.
/// </summary>
public class Advance_Local
{
    /// <summary>
    /// The title a role holds at an advance level, by the key "advance title N"; level 0 (not yet
    /// advanced) has none.
    /// </summary>
    public static string AdvanceTitle(int level)
    {
        if (level <= 0)
        {
            return string.Empty;
        }
        return Localization.Localize("advance title " + level);
    }
}
