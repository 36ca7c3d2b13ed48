/// <summary>
/// One thing picked up in a dungeon: item id (-1 for gold) and count, with the drop it came from.
/// </summary>
public class PickUpItem
{
    public int id;
    public int count;
    public uint dropId;
    public int forgeLv;
    public int m_color;

    public PickUpItem(int id, int count)
    {
        this.id = id;
        this.count = count;
    }
}
