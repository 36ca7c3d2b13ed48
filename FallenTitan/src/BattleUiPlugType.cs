/// <summary>
/// Kinds of battle HUD pieces; BattleBase lists which ones a battle uses.
/// </summary>
public enum BattleUiPlugType
{
    /// <summary>
    /// Members take implicit values 0 through 16 in declaration order, so inserting one here shifts
    /// every later value.
    /// </summary>
    BUP_MonsterHp,
    BUP_AutoBattle,
    BUP_BloodBottle,
    BUP_PvpHp,
    BUP_SelfHp,
    BUP_Abattoir,
    BUP_CountDown,
    BUP_Pause,
    BUP_3v3Score,
    BUP_LarfulShow,
    BUP_FirstFeelBattle,
    BUP_WaitCountDown,
    BUP_title,
    BUP_Introduce,
    BUP_WaitCountDown_Big,
    BUP_title_Bottom,
    BUP_petshow
}
