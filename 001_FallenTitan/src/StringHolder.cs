/// <summary>
/// Receives a string from a coroutine, as the resource holders receive objects.
/// </summary>
public class StringHolder
{
    public string str;
}
