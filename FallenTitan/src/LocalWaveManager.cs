/*
 * Runs spawn waves locally: each WaveInfo is a big wave whose strongholds are grouped by a
 * small-wave number. When the local player moves into the box of an untriggered wave, small wave 1
 * starts and the battle is told the big wave began. Each role death checks whether the dead role's
 * stronghold has finished; when its whole small wave is done, the next higher small wave starts,
 * or the battle is told the big wave ended if there is none. A lazily created singleton subscribes
 * to the move and death events and creates a normal battle if none exists.
 */
using System.Collections.Generic;

using ZalveFen;
using UnityEngine;
using FallenTitan;

class LocalWaveManager
{
    /// <summary>
    /// Wave definitions; their order sets the order in which box checks run on each move.
    /// </summary>
    public List<WaveInfo> loacalWaveInfo = new List<WaveInfo>();

    private LocalWaveManager()
    {
        ClientEvent.singleton().registerEvent(EventId.RoleMove, onCharacterMove, FTPlayerLocal.Instance());
        ClientEvent.singleton().registerEvent(EventId.RoleDie, onRoleDie);

        if (BattleBase.singleton() == null)
        {
            BattleBase.create(0, BATTLETYPE.BATTLE_NORNAL);
        }
    }

    static LocalWaveManager p_Singleton = null;
    public static LocalWaveManager singleton()
    {
        if (p_Singleton == null)
        {
            p_Singleton = new LocalWaveManager();
        }
        return p_Singleton;
    }

    /// <summary>
    /// Only the local player's moves count. A wave is marked triggered only if small wave 1 started
    /// at least one stronghold, so a wave without such a stronghold is checked again on every move.
    /// </summary>
    void onCharacterMove(EventId eveid, EventBase data)
    {
        Character ch = data.ch;
        if (ch != FTPlayerLocal.Instance())
        {
            return;
        }

        for (int i = 0, length = loacalWaveInfo.Count; i < length; i++)
        {
            WaveInfo one = loacalWaveInfo[i];
            if (one.isTriiger)
            {
                continue;
            }
            if (one.isInBox(ch.pos))
            {
                if (localWaveStart(one.waveId, 1))
                {
                    one.isTriiger = true;
                    BattleBase.singleton().onBigWaveStart(one.waveId);
                }
            }
        }
    }

    /// <summary>
    /// Starts every stronghold of the matching big wave whose small-wave number equals smallWave,
    /// and returns true if at least one was started.
    /// </summary>
    bool localWaveStart(int bigWave, int smallWave)
    {
        bool result = false;
        foreach (WaveInfo one in loacalWaveInfo)
        {
            if (one.waveId != bigWave)
            {
                continue;
            }

            foreach (FTNPCStronghold stronghold in one.smallWave)
            {
                if(stronghold.attribute.boxWaveSmall != smallWave)
                {
                    continue;
                }
                stronghold.startWaveMonster();
                if (result == false)
                {
                    result = true;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// For each stronghold that holds the dead role and reports its wave ended, localWaveEnd runs
    /// with that stronghold's small-wave number.
    /// </summary>
    void onRoleDie(EventId eveid, EventBase data)
    {
        Character dieRole = data.ch;
        foreach (WaveInfo one in loacalWaveInfo)
        {
            foreach (FTNPCStronghold stronghold in one.smallWave)
            {
                foreach (Character monster in stronghold.monsters)
                {
                    if (monster == dieRole && stronghold.isWaveEnd())
                    {
                        localWaveEnd(one.waveId, stronghold.attribute.boxWaveSmall);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Stops at the first stronghold of the current small wave that is still running; otherwise it
    /// finds the lowest small-wave number above smallWave. Example: strongholds numbered 1, 1, 3, 2
    /// with both 1s ended give nextSmall 2, so wave 2 starts; if no number is above 1, the big wave
    /// ends.
    /// </summary>
    void localWaveEnd(int bigWave, int smallWave)
    {
        WaveInfo findOne = null;
        foreach (WaveInfo one in loacalWaveInfo)
        {
            if (one.waveId == bigWave)
            {
                findOne = one;
                break;
            }
        }

        // -1 means that no higher small wave has been found yet.
        int nextSmall = -1;
        bool bigWaveEnd = true;
        foreach (FTNPCStronghold stronghold in findOne.smallWave)
        {
            if (stronghold.attribute.boxWaveSmall == smallWave && stronghold.isWaveEnd() == false)
            {//当前波没有结束
                bigWaveEnd = false;
                break;
            }
            else
            {
                if (nextSmall == -1)
                {
                    if (stronghold.attribute.boxWaveSmall > smallWave)
                    {
                        nextSmall = stronghold.attribute.boxWaveSmall;
                    }
                }
                else
                {
                    if (stronghold.attribute.boxWaveSmall > smallWave &&
                        stronghold.attribute.boxWaveSmall < nextSmall)
                    {
                        nextSmall = stronghold.attribute.boxWaveSmall;
                    }
                }
            }
        }
        if (bigWaveEnd)
        {
            if (nextSmall == -1)
            {//没有下一组
                BattleBase.singleton().onBigWaveEnd(bigWave);
            }
            else
            {
                localWaveStart(bigWave, nextSmall);
            }
        }
    }


}
