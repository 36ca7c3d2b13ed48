/// <summary>
/// Three members valued 0 to 2 in declaration order, with enEquipWeapon as the default.
/// </summary>
public enum EquipType
{
    enEquipWeapon,
    enEquipDefense,
    enEquipGear
}
