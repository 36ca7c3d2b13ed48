/// <summary>
/// GMTask.m_State as the NPC dialogue reads it: a task the accept NPC can give (0), a task under way
/// at its commit NPC (1), a task done but not yet rewarded (2). Same numbers as Task_State.
/// </summary>
public enum E_TASK_STATUS
{
    ETS_TAKEN,
    ETS_INREPETABLE,
    ETS_UNREWARD
}
