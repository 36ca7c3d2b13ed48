/// <summary>
/// Ten tiers valued 0 to 9 in declaration order, with enEquipNormal as 0 and therefore the default.
/// </summary>
public enum EquipSection
{
    enEquipNormal,
    enEquipAdvanced,
    enEquipRare,
    enEquipMagicSeal,
    enEquipInherit,
    enEquipPlane,
    enEquipAdvancedPlane,
    enEquipArtifact,
    enEquipLordArtifact,
    enEquipEpic
}
