/// <summary>
/// Names five activity categories with implicit values 0 through 4 in declaration order,
/// AT_OtherActivity being the default.
/// </summary>
public enum ActivityType
{
    AT_OtherActivity,
    AT_LimitActivity,
    AT_UIActivity,
    AT_HideActivity,
    AT_WonderfulActivity
}
