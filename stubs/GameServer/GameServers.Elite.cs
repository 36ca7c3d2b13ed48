// Stands in for the logic server's elite and devil copies: the copies each role may enter, with the
// tries it has left today, and the way into one of them.
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The elite copies (chapter 12 of copychoose.txt) and the devil copies (chapter 13), and the
        // tries a role has at each a day.
        static readonly int[] eliteCopies = { 1301, 1302 };
        static readonly int[] devilCopies = { 1401, 1402, 1403 };
        const int eliteTries = 3;
        const int devilTries = 2;
        // Results of an entry, as the client's "dungeon ret N" prompts read them: the role's level is
        // under the copy's, no tries left today.
        const int copyLevelLow = 2;
        const int copyNoTries = 10;

        // The battle each copy that is not a story copy is fought as.
        static readonly Dictionary<int, BATTLETYPE> copyBattles = new Dictionary<int, BATTLETYPE>
        {
            { 1301, BATTLETYPE.BATTLE_ELITE_FIGHT }, { 1302, BATTLETYPE.BATTLE_ELITE_FIGHT },
            { 1401, BATTLETYPE.BATTLE_DEVILS }, { 1402, BATTLETYPE.BATTLE_DEVILS }, { 1403, BATTLETYPE.BATTLE_DEVILS },
            { goblinCopy, BATTLETYPE.BATTLE_GOBIN }, { trapCopy, BATTLETYPE.BATTLE_TRAP }, { relicsCopy, BATTLETYPE.BATTLE_RELICS },
            { bossCopy, BATTLETYPE.BATTLE_BOSSFIGHT }, { 2401, BATTLETYPE.BATTLE_GANGFB }, { 2402, BATTLETYPE.BATTLE_GANGFB },
            { loverCopy, BATTLETYPE.BATTLE_LOVEKEEPER }, { goldCopy, BATTLETYPE.BATTLE_TREASURE },
        };

        // The copies each role entered today and how often, by role id and copy id.
        readonly Dictionary<int, Dictionary<int, int>> copyEntries = new Dictionary<int, Dictionary<int, int>>();
        // Each elite copy's record: the fastest win (in seconds) and the role that won it.
        readonly Dictionary<int, KeyValuePair<int, string>> eliteRecords = new Dictionary<int, KeyValuePair<int, string>>();

        static BATTLETYPE CopyBattle(int copy)
        {
            BATTLETYPE battle;
            return copyBattles.TryGetValue(copy, out battle) ? battle : BATTLETYPE.BATTLE_NORNAL;
        }

        // The level a copy opens at (type_copy.minlevel).
        int CopyMinLevel(int copy)
        {
            int level = int.MaxValue;
            ReadGameData("SELECT minlevel FROM type_copy WHERE id = $id", row => level = row.GetInt32(0), new SqliteParameter("$id", copy));
            return level;
        }

        int CopyEntries(Role role, int copy)
        {
            Dictionary<int, int> entries;
            int count;
            return copyEntries.TryGetValue(role.id, out entries) && entries.TryGetValue(copy, out count) ? count : 0;
        }

        // A copy opens at its level; the tries left are the day's less the role's entries.
        void EliteCopies(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            GM_EliteFBs reply = new GM_EliteFBs();
            if (role != null)
                foreach (int copy in eliteCopies)
                {
                    GM_EliteFBData data = new GM_EliteFBData();
                    data.fbtypeid = copy;
                    data.isunlock = role.level >= CopyMinLevel(copy) ? 1 : 0;
                    lock (stateLock)
                        data.todaylefttimes = eliteTries - CopyEntries(role, copy);
                    data.currentlevel = role.level;
                    KeyValuePair<int, string> record;
                    lock (stateLock)
                        if (eliteRecords.TryGetValue(copy, out record))
                        {
                            data.highest_recordtime = record.Key;
                            data.highest_record_rolename = record.Value;
                        }
                    reply.fbdatas.Add(data);
                }
            reply.count = (uint)reply.fbdatas.Count;
            session.Send(GameMessage.GM_ELITE_FB_DATA_RETURN, reply);
        }

        void DevilCopies(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            GM_AllDevil reply = new GM_AllDevil();
            if (role != null)
                foreach (int copy in devilCopies)
                {
                    GM_Devil data = new GM_Devil();
                    data.fbid = (uint)copy;
                    data.unlockstate = role.level >= CopyMinLevel(copy) ? 1 : 0;
                    lock (stateLock)
                        data.residuetimes = devilTries - CopyEntries(role, copy);
                    reply.datas.Add(data);
                }
            reply.count = reply.datas.Count;
            session.Send(GameMessage.GM_DELIVEFB_DATA_RETURN, reply);
        }

        // An elite or devil copy is entered (a try taken) when the role has its level and a try left.
        void EnterSpecialCopy(Session session, GTNetPacket packet)
        {
            GM_BattlePVE_Request request = Session.Read<GM_BattlePVE_Request>(packet);
            session.Send(GameMessage.GM_FBSERVERINFO_RETURN, TakeCopyTry(SessionRole(session), request.PVESceneID));
        }

        GM_BattleFBServerInfo TakeCopyTry(Role role, int copy)
        {
            GM_BattleFBServerInfo reply = new GM_BattleFBServerInfo();
            reply.FBID = (uint)copy;
            reply.FBServerID = 1;
            int tries = System.Array.IndexOf(eliteCopies, copy) >= 0 ? eliteTries : devilTries;
            int minLevel = CopyMinLevel(copy);
            lock (stateLock)
            {
                if (role == null || !copyBattles.ContainsKey(copy))
                    reply.result = copyLocked;
                else if (role.level < minLevel)
                    reply.result = copyLevelLow;
                else if (CopyEntries(role, copy) >= tries)
                    reply.result = copyNoTries;
                else
                    TakeEntry(role, copy, 0);
            }
            return reply;
        }

        // A team's member going into a copy that counts its tries (the team copies' two a day, the
        // lover's three) takes one, whatever its level; with none left it is told so and stays out.
        bool TeamTry(int roleId, uint copy)
        {
            if (!copyBattles.ContainsKey((int)copy))
                return true;
            GM_BattleFBServerInfo refusal = new GM_BattleFBServerInfo();
            refusal.FBID = copy;
            lock (stateLock)
            {
                Role role = roles.Find(one => one.id == roleId);
                if (CopyEntries(role, (int)copy) >= (copy == loverCopy ? loverTries : devilTries))
                    refusal.result = copyNoTries;
                else
                    TakeEntry(role, (int)copy, 0);
            }
            if (refusal.result != 0)
                Logic.SendToRole(roleId, GameMessage.GM_FBSERVERINFO_RETURN, refusal);
            return refusal.result == 0;
        }

        // An entry into a copy that is not a story copy counts for the day and sets the wave the
        // copy's battle takes (copyWave's difficulty).
        void TakeEntry(Role role, int copy, int wave)
        {
            if (!copyEntries.ContainsKey(role.id))
                copyEntries[role.id] = new Dictionary<int, int>();
            copyEntries[role.id][copy] = CopyEntries(role, copy) + 1;
            copyDifficulty[role.id] = wave;
        }

        // A copy that is not a story copy ends its own way once its wave is killed (after the
        // battle's result): an elite copy keeps its fastest win.
        void CopyWon(Session session, Role role, Battle battle)
        {
            switch (CopyBattle(battle.copy))
            {
                case BATTLETYPE.BATTLE_ELITE_FIGHT:
                    int seconds = (int)battle.won.Value.TotalSeconds;
                    KeyValuePair<int, string> record;
                    lock (stateLock)
                        if (!eliteRecords.TryGetValue(battle.copy, out record) || seconds < record.Key)
                            eliteRecords[battle.copy] = new KeyValuePair<int, string>(seconds, role.name);
                    break;
                case BATTLETYPE.BATTLE_GOBIN:
                case BATTLETYPE.BATTLE_TRAP:
                    ActivityCopyWon(session, role, battle);
                    break;
                case BATTLETYPE.BATTLE_RELICS:
                    RelicsWon(session, role);
                    break;
                case BATTLETYPE.BATTLE_BOSSFIGHT:
                    BossWon(session, role, battle);
                    break;
                case BATTLETYPE.BATTLE_GANGFB:
                    GuildCopyWon(session, role, battle);
                    break;
                case BATTLETYPE.BATTLE_LOVEKEEPER:
                    LoverWon(session, role, battle);
                    break;
                case BATTLETYPE.BATTLE_TREASURE:
                    GoldCopyWon(session, role, battle);
                    break;
            }
        }

        // Goods a copy gives, put in the role's bag of their kind, and shown to the client.
        void GiveGoods(Session session, Role role, int typeId, int count)
        {
            string name;
            int price, kind;
            if (role == null || !ObjectRow(typeId, out name, out price, out kind))
                return;
            GMObject added;
            lock (stateLock)
                added = BagObject(AddItem(role, typeId, kind, count));
            session.Send(GameMessage.GM_PACK_NOTIFY, added);
        }
    }
}
