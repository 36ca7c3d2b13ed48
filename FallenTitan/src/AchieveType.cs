/// <summary>
/// The achievement tabs (type_achievement.achive_type): level 1, normal 2, fight 3, danger 4, as the
/// achievement window keys its item paths.
/// </summary>
public enum AchieveType
{
    TIER_TYPE = 1,
    BASE_TYE = 2,
    PVP_TYPE = 3,
    PVE_TYPE = 4
}
