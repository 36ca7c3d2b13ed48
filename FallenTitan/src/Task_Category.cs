/// <summary>
/// GMTask.m_Category as the main window reads it; the main line is 0 as in Task_Kind.
/// </summary>
public enum Task_Category
{
    MAIN_TASK_CATEGORY = 0,
    GUILD_CATEGORY = 4,
    PVP_CATEGORY = 5
}
