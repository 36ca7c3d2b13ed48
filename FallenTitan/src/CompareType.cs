/// <summary>
/// Six comparison keys valued 0 to 5 in declaration order, with TYPE_NAME as the default.
/// </summary>
public enum CompareType
{
    TYPE_NAME,
    TYPE_LEVEL,
    TYPE_JOB,
    TYPE_RANK,
    TYPE_ONLINE,
    TYPE_PRO
}
