/// <summary>
/// The treasure boxes of the goblin shop; the low box comes first in the model's lists.
/// </summary>
public enum TreasureBoxType
{
    TreasureBox_Low = 1,
    TreasureBox_High = 2,
}
