/// <summary>
/// Fourteen kinds valued 0 to 13; CT_Local and CT_Boss are aliases equal to CT_Player (0) and
/// CT_Monster (1).
/// </summary>
public enum CharacterType
{
    CT_Player,
    CT_Monster,
    CT_Obstacles,
    CT_Npc,
    CT_Machine,
    CT_UiRole,
    CT_Summoning,
    CT_Pet,
    CT_Mount,
    CT_Ore,
    CT_NoobstacleMonster,
    CT_PlayerMonster,
    CT_Statue,
    CT_Other,
    CT_Local = CT_Player,
    CT_Boss = CT_Monster
}
