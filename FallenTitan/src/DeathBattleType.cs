/// <summary>
/// Three battle kinds valued 0 to 2 in declaration order, with deathTowerBattle as the default.
/// </summary>
public enum DeathBattleType
{
    deathTowerBattle,
    PVPTeamBattle,
    duelChaosBattle
}
