/// <summary>
/// Numbers the interface code names instead of writing them.
/// </summary>
public static class TotalConstValue
{
    public const int One = 1;
    public const int Four = 4;
}
