/// <summary>
/// Seven result codes valued 0 to 6, with EECom_Success as 0 and the default.
/// </summary>
public enum EquipComposeResult
{
    EECom_Success,
    EECom_NeedLevel,
    EECom_NeedProfession,
    EECom_NeedMaterial,
    EECom_NoFreeGrid,
    EECom_NoSilver,
    EECom_UnComposed
}
