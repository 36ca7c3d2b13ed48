/// <summary>
/// Result codes of the account server's answers.
/// </summary>
public class OPERATE_STATE
{
    public const int SUCCESS = 0;
}
