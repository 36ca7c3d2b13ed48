/// <summary>
/// GMTask.m_State: a task at its end (done, waiting for the reward) is 2, as Task_State.Accomplished.
/// </summary>
public enum eTaskStateType
{
    TST_END = 2
}
