/// <summary>
/// How many draws one opening of a treasure box makes.
/// </summary>
public enum TreasureBoxNumberType
{
    TreasureBoxNumberType_One = 1,
    TreasureBoxNumberType_Ten = 10,
}
