/// <summary>
/// Options of the system settings. The values are the option ids the server uses (GM_SetSystem
/// setOption, and the position in the all-settings string); UI_SystemSet finds each toggle under
/// the name of its member.
/// </summary>
public enum SystemSetType
{
    SET_MUSIC = 0,
    SET_SOUND = 1,
    SET_TEAM_YUYI = 3,
    SET_GANG_YUYIN = 4,
    SET_SHOWPET = 5,
    SET_PEOPLES = 6,
    SET_MAXSIZE = 7,
}
