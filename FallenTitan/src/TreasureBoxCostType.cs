/// <summary>
/// What opening a treasure box costs: gold or diamonds.
/// </summary>
public enum TreasureBoxCostType
{
    TreasureBoxCostType_Gold = 1,
}
