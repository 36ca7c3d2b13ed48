/// <summary>
/// Whether a treasure box opening was the free one.
/// </summary>
public enum TreasureBoxFree
{
    TreasureBoxFree_No = 0,
}
