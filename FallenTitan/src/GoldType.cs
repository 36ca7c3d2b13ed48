/// <summary>
/// Currency a treasure box draw costs; coin is the gold of TreasureBoxCostType.
/// </summary>
public enum GoldType
{
    NG_CASH = 0,
    NG_COIN = 1,
}
