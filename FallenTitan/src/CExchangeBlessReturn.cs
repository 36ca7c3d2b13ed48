/// <summary>
/// The server's answer to buying a holy mark with fragments: the result (0 is success) and the
/// fragments it cost.
/// </summary>
public class CExchangeBlessReturn
{
    public int result;
    public int debrisnum;
}
