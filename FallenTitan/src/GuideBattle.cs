/*
 * Drives the new-player guide from battle events: jump points, one wave start and the battle
 * result each set the guide's display state and time and advance its dialog step. Jump points are
 * chained, each reached point disabling itself and enabling the next, starting from point 0 at
 * load end. The result is kept so the result window opened here can show it.
 */
using UnityEngine;
using PBMessage;
using FallenTitan;
using ZalveFen;

class GuideBattle : BattleBase 
{
    GuideManage m_Guide;
    bool m_result;

    public GuideBattle(int fbId)
        : base(fbId, BATTLETYPE.BATTLE_NEWPEOPLE)
    {
        m_Guide = GuideManage.GetInterface();
       }

    /// <summary>
    /// Every point shows for a time of 3, except point 0, which shows for 1; the new dialog step is
    /// then notified.
    /// </summary>
    public override void onTriggerJumpPoint(int pointId, Character ch)
    {
        base.onTriggerJumpPoint(pointId, ch);
        FTJumpPoint.setJumpPointEnable(pointId, false);
        FTJumpPoint.setJumpPointEnable(pointId + 1, true);

        m_Guide.state = DisPlayType.Temporary;
        m_Guide.time = 3;
        m_Guide.dialog_step++;
        if (pointId == 0)
        {
            m_Guide.state = DisPlayType.Temporary;
            m_Guide.time = 1;
        }
           m_Guide.notifyNowEvent(m_Guide.dialog_step);
    }

    public override void notifyNewWaveStar(PBMessage.GM_NotifyWaveInfo waveInfo)
    {
        base.notifyNewWaveStar(waveInfo);
        // Only big wave 2, small wave 3 advances the dialog, and no notify call follows it here.
        if (waveInfo.bigwaveid == 2 && waveInfo.smallwaveid == 3)
        {
            m_Guide.state = DisPlayType.Temporary;
            m_Guide.time = 2;
           m_Guide.dialog_step++;
        }
    }

    public override void notifyNewWaveEnd(PBMessage.GM_NotifyWaveInfo waveInfo)
    {
        base.notifyNewWaveEnd(waveInfo);
        if (waveInfo.bigwaveid == 2 && waveInfo.smallwaveid == 2)
        {
        }  
    }
	
  /// <summary>
  /// Base is not called, so this override leaves bInBattle, the static win flag and the
  /// BattleResult event untouched.
  /// </summary>
  public override void onRecieveBattleResult(PBMessage.GM_BattleResult result)
        {
                m_Guide.state = DisPlayType.Temporary;
                m_Guide.time = 1;
                m_Guide.dialog_step++;
                m_result = result.battleResult;
                GTScene sm = FTCharacterManager.GetManager().GetScene();
                GTWindowManager.OpenWindow(sm, "ui/scene_fb_battle/battle_result_ui", GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowSmithy), BattleResult); 
        }

       void BattleResult(GTWindow wind)
       {
           if (wind == null)
           {
               return;
           }
           Battle_result tmp = wind.GetComponent<Battle_result>();
           if (tmp != null)
           {
               tmp.Show(m_result);
           }
       }
  public override void onRoleDie(Character ch)
        {
         
            base.onRoleDie(ch);
            
        }

  public override void onPickupItem(int id, int count)
  {

      base.onPickupItem(id, count);
  }

  public override void onObstacleDestory(Obstacles obstacles)
        {

            base.onObstacleDestory(obstacles);
        }

  public override void onSceneStartLoad(int fbSceneId)
        {

            base.onSceneStartLoad(fbSceneId);
            m_Guide.is_GuideFb = true;
        }


  public override void onSceneLoadEnd()
  {
      base.onSceneLoadEnd();
      FTJumpPoint.setJumpPointEnable(0, true);
  }
}
