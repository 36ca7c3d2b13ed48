// Stands in for the logic server's achievements: each achievement of game.sql's type_achievement
// with the role's progress toward it, and the claiming of a complete one's reward.
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        class AchievementRow
        {
            public int id;
            public int type;
            public int operNum;
            public int objectNum;
        }

        // type_achievement, read once from the game data that the client reads too.
        List<AchievementRow> achievementRows;
        // The achievements whose reward each role has claimed, by role id.
        readonly Dictionary<int, HashSet<int>> claimedAchievements = new Dictionary<int, HashSet<int>>();

        // The achievements with the role's progress (under stateLock). A level achievement (type 1)
        // counts the role's level and is complete once that reaches its oper_num; the others have
        // no progress here. getReward 1: the complete achievement's reward waits; 0: claimed.
        List<GM_SuccessInfo> RoleAchievements(Role role)
        {
            if (achievementRows == null)
            {
                achievementRows = new List<AchievementRow>();
                ReadGameData("SELECT id, achive_type, oper_num, objectnum FROM type_achievement",
                    reader => achievementRows.Add(new AchievementRow { id = reader.GetInt32(0), type = reader.GetInt32(1), operNum = reader.GetInt32(2), objectNum = reader.GetInt32(3) }));
            }
            HashSet<int> claimed;
            if (!claimedAchievements.TryGetValue(role.id, out claimed))
                claimedAchievements[role.id] = claimed = new HashSet<int>();
            List<GM_SuccessInfo> infos = new List<GM_SuccessInfo>();
            foreach (AchievementRow row in achievementRows)
            {
                GM_SuccessInfo info = new GM_SuccessInfo();
                info.successId = row.id;
                info.degree = row.type == 1 ? role.level : 0;
                info.successTime = info.degree >= row.operNum ? DateTimeOffset.UtcNow.ToUnixTimeSeconds() : 0;
                info.getReward = claimed.Contains(row.id) ? 0 : 1;
                infos.Add(info);
            }
            return infos;
        }

        // A new level moves the level achievements the old one had not completed: each is told its
        // progress (GM_DEGREE_RETURN) or, once the level reaches it, its completion (GM_SUCCESS_COMPLETE).
        void LevelAchievements(Session session, Role role, int before)
        {
            List<KeyValuePair<GameMessage, GM_SuccessInfo>> moved = new List<KeyValuePair<GameMessage, GM_SuccessInfo>>();
            lock (stateLock)
            {
                List<GM_SuccessInfo> infos = RoleAchievements(role);
                for (int i = 0; i < infos.Count; i++)
                    if (achievementRows[i].type == 1 && achievementRows[i].operNum > before)
                        moved.Add(new KeyValuePair<GameMessage, GM_SuccessInfo>(infos[i].successTime != 0 ? GameMessage.GM_SUCCESS_COMPLETE : GameMessage.GM_DEGREE_RETURN, infos[i]));
            }
            foreach (KeyValuePair<GameMessage, GM_SuccessInfo> change in moved)
                session.Send(change.Key, change.Value);
        }

        void Achievements(Session session, GTNetPacket packet)
        {
            GM_SuccessInfoPack reply = new GM_SuccessInfoPack();
            reply.roleId = session.roleId;
            Role role = SessionRole(session);
            if (role != null)
                lock (stateLock)
                    reply.sucInfo.AddRange(RoleAchievements(role));
            session.Send(GameMessage.GM_SUCCESS_RETURN, reply);
        }

        // Result 1: no such achievement, not complete or already claimed. Otherwise the role gets
        // the achievement's objectnum in diamonds (the window counts the claimed ones' objectnum).
        void AchievementReward(Session session, GTNetPacket packet)
        {
            GM_RewardRequest request = Session.Read<GM_RewardRequest>(packet);
            GM_RewardReturn reply = new GM_RewardReturn();
            reply.successId = request.successId;
            reply.result = 1;
            Role role = SessionRole(session);
            if (role != null)
                lock (stateLock)
                {
                    GM_SuccessInfo info = RoleAchievements(role).Find(achievement => achievement.successId == request.successId);
                    if (info != null && info.successTime != 0 && info.getReward != 0)
                    {
                        claimedAchievements[role.id].Add(request.successId);
                        role.gold += achievementRows.Find(row => row.id == request.successId).objectNum;
                        reply.result = 0;
                    }
                }
            session.Send(GameMessage.GM_REWARD_RETURN, reply);
            if (reply.result != 0)
                return;
            SendChange(session, PropertyGold, role.gold);
        }
    }
}
