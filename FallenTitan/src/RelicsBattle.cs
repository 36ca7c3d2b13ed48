/*
 * Relics battle mode. It listens for the relics reward message, stores each reward in
 * RelicsManager and opens the battle_Clearing result window. When the result is 1 the window opens
 * two seconds after slowing play; otherwise it opens at once. allUiPlugs lists the battle UI
 * plugs, and onLoadUI fills the introduce panel from RelicsModel. registerServerMessage and
 * unregisterServerMessage must stay paired so onFBReward does not stay attached after the battle.
 */
using FallenTitan;
using ZalveFen;
using PBMessage;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
class RelicsBattle : BattleBase
{
	private BaseModel m_model;
    public RelicsBattle(int fBId)
        : base(fBId, BATTLETYPE.BATTLE_RELICS)
	{
	}

	protected override void registerServerMessage()
	{
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_RELICS_REWARD_RETURN, onFBReward);
	}
    private void onFBReward(FTGameClient client, GTNetPacket packet)
	{
        GM_RelicsRewardData data = FTGameClient.DeserializeProtoBuf<GM_RelicsRewardData>(packet);
        // When deserialization gives null, nothing is stored and no window opens.
        if (data != null)
	    {
	        RelicsManager.GetInstance().setRewardData(data);

            // Result 1 takes the delayed path: slowPlay(5) runs first, then a coroutine run on the
            // scene manager opens the same window two seconds later. Any other value opens it
            // immediately with the same arguments.
            if (data.result == 1)
            {
                FightSceneUI.singleton().slowPlay(5);
                FTSceneManager.GetManager().StartCoroutine(OpenWinWindowWait());
            }
            else
            {
                GTScene scene = FTCharacterManager.GetManager().GetScene();
                GTWindowManager.OpenWindow(scene, "ui/scene_relics/battle_Clearing", GTWindow.WindowLayer.Window, typeof(FTWindowRelicsBattle_Clearing), null, true, false);
            }
            

        
	    }

	}

    private IEnumerator OpenWinWindowWait()
    {
        yield return new WaitForSeconds(2f);
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_relics/battle_Clearing", GTWindow.WindowLayer.Window, typeof(FTWindowRelicsBattle_Clearing), null, true, false);
    }

	protected override void unregisterServerMessage()
	{
        // This uses the same message id and handler as registerServerMessage, so the delegate
        // registered there is removed before the base cleanup runs.
        MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_RELICS_REWARD_RETURN, onFBReward);
		base.unregisterServerMessage();
	}

	public override BattleUiPlugType[] allUiPlugs()
	{
        return new BattleUiPlugType[]
		{
			BattleUiPlugType.BUP_AutoBattle,
			BattleUiPlugType.BUP_SelfHp,
			BattleUiPlugType.BUP_MonsterHp,
			BattleUiPlugType.BUP_Pause,
			BattleUiPlugType.BUP_CountDown,
			BattleUiPlugType.BUP_Introduce,
            BattleUiPlugType.BUP_title_Bottom,
            BattleUiPlugType.BUP_petshow
		};
	}

	public override void onLoadUI(GameObject obj)
	{
		base.onLoadUI(obj);
        int floor = RelicsModel.currentFloor;
        Ctype_secret Floorinfo = Relics_Local.FloorInfo(floor);
        int type = Floorinfo.playtype;
        MainIntroduce.m_introduceType = MainIntroduce.IntroduceType.IT_Relics;
        // A non-empty fightDis from RelicsModel overrides the floor's configured remark as the
        // introduce text.
        if (RelicsModel.fightDis != string.Empty)
        {
            MainIntroduce.m_introduceText = RelicsModel.fightDis;
        }
        else
        {
            MainIntroduce.m_introduceText = Floorinfo.remark;
        }


        
		
	}

	public override void onRecieveBattleResult(GM_BattleResult result)
	{
		base.onRecieveBattleResult(result);
	}

	public override void onRoleDie(Character ch)
	{
		base.onRoleDie(ch);
	}
}
