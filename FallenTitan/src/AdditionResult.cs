/// <summary>
/// Ten result codes valued 0 to 9, where EAddi_SUCESS is 0 and so also the enum's default.
/// </summary>
public enum AdditionResult
{
    EAddi_SUCESS,
    EAddi_NotExist,
    EAddi_NotEmptySlot,
    EAddi_SlotForbid,
    EAddi_NeedMoney,
    EAddi_NotDressable,
    EAddi_NoneFreeAfresh,
    EAddi_NoneAttribute,
    EAddi_NoAdditionProperty,
    EAddi_Exception
}
