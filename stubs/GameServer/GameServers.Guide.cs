// Stands in for the logic server's guide and unlock progress: the guides a role has still to
// follow, their finishing, and the role's level, which opens the systems of type_systemfunction.
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The guides a role has still to follow (NewGuidelines), by role id; a new role has the
        // VIP vending machine's.
        readonly Dictionary<int, List<int>> guides = new Dictionary<int, List<int>>();

        List<int> RoleGuides(int roleId)
        {
            List<int> left;
            if (!guides.TryGetValue(roleId, out left))
                guides[roleId] = left = new List<int> { (int)NewGuidelines.NG_VIPMachine };
            return left;
        }

        void Guides(Session session, GTNetPacket packet)
        {
            GM_Guides reply = new GM_Guides();
            lock (stateLock)
                foreach (int guide in RoleGuides(session.roleId))
                    reply.guides.Add(new GM_Guide { guideindex = guide });
            reply.count = (uint)reply.guides.Count;
            session.Send(GameMessage.GM_GET_NEWPLAYERGUIDE_RETURN, reply);
        }

        // request 1: the guide was the role's to follow and is finished; 0 otherwise.
        void FinishGuide(Session session, GTNetPacket packet)
        {
            GM_Request request = Session.Read<GM_Request>(packet);
            GM_Request reply = new GM_Request();
            lock (stateLock)
                reply.request = RoleGuides(session.roleId).Remove(request.request) ? 1 : 0;
            session.Send(GameMessage.GM_FINISH_NEWPLAYERGUIDE_RETURN, reply);
        }

        // The systems whose unlock level lies above one level and up to another.
        List<int> SystemsOpened(int above, int upTo)
        {
            List<int> opened = new List<int>();
            ReadGameData("SELECT id FROM type_systemfunction WHERE unlocklevel > $above AND unlocklevel <= $upto",
                reader => opened.Add(reader.GetInt32(0)), new SqliteParameter("$above", above), new SqliteParameter("$upto", upTo));
            return opened;
        }

        // Experience the role won (a copy, a sweep, a plunder, the world boss, a quest): its total
        // grows, the client is told the total (its bar counts the level's share from it) and the
        // level follows.
        void GainExp(Session session, Role role, long exp)
        {
            long total;
            lock (stateLock)
                role.exp = total = role.exp + exp;
            SendChange(session, PropertyExp, total);
            LevelUp(session, role);
        }

        // The role's level follows its experience (the highest level of its profession in
        // type_playerupgrade whose start, the last level's totalexp, it has: a level ends at its
        // totalexp, where the client's bar fills). The new level is told as the client's level-up
        // notice (the int32 change of the level), then the new level's attributes and fight value,
        // the level achievements it moves and each system the level opens.
        void LevelUp(Session session, Role role)
        {
            int level = role.level;
            ReadGameData("SELECT MAX(level) FROM type_playerupgrade WHERE profession = $profession AND totalexp - exp <= $exp",
                reader => level = reader.IsDBNull(0) ? level : System.Math.Max(level, reader.GetInt32(0)),
                new SqliteParameter("$profession", role.profession), new SqliteParameter("$exp", role.exp));
            if (level == role.level)
                return;
            List<int> opened = SystemsOpened(role.level, level);
            int before = role.level;
            lock (stateLock)
                role.level = level;
            session.Send(GameMessage.GM_NOTIFY_CHANGE_int32, new GM_Commonint32ChangeNotify { property = PropertyLevel, value = level });
            SendFightData(session, role);
            LevelAchievements(session, role, before);
            foreach (int system in opened)
                session.Send(GameMessage.GM_UNLOCKSYSTEM, new GM_UnlockSystem { enumID = system });
        }
    }
}
