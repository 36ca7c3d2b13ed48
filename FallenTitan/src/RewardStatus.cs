/// <summary>
/// GM_WonderfulChange.m_change: a 'wonderful' event opens or closes.
/// </summary>
public enum RewardStatus
{
    Wonderful_Open,
    Wonderful_Close,
}
