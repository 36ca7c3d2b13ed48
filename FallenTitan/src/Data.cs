/// <summary>
/// What a rune box draw asks for: the box, whether gold pays for it, and the race of rune.
/// </summary>
public class Data
{
    public int box_type;
    public int is_gold;
    public int race;
}
