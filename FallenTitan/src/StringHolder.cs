/// <summary>
/// Carries a string out of a coroutine, which cannot return it or take an out parameter.
/// </summary>
public class StringHolder
{
    public string str;
}
