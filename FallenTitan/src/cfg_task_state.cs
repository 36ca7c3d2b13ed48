/// <summary>
/// GMTask.m_State as the task model sets it: accepted (1), ready to commit (2). Same numbers as
/// Task_State.
/// </summary>
public enum cfg_task_state
{
    TS_ACCEPT = 1,
    TS_COMMIT = 2
}
