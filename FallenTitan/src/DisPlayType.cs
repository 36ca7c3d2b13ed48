/// <summary>
/// Three members valued 0 to 2, with None as 0 and the default.
/// </summary>
public enum DisPlayType
{
    None,
    Temporary,
    Lasting
}
