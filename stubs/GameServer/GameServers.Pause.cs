// Stands in for a copy's battle server when the role pauses the copy or leaves it for the city.
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The copy stops while the role pauses it (result 0): its clock, which the star for time
        // reads, leaves the pause out. Without a copy, result 1.
        void PauseCopy(Session session, GTNetPacket packet)
        {
            Battle battle = SessionBattle(session);
            GM_PauseGameResult reply = new GM_PauseGameResult();
            lock (stateLock)
            {
                if (battle == null)
                    reply.m_Result = 1;
                else if (battle.paused == null)
                    battle.paused = DateTime.UtcNow;
            }
            session.Send(GameMessage.GM_PAUSEGAME_RETURN, reply);
        }

        void ResumeCopy(Session session, GTNetPacket packet)
        {
            Battle battle = SessionBattle(session);
            GM_PauseGameResult reply = new GM_PauseGameResult();
            lock (stateLock)
            {
                if (battle == null)
                    reply.m_Result = 1;
                else if (battle.paused != null)
                {
                    battle.start += DateTime.UtcNow - battle.paused.Value;
                    battle.paused = null;
                }
            }
            session.Send(GameMessage.GM_CANCELPAUSEGAME_RETURN, reply);
        }

        // The role leaves the copy (won, given up or dead) for the city it came from. Where it was
        // alive or within its revive time, each teammate still dead past its own may have lost
        // the copy now (GameServers.Death.cs).
        void LeaveCopy(Session session, GTNetPacket packet)
        {
            Battle battle = SessionBattle(session);
            List<Session> team = InSightOf(session, entry => { });
            List<Battle> dead;
            lock (stateLock)
            {
                battles.Remove(session.roleId);
                DateTime reviveEnded = DateTime.UtcNow.AddSeconds(-reliveSeconds);
                Predicate<Battle> deadPast = one => one.role.hp == 0 && one.died <= reviveEnded;
                team = battle == null || deadPast(battle) ? new List<Session>()
                    : team.FindAll(one => SessionBattle(one)?.monsters == battle.monsters && deadPast(SessionBattle(one)));
                dead = team.ConvertAll(SessionBattle);
            }
            LoginScene(session, packet);
            for (int i = 0; i < team.Count; i++)
                ReliveTimeOut(team[i], dead[i], dead[i].died);
        }
    }
}
