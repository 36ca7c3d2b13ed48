// Stands in for the logic server's rankings: the roles of the asking role's area, ranked by what
// the list asks for.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // Rank type 1 ranks by level (then experience, the value shown); 0 (fighting power) by the
        // role's fight value (the value shown, as its head shows it), then as type 1; 2 (equipment)
        // by a value the stand-in does not keep, 0 for every role, so by level too. The asking
        // role's own entry comes as the self info (place 0 when it is not ranked).
        void RankList(Session session, GTNetPacket packet)
        {
            GM_RequestRank request = Session.Read<GM_RequestRank>(packet);
            GM_RankListReturn reply = new GM_RankListReturn();
            reply.m_RankType = request.m_RankType;
            reply.m_SelfInfo = new GM_RankInfo();
            reply.m_SelfInfo.m_roleName = string.Empty;
            Role self = SessionRole(session);
            lock (stateLock)
            {
                List<Role> ranked = roles.FindAll(role => self != null && role.area == self.area);
                Dictionary<Role, int> values = new Dictionary<Role, int>();
                foreach (Role role in ranked)
                    values[role] = request.m_RankType == 1 ? (int)role.exp : request.m_RankType == 0 ? RoleFightValue(role) : 0;
                ranked.Sort((a, b) => values[a] != values[b] && request.m_RankType == 0 ? values[b].CompareTo(values[a])
                    : a.level != b.level ? b.level.CompareTo(a.level) : b.exp.CompareTo(a.exp));
                foreach (Role role in ranked)
                {
                    GM_RankInfo info = new GM_RankInfo();
                    info.m_place = reply.m_RankInfo.Count + 1;
                    info.m_roleID = role.id;
                    info.m_roleName = role.name;
                    info.m_Profession = role.profession;
                    info.m_level = role.level;
                    info.m_value = values[role];
                    reply.m_RankInfo.Add(info);
                    if (role == self)
                        reply.m_SelfInfo = info;
                }
            }
            session.Send(GameMessage.GM_REQUEST_RANKLIST_RETURN, reply);
        }

        // Every guild, ranked by the diamonds given to it, which make its level (the value shown;
        // the first founded first among equals); the asking role's guild and its place come with
        // the list (none for a role in no guild).
        void GangRankList(Session session, GTNetPacket packet)
        {
            GM_GangRank reply = new GM_GangRank();
            reply.m_myGangName = string.Empty;
            lock (stateLock)
            {
                List<Gang> ranked = new List<Gang>(gangs);
                ranked.Sort((a, b) => a.exp != b.exp ? b.exp.CompareTo(a.exp) : a.id.CompareTo(b.id));
                foreach (Gang gang in ranked)
                {
                    int nextExp;
                    GM_GangRankInfo info = new GM_GangRankInfo();
                    info.m_place = reply.gangrank.Count + 1;
                    info.m_gangName = gang.name;
                    info.m_level = GangLevel(gang.exp, out nextExp);
                    info.m_people = gang.members.Count;
                    info.m_value = gang.exp;
                    reply.gangrank.Add(info);
                    if (gang.members.Contains(session.roleId))
                    {
                        reply.m_myGangName = gang.name;
                        reply.m_myGangRank = info.m_place;
                    }
                }
            }
            reply.count = reply.gangrank.Count;
            session.Send(GameMessage.GM_RETURN_GANGRANK, reply);
        }
    }
}
