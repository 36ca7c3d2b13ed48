/// <summary>
/// The grade (battle score) the server gives one piece of equipment.
/// </summary>
public class Equip_Info
{
    public long gmid;
    public int grade;
}
