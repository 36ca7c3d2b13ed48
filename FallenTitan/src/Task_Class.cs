/// <summary>
/// GMTask.m_Category as the quick task list reads it: the growth (main line) tasks are 0.
/// </summary>
public enum Task_Class
{
    TaskType_GrowUp = 0
}
