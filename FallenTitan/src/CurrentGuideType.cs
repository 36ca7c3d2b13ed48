/// <summary>
/// Four members valued 0 to 3, with none as 0 and thus the default.
/// </summary>
public enum CurrentGuideType
{
    none,
    pocketpot,
    consumable,
    gem
}
