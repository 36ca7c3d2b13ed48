// Stands in for the logic server's guild donations: a member gives the guild diamonds, which raise
// the guild's level and the member's contribution, and the guild's ranking of its donors.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // Each role's guild contribution to spend, and all it ever gave.
        readonly Dictionary<int, int> gangRiches = new Dictionary<int, int>();
        readonly Dictionary<int, int> gangRichTotals = new Dictionary<int, int>();

        static int GangRich(Dictionary<int, int> riches, int roleId)
        {
            int rich;
            riches.TryGetValue(roleId, out rich);
            return rich;
        }

        // The role's new guild contribution, told to its client.
        void SendGangRich(Session session, int roleId)
        {
            GM_UpdateGangRichies riches = new GM_UpdateGangRichies();
            lock (stateLock)
            {
                riches.richies = GangRich(gangRiches, roleId);
                riches.hisrich = GangRich(gangRichTotals, roleId);
            }
            session.Send(GameMessage.GM_NOTIFY_GANG_RICHIES_CHANG, riches);
        }

        // The guild level its diamonds reach (type_gang: the diamonds each level takes), and those
        // the next level takes (0 at the top).
        int GangLevel(int exp, out int nextExp)
        {
            int level = 1;
            int next = 0;
            ReadGameData("SELECT ganglevel, exp FROM type_gang ORDER BY ganglevel", row =>
            {
                if (next == 0 && row.GetInt32(1) <= exp)
                    level = row.GetInt32(0);
                else if (next == 0)
                    next = row.GetInt32(1);
            });
            nextExp = next;
            return level;
        }

        // A member gives the guild diamonds: each raises the guild's diamonds and the member's
        // contribution by one. Result -1: the role is in no guild; -100: it has too few diamonds.
        // The member is told its diamonds and contribution after the reply.
        void DonateToGang(Session session, GTNetPacket packet)
        {
            GM_GangPresent request = Session.Read<GM_GangPresent>(packet);
            GM_PresentResult reply = new GM_PresentResult();
            Role role = SessionRole(session);
            lock (stateLock)
            {
                Gang gang = RoleGang(session.roleId);
                if (gang == null)
                    reply.result = -1;
                else if (request.value <= 0 || role.gold < request.value)
                    reply.result = -100;
                else
                {
                    role.gold -= request.value;
                    gang.exp += request.value;
                    gangRiches[role.id] = reply.present = GangRich(gangRiches, role.id) + request.value;
                    gangRichTotals[role.id] = reply.hisPresent = GangRich(gangRichTotals, role.id) + request.value;
                    GangLog(gang, role.name + " gave " + request.value + " diamonds");
                    reply.gangExp = gang.exp;
                    int nextExp;
                    reply.gangLv = GangLevel(gang.exp, out nextExp);
                    reply.maxMember = gangMaxMembers;
                }
            }
            session.Send(GameMessage.GM_GANG_PRESENT_RETURN, reply);
            if (reply.result != 0)
                return;
            SendChange(session, PropertyGold, role.gold);
            SendGangRich(session, role.id);
        }

        // The members of the role's guild by all they gave, the most first.
        void GangDonors(Session session, GTNetPacket packet)
        {
            GM_AllPresent reply = new GM_AllPresent();
            lock (stateLock)
            {
                Gang gang = RoleGang(session.roleId);
                if (gang != null)
                {
                    List<int> members = new List<int>(gang.members);
                    members.Sort((a, b) => GangRich(gangRichTotals, b) - GangRich(gangRichTotals, a));
                    foreach (int member in members)
                    {
                        GM_GangPresentRank rank = new GM_GangPresentRank();
                        rank.rank = reply.ranks.Count + 1;
                        rank.name = RoleName(member);
                        rank.job = Job(gang, member);
                        rank.present = GangRich(gangRichTotals, member);
                        reply.ranks.Add(rank);
                    }
                }
            }
            session.Send(GameMessage.GM_GANG_PRESENT_RANK_RETURN, reply);
        }
    }
}
