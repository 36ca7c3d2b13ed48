/// <summary>
/// Six ordered levels valued 0 to 5, with enNoAdd as 0 and therefore the default value.
/// </summary>
public enum AdditionLevel
{
    enNoAdd,
    enIron,
    enCopper,
    enSilver,
    enGold,
    enCrown
}
