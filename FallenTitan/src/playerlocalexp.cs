/// <summary>
/// One level of the player's experience table (type_playerupgrade): the experience the level
/// needs and the total reached with it.
/// </summary>
public class playerlocalexp
{
    public long nex_value = 0;
    public long total_exp = 0;
}
