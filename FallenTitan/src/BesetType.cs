/// <summary>
/// Five operation kinds valued 0 to 4, with BesetOn as 0 and thus the default.
/// </summary>
public enum BesetType
{
    BesetOn,
    UnloadGemStone,
    UnloadEquip,
    UnloadEquipMail,
    UnloadGemStoneMail
}
