/// <summary>
/// The categories of a task (GMTask.m_Category: main 0, branch 1, daily 2, special 6 as the task
/// window's tabs) and the kinds of its goal (GMTask.m_Kind: 1, 4, 8 lead to an NPC, 2, 3, 5, 6, 7 to a
/// fight, 9 to the shop, as TaskQuickUI.GetGuideType reads them).
/// </summary>
public enum Task_Kind
{
    Main_Task = 0,
    Branch_Task = 1,
    Day_Task = 2,
    Side_Task = 3,
    Group_Task = 4,
    World_Task = 5,
    Special_Task = 6,

    Drama = 1,
    Get_Survival_Score = 2,
    Season_Mission = 3,
    Get_Good = 4,
    Daily_Guild = 5,
    Battle_In_Fb = 6,
    Beat_Monster = 7,
    Bring_Good = 8,
    Buy = 9
}
