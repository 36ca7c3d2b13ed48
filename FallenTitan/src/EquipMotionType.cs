/// <summary>
/// Four members valued 0 to 3, then MGT_Count with value 4, the number of members before it.
/// </summary>
public enum EquipMotionType
{
    MGT_All,
    MGT_SingleHand,
    MGT_DoubleHand,
    MGT_Mount,
    MGT_Count
}
