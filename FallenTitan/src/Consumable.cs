using System.Collections.Generic;

/// <summary>
/// The consumables the player has put on the shortcut bar; Id is the bar slot counted from 1.
/// </summary>
public class Consumable
{
    private static Consumable m_instance;

    public List<ShortCutGoods> consumable = new List<ShortCutGoods>();

    public static Consumable getinstance()
    {
        if (m_instance == null)
        {
            m_instance = new Consumable();
        }
        return m_instance;
    }

    /// <summary>
    /// Puts an item type into a slot, in place of what the slot held.
    /// </summary>
    public void SetGoods(int id, int typeid)
    {
        consumable.RemoveAll(good => good.Id == id);
        if (typeid > 0)
        {
            ShortCutGoods good = new ShortCutGoods();
            good.Id = id;
            good.typeid = typeid;
            consumable.Add(good);
        }
    }
}
