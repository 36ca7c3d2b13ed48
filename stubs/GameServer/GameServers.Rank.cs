// Stands in for the logic server's rankings: the roles of the asking role's area, ranked by what
// the list asks for.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // Rank type 1 ranks by level (then experience, the value shown); 0 (fighting power) and 2
        // (equipment) rank by a value the stand-in does not keep, 0 for every role, so by level too.
        // The asking role's own entry comes as the self info (place 0 when it is not ranked).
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
                ranked.Sort((a, b) => a.level != b.level ? b.level.CompareTo(a.level) : b.exp.CompareTo(a.exp));
                foreach (Role role in ranked)
                {
                    GM_RankInfo info = new GM_RankInfo();
                    info.m_place = reply.m_RankInfo.Count + 1;
                    info.m_roleID = role.id;
                    info.m_roleName = role.name;
                    info.m_Profession = role.profession;
                    info.m_level = role.level;
                    info.m_value = request.m_RankType == 1 ? (int)role.exp : 0;
                    reply.m_RankInfo.Add(info);
                    if (role == self)
                        reply.m_SelfInfo = info;
                }
            }
            session.Send(GameMessage.GM_REQUEST_RANKLIST_RETURN, reply);
        }

        // The stand-in ranks no gangs: the gang ranking is empty and gives the role no place.
        void GangRankList(Session session, GTNetPacket packet)
        {
            session.Send(GameMessage.GM_RETURN_GANGRANK, new GM_GangRank());
        }
    }
}
