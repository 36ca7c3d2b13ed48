/// <summary>
/// The answer to an account name check, handed on to the login windows.
/// </summary>
public class CAccountExistRequestReturn
{
}
