/// <summary>
/// Two directions, left as 0 and right as 1, then count with value 2.
/// </summary>
public enum DirecTion
{
    left,
    right,
    count
}
