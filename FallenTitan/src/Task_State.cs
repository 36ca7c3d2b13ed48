/// <summary>
/// The state the server gives a task (GMTask.m_State): 0 can be taken, 1 taken and under way,
/// 2 done and waiting to be handed in (TaskManageEnvent draws states below 2 with their own sprite).
/// </summary>
public enum Task_State
{
    No_Accept,
    Has_Accepted,
    Accomplished
}
