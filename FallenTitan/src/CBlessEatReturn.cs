/// <summary>
/// The server's answer to eating a holy mark (GM_BlessEatReturn); 0 is success.
/// </summary>
public class CBlessEatReturn
{
    public int result;
}
