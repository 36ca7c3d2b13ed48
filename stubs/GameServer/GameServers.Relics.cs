// Stands in for the logic server's relics tower: each role's floor, the highest floor it cleared,
// its fights and resets for the day, the way into the floor's copy, and the sweep up to the highest
// floor cleared.
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The highest floor the role reached (the one above the highest it cleared) and the floor
        // it fights next.
        class RelicsState
        {
            public int history = 1;
            public int current = 1;
            public int fights = relicsFights;
            public int resets = relicsResets;
        }

        // The tower's copy; the fights and resets a role has a day, and a reset's diamonds.
        const int relicsCopy = 1701;
        const int relicsFights = 4;
        const int relicsResets = 1;
        const int relicsResetDiamonds = 20;
        // The floors with a wave of their own (copyWave); the floors above take the last one.
        const int relicsWaves = 4;
        // Refusals, as the client's "Relics result N" prompts read them: no fights left, no floor
        // left to climb, no resets left, too few diamonds, nothing to sweep.
        const int relicsNoFights = 1;
        const int relicsTopReached = 2;
        const int relicsNoResets = 3;
        const int relicsNoDiamonds = 4;
        const int relicsNothingToSweep = 5;

        readonly Dictionary<int, RelicsState> relics = new Dictionary<int, RelicsState>();

        RelicsState Relics(Role role)
        {
            RelicsState state;
            if (!relics.TryGetValue(role.id, out state))
                relics[role.id] = state = new RelicsState();
            return state;
        }

        // The tower's floors (type_secret).
        int RelicsFloors()
        {
            int floors = 0;
            ReadGameData("SELECT count(*) FROM type_secret", row => floors = row.GetInt32(0));
            return floors;
        }

        GM_RelicsReturn RelicsData(RelicsState state, int floors)
        {
            GM_RelicsReturn data = new GM_RelicsReturn();
            data.historyFloor = state.history;
            data.currentFloor = state.current;
            data.floorCount = floors;
            data.fightCount = state.fights;
            data.resetCount = state.resets;
            data.needDiamond = relicsResetDiamonds;
            data.describe = string.Empty;
            return data;
        }

        void RelicsOpen(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            int floors = RelicsFloors();
            if (role == null)
                return;
            lock (stateLock)
                session.Send(GameMessage.GM_RELICS_DATA_RETURN, RelicsData(Relics(role), floors));
        }

        // The role fights its current floor: a fight is taken and the floor's copy entered.
        void RelicsJoin(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            int floors = RelicsFloors();
            GM_Result reply = new GM_Result();
            lock (stateLock)
            {
                RelicsState state = role == null ? null : Relics(role);
                if (state == null || state.fights <= 0)
                    reply.m_Result = relicsNoFights;
                else if (state.current > floors)
                    reply.m_Result = relicsTopReached;
                else
                {
                    state.fights--;
                    TakeEntry(role, relicsCopy, System.Math.Min(state.current, relicsWaves) - 1);
                }
            }
            session.Send(GameMessage.GM_JOIN_RELICS_RETURN, reply);
            if (reply.m_Result != 0)
                return;
            GM_BattleFBServerInfo copyServer = new GM_BattleFBServerInfo();
            copyServer.FBID = relicsCopy;
            copyServer.FBServerID = 1;
            session.Send(GameMessage.GM_FBSERVERINFO_RETURN, copyServer);
        }

        // A reset takes the role back to the first floor for its diamonds; the floors it cleared
        // stay cleared, to be swept.
        void RelicsReset(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            int floors = RelicsFloors();
            GM_ResetReturn reply = new GM_ResetReturn();
            lock (stateLock)
            {
                RelicsState state = role == null ? null : Relics(role);
                if (state == null || state.resets <= 0)
                    reply.result = relicsNoResets;
                else if (role.gold < relicsResetDiamonds)
                    reply.result = relicsNoDiamonds;
                else
                {
                    state.resets--;
                    state.current = 1;
                    role.gold -= relicsResetDiamonds;
                    SendChange(session, PropertyGold, role.gold);
                }
                if (state != null)
                    reply.data = RelicsData(state, floors);
            }
            session.Send(GameMessage.GM_RESET_RELICS_RETURN, reply);
        }

        // A sweep clears the current floor at once, if the role cleared it before (under the
        // highest floor reached), and gives its sure rewards (type_secretreward ratio 10000); the
        // client asks again for each floor.
        void RelicsSweep(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            GM_SweepRelicsReturn reply = new GM_SweepRelicsReturn();
            int floor;
            lock (stateLock)
            {
                RelicsState state = role == null ? null : Relics(role);
                floor = state == null ? 0 : state.current;
                reply.currentFloor = floor;
                if (state == null || state.current >= state.history)
                {
                    reply.result = relicsNothingToSweep;
                    session.Send(GameMessage.GM_SWEEP_RELICS_RETURN, reply);
                    return;
                }
                state.current++;
                reply.currentFloor = state.current;
            }
            foreach (GM_RelicsReward reward in RelicsRewards(session, role, floor))
            {
                GM_SweepObject swept = new GM_SweepObject();
                swept.objectid = reward.objectid;
                swept.objectcount = reward.objectcount;
                reply.objectdata.Add(swept);
            }
            session.Send(GameMessage.GM_SWEEP_RELICS_RETURN, reply);
        }

        void RelicsCancelSweep(Session session, GTNetPacket packet)
        {
            session.Send(GameMessage.GM_CANCEL_SWEEP_RETURN, new GM_Result());
        }

        // A floor's sure rewards, put in the role's bag.
        List<GM_RelicsReward> RelicsRewards(Session session, Role role, int floor)
        {
            List<GM_RelicsReward> rewards = new List<GM_RelicsReward>();
            ReadGameData("SELECT objectid, objectnum FROM type_secretreward WHERE secretfloor = $floor AND ratio = 10000 ORDER BY rank", row =>
            {
                GM_RelicsReward reward = new GM_RelicsReward();
                reward.objectid = row.GetInt32(0);
                reward.objectcount = row.GetInt32(1);
                rewards.Add(reward);
            }, new SqliteParameter("$floor", floor));
            foreach (GM_RelicsReward reward in rewards)
                GiveGoods(session, role, reward.objectid, reward.objectcount);
            return rewards;
        }
    
        // The floor fought is cleared: the role goes on to the next, which it has reached, and the
        // floor's sure rewards are paid (result 1: won).
        void RelicsWon(Session session, Role role)
        {
            int floor;
            lock (stateLock)
            {
                RelicsState state = Relics(role);
                floor = state.current++;
                state.history = System.Math.Max(state.history, state.current);
            }
            GM_RelicsRewardData reward = new GM_RelicsRewardData();
            reward.result = 1;
            reward.floors = floor;
            reward.rewarddata.AddRange(RelicsRewards(session, role, floor));
            session.Send(GameMessage.GM_RELICS_REWARD_RETURN, reward);
        }

        // The floor fought is lost (its role killed and not revived): its clearing fails (result 0),
        // with no rewards, and the role stays on that floor; the fight taken is spent.
        void RelicsLost(Session session, Role role)
        {
            GM_RelicsRewardData lost = new GM_RelicsRewardData();
            lock (stateLock)
                lost.floors = Relics(role).current;
            session.Send(GameMessage.GM_RELICS_REWARD_RETURN, lost);
        }
    }
}
