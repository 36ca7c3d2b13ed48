// Stands in for the logic server's chapter star rewards: the stars each role has won in the
// chapter's copies, the chapter's rewards for a star count, and their claiming (the server pays the
// gold and drops the reward from the role's list).
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // Chapter 1's star reward: the stars it needs and its gold.
        const int chapterRewardStars = 3;
        const int chapterRewardMoney = 500;

        // The stars each role has won in each copy, by role name and copy id.
        readonly Dictionary<string, Dictionary<int, int>> copyStars = new Dictionary<string, Dictionary<int, int>>();
        // The roles (by id) that claimed the chapter's star reward.
        readonly HashSet<int> chapterRewardClaimed = new HashSet<int>();

        // The role has cleared the copy with these stars (its result, GameServers.Result.cs).
        void ClearCopy(string roleName, int copy, int stars)
        {
            lock (stateLock)
            {
                if (!copyStars.ContainsKey(roleName))
                    copyStars[roleName] = new Dictionary<int, int>();
                copyStars[roleName][copy] = stars;
            }
        }

        int CopyStars(Role role, int copy)
        {
            Dictionary<int, int> stars;
            int count;
            return role != null && copyStars.TryGetValue(role.name, out stars) && stars.TryGetValue(copy, out count) ? count : 0;
        }

        int ChapterStars(Role role)
        {
            int all = 0;
            foreach (int copy in chapterCopies)
                all += CopyStars(role, copy);
            return all;
        }

        // The chapter's rewards not yet claimed; status 1 where the role has the stars for it.
        void ChapterRewards(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            GM_FBSection_AddRewardOpen_Return reply = new GM_FBSection_AddRewardOpen_Return();
            lock (stateLock)
            {
                reply.allStar = ChapterStars(role);
                if (role != null && !chapterRewardClaimed.Contains(role.id))
                {
                    GM_StarReward reward = new GM_StarReward();
                    reward.needStar = chapterRewardStars;
                    reward.status = reply.allStar >= chapterRewardStars ? 1 : 0;
                    reply.rewards.Add(reward);
                }
            }
            session.Send(GameMessage.GM_FBSECTION_ADDREWARD_OPEN_RETURN, reply);
        }

        // Result 1 (the prompt "get reward 1") when paid; 0 for a reward the role has not reached or has claimed.
        void ClaimChapterReward(Session session, GTNetPacket packet)
        {
            GM_FBSection_GetAddReward_Request request = Session.Read<GM_FBSection_GetAddReward_Request>(packet);
            Role role = SessionRole(session);
            GM_FBSection_AddReward_Result reply = new GM_FBSection_AddReward_Result();
            reply.needStar = request.needStar;
            long money = 0;
            lock (stateLock)
            {
                if (role != null && request.needStar == chapterRewardStars && ChapterStars(role) >= chapterRewardStars && chapterRewardClaimed.Add(role.id))
                {
                    role.money = money = role.money + chapterRewardMoney;
                    reply.result = 1;
                }
            }
            // The client reads the claim's result under the reward info return.
            session.Send(GameMessage.SM_FBSECTION_ADDREWARDINFO_RETURN, reply);
            if (reply.result != 1)
                return;
            SendChange(session, PropertyMoney, money);
        }
    }
}
