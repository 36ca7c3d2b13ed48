/*
 * Serves two battle modes, chosen by which constructor runs: one argument gives goblin mode and
 * two give trap mode. allUiPlugs reads that mode to set the title key and pick the UI plug list.
 * onLoadUI then fills the static introduction fields.
 */
using ProtoBuf;
using UnityEngine;

public class choosefb_battle : BattleBase
{
    string my_title;
    BATTLETYPE curFbType;
    public choosefb_battle (int fBId)
        : base(fBId,BATTLETYPE.BATTLE_GOBIN)
    {
        curFbType = BATTLETYPE.BATTLE_GOBIN;
    }

    /// <summary>
    /// The flag value is never read; calling this overload is what selects trap mode.
    /// </summary>
    public choosefb_battle(int fBId,int flag)
        : base(fBId, BATTLETYPE.BATTLE_TRAP)
    {
        curFbType = BATTLETYPE.BATTLE_TRAP;
    }
    
    public override BattleUiPlugType[] allUiPlugs()
    {    
        // The title is set as a side effect before the plugs are returned. Goblin mode adds the
        // auto-battle, pet show and introduce plugs, which trap mode lacks.
        if (curFbType == BATTLETYPE.BATTLE_GOBIN)
        {
            my_title = "gblfb";
            Maintitle.set_title(my_title);
            return new BattleUiPlugType[] { 
            BattleUiPlugType.BUP_SelfHp, BattleUiPlugType.BUP_MonsterHp, BattleUiPlugType.BUP_Pause, 
            BattleUiPlugType.BUP_CountDown, BattleUiPlugType.BUP_AutoBattle, BattleUiPlugType.BUP_title,
            BattleUiPlugType.BUP_petshow, BattleUiPlugType.BUP_Introduce  };
        }
        else
        {
            my_title = "jgxj";
            Maintitle.set_title(my_title);
            return new BattleUiPlugType[] { 
            BattleUiPlugType.BUP_SelfHp, BattleUiPlugType.BUP_MonsterHp, BattleUiPlugType.BUP_Pause, 
            BattleUiPlugType.BUP_CountDown,BattleUiPlugType.BUP_title
            };
        }
    }
   

    public override void onLoadUI(GameObject obj)
    {
        base.onLoadUI(obj);
        // These static fields on MainIntroduce are set in both modes, after the base UI load.
        MainIntroduce.m_introduceType = MainIntroduce.IntroduceType.IT_GoldGBL;
        MainIntroduce.m_introduceText = Localization.Localize("GBLDis");
    }
}
