/// <summary>
/// Internal class with only an empty public parameterless constructor and no other members.
/// </summary>
internal class rs
{
    public rs()
    {
    }
}
