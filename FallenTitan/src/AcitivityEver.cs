/// <summary>
/// Names four activity categories, valued 0 to 3 in declaration order, with AE_EverActivity as 0
/// and thus the default.
/// </summary>
public enum AcitivityEver
{
    AE_EverActivity,
    AE_DaliyActivity,
    AE_WeeklyActivity,
    AE_AddedActivity
}
