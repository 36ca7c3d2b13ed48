// Stands in for the logic server's guild copies: each guild's progress in its copies, the damage its
// members did there, and what a member's win gives.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The guild's copies (chapter 24) and the guild level each opens at; a guild's copy falls
        // after its wave has been beaten this many times (by any of its members).
        static readonly int[][] guildCopies = { new[] { 2401, 3 }, new[] { 2402, 5 } };
        const int guildCopyWins = 2;
        // Not in a guild (the client's "union_fb_result N").
        const int guildCopyNoGuild = 1;

        // Each guild's wins in each copy, by guild id and copy; the damage each member did in a
        // copy, by copy and role id.
        readonly Dictionary<long, Dictionary<int, int>> guildCopyWinsDone = new Dictionary<long, Dictionary<int, int>>();
        readonly Dictionary<int, Dictionary<int, int>> guildCopyDamage = new Dictionary<int, Dictionary<int, int>>();
        // The wave each guild's last win was counted for.
        readonly Dictionary<long, object> guildCopyWaveWon = new Dictionary<long, object>();

        int GuildCopyWins(Gang gang, int copy)
        {
            Dictionary<int, int> wins;
            int count;
            return guildCopyWinsDone.TryGetValue(gang.id, out wins) && wins.TryGetValue(copy, out count) ? count : 0;
        }

        // The guild's copies: locked under their guild level (challenge 0), open (1) or fallen (2),
        // with the share of the copy beaten and the role's tries left today.
        void GuildCopyInfo(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            GM_GangFB_FBInfo_Return reply = new GM_GangFB_FBInfo_Return();
            lock (stateLock)
            {
                Gang gang = RoleGang(session.roleId);
                if (role == null || gang == null)
                    reply.result = guildCopyNoGuild;
                else
                {
                    int nextExp;
                    int level = GangLevel(gang.exp, out nextExp);
                    foreach (int[] copy in guildCopies)
                    {
                        GM_GangFB_FBInfo info = new GM_GangFB_FBInfo();
                        info.fbid = copy[0];
                        int wins = GuildCopyWins(gang, copy[0]);
                        info.challenge = level < copy[1] ? 0 : wins >= guildCopyWins ? 2 : 1;
                        info.percent = (float)wins / guildCopyWins;
                        info.lefttimes = devilTries - CopyEntries(role, copy[0]);
                        reply.fbinfo.Add(info);
                    }
                }
            }
            session.Send(GameMessage.GM_GANGFB_FBINFO_RETURN, reply);
        }

        // The guild's members by the damage they did in the copy, most first.
        void GuildCopyRank(Session session, GTNetPacket packet)
        {
            GM_GangFB_RankInfo_Request request = Session.Read<GM_GangFB_RankInfo_Request>(packet);
            GM_GangFB_RankInfo_Return reply = new GM_GangFB_RankInfo_Return();
            lock (stateLock)
            {
                Gang gang = RoleGang(session.roleId);
                Dictionary<int, int> damage;
                if (gang == null)
                    reply.result = guildCopyNoGuild;
                else if (guildCopyDamage.TryGetValue(request.fbid, out damage))
                {
                    List<int> members = gang.members.FindAll(damage.ContainsKey);
                    members.Sort((a, b) => damage[b].CompareTo(damage[a]));
                    foreach (int member in members)
                    {
                        GM_GangFB_RankInfo rank = new GM_GangFB_RankInfo();
                        rank.rank = reply.rankinfo.Count + 1;
                        rank.rolename = roles.Find(one => one.id == member).name;
                        rank.totalmage = damage[member];
                        reply.rankinfo.Add(rank);
                    }
                }
            }
            session.Send(GameMessage.GM_GANGFB_FBRANK_RETURN, reply);
        }

        // A guild copy won: the damage the member's own hits did counts for it and the win (once for
        // a wave its team beat together) for its guild, and it gets the copy's loot (type_copyloot),
        // shown with the damage.
        void GuildCopyWon(Session session, Role role, Battle battle)
        {
            GM_GangFB_TakeFight reward = new GM_GangFB_TakeFight();
            lock (stateLock)
            {
                reward.damage = battle.damage;
                if (!guildCopyDamage.ContainsKey(battle.copy))
                    guildCopyDamage[battle.copy] = new Dictionary<int, int>();
                int done;
                guildCopyDamage[battle.copy].TryGetValue(role.id, out done);
                guildCopyDamage[battle.copy][role.id] = done + reward.damage;
                Gang gang = RoleGang(role.id);
                object counted;
                if (gang != null && !(guildCopyWaveWon.TryGetValue(gang.id, out counted) && counted == battle.monsters))
                {
                    guildCopyWaveWon[gang.id] = battle.monsters;
                    if (!guildCopyWinsDone.ContainsKey(gang.id))
                        guildCopyWinsDone[gang.id] = new Dictionary<int, int>();
                    guildCopyWinsDone[gang.id][battle.copy] = GuildCopyWins(gang, battle.copy) + 1;
                }
            }
            List<int> loot = new List<int>();
            ReadGameData("SELECT objectid FROM type_copyloot WHERE copyid = $copy ORDER BY position", row => loot.Add(row.GetInt32(0)), new Microsoft.Data.Sqlite.SqliteParameter("$copy", battle.copy));
            foreach (int objectId in loot)
            {
                GiveGoods(session, role, objectId, 1);
                GM_GangFB_Reward one = new GM_GangFB_Reward();
                one.objectid = objectId;
                one.number = 1;
                reward.rewards.Add(one);
            }
            session.Send(GameMessage.GM_GANGFB_TAKEFIGHT_REWARD, reward);
        }

        // A guild copy lost: its result shows the damage the role's own hits did and no loot; the
        // guild's share is not beaten, and the try taken at the entry is spent.
        void GuildCopyLost(Session session, Battle battle)
        {
            GM_GangFB_TakeFight result = new GM_GangFB_TakeFight();
            lock (stateLock)
                result.damage = battle.damage;
            session.Send(GameMessage.GM_GANGFB_TAKEFIGHT_REWARD, result);
        }
    }
}
