/// <summary>
/// Values are explicit and sparse: -1000, -4, -2, -1, 10 to 14, 16, 0x11 (17), 0x13 (19), 100, 200
/// and 0xc9 (201); no member is 0.
/// </summary>
public enum BagType
{
    enDressBless = -4,
    BT_Clothed = -2,
    BT_Dress = -1,
    BT_Equip = 10,
    BT_Material = 11,
    BT_Clothes = 12,
    BT_Consumable = 13,
    BT_Task = 14,
    BT_Pet = 16,
    enPackageBless = 0x11,
    enPackageChip = 0x13,
    BT_Storage = 100,
    BT_PetConsumable = 200,
    BT_PetEquip = 0xc9,
    BT_ForChange = -1000
}
