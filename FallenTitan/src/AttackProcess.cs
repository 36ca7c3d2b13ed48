/// <summary>
/// Two members in declaration order: initiativeAttack is 0 and the default, and passiveAttack is 1.
/// </summary>
public enum AttackProcess
{
    initiativeAttack,
    passiveAttack
}
