/// <summary>
/// Two members in declaration order: physicalAttack is 0 and the default, and magicAttack is 1.
/// </summary>
public enum AttackType
{
    physicalAttack,
    magicAttack
}
