/// <summary>
/// Explicit ten-digit values, each below int.MaxValue, so the default int backing holds them.
/// </summary>
public enum specialItemID
{
    gold=1308530001,
    goldPercent = 1308530002,
    //// 银币
    silver = 1308030013,
    exp = 1308630001,
}
