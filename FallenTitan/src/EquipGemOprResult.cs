/// <summary>
/// Ten result codes valued 0 to 9, with EGemOpr_Success as 0 and therefore the default.
/// </summary>
public enum EquipGemOprResult
{
    EGemOpr_Success,
    EGemOpr_NoEquip,
    EGemOpr_WrongType,
    EGemOpr_NeedHoler,
    EGemOpr_Unable,
    EGemOpr_UnHole,
    EGemOpr_NoHole,
    EGemOpr_NoGem,
    EGemOpr_Holed,
    EGemOpr_Exception
}
