/// <summary>
/// Two implicitly numbered members: ILL_NOMOVE is 0 and ILL_ABNORMAL is 1.
/// </summary>
public enum illegalType
{
    ILL_NOMOVE,
    ILL_ABNORMAL,
}
