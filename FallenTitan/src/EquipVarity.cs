/// <summary>
/// Three members in declaration order: Weapon is 0 and the default, Defend is 1, and Ornament is 2.
/// </summary>
public enum EquipVarity
{
    Weapon,
    Defend,
    Ornament
}
