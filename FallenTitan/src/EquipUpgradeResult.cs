/// <summary>
/// Four result codes valued 0 to 3, with EUp_Success as 0 and the default.
/// </summary>
public enum EquipUpgradeResult
{
    EUp_Success,
    EUp_EquipNotExist,
    EUp_MaxLevel,
    EUp_Exception
}
