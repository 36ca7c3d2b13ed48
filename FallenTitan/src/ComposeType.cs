/// <summary>
/// Seven members valued 0 to 6 in declaration order, with gold as 0 and the default.
/// </summary>
public enum ComposeType
{
    gold,
    sourceStone,
    patExpFood,
    strongPaper,
    safeStone,
    equipDistillate,
    reinforceStone
}
