/// <summary>
/// Fourteen kinds with explicit values 1 to 14; no member is 0, so default(DemandType) has no name.
/// </summary>
public enum DemandType
{
    Rise_PlayerAllSkill = 1,
    Rise_PassiveSkill = 2,
    Rise_StrongProperty = 3,
    Rise_Equip = 4,
    Rise_DivineSouls = 5,
    Rise_Gem = 6,
    Rise_Suit = 7,
    Rise_GangSkill = 8,
    Rise_Pet = 9,
    Rise_PlayerLevel = 10,
    Rise_Forging = 11,
    Rise_FBStart = 12,
    Rise_EquipRefin = 13,
    Rise_Relics = 14
}
