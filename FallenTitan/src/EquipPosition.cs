/// <summary>
/// Twelve positions valued 0 to 11 in declaration order, with enWeapon as 0 and the default.
/// </summary>
public enum EquipPosition
{
    enWeapon,
    enBodyUp,
    enShoulder,
    enBodyDown,
    enLeg,
    enWaist,
    enRing,
    enBracelet,
    enNecklace,
    enAssit,
    enMagic,
    enTitle
}
