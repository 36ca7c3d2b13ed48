// Stands in for the logic server's skill requests: each role's skill levels over its profession's skills (game.sql's type_skill), and the functions it may open.
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        class SkillRow
        {
            public int id;
            public int profession;
            public int skillType;
            public int upgradeLevel;
            public int skillPos;
        }

        // The Forget Water a reset above level 30 takes (Skill_Updateview's typeid).
        const int ForgetWater = 1306530016;

        // The gold a skill's next level costs: a plain rule of the stand-in, 100 for each level.
        static int SkillGold(int nextLevel)
        {
            return 100 * nextLevel;
        }

        // type_skill, read once from the game data that the client reads too.
        List<SkillRow> skillRows;
        // The level each role has raised each skill to, by role id and skill id; a skill not named is unlearned.
        readonly Dictionary<int, Dictionary<int, int>> skillLevels = new Dictionary<int, Dictionary<int, int>>();

        List<SkillRow> ProfessionSkills(int profession)
        {
            lock (stateLock)
                if (skillRows == null)
                {
                    skillRows = new List<SkillRow>();
                    ReadGameData("SELECT id, profession, skilltype, upgradelevel, skillpos FROM type_skill",
                        reader => skillRows.Add(new SkillRow { id = reader.GetInt32(0), profession = reader.GetInt32(1), skillType = reader.GetInt32(2), upgradeLevel = reader.GetInt32(3), skillPos = reader.GetInt32(4) }));
                }
            return skillRows.FindAll(row => row.profession == profession);
        }

        // A skill is unlocked once the role's level reaches the skill's; a learned one (level above 0) may go up.
        GM_Skill SkillData(Role role, SkillRow row)
        {
            Dictionary<int, int> levels;
            int level = 0;
            lock (stateLock)
                if (skillLevels.TryGetValue(role.id, out levels))
                    levels.TryGetValue(row.id, out level);
            GM_Skill skill = new GM_Skill();
            skill.skillid = row.id;
            skill.level = level;
            skill.skilltype = row.skillType;
            skill.isunlock = role.level >= row.upgradeLevel ? 1 : 0;
            skill.canup = level > 0 ? 1 : 0;
            skill.needgold = SkillGold(level + 1);
            return skill;
        }

        // Every skill of the role's profession with its state.
        void Skills(Session session, GTNetPacket packet)
        {
            GM_SkillList reply = new GM_SkillList();
            reply.roleid = session.roleId;
            Role role = SessionRole(session);
            if (role != null)
                foreach (SkillRow row in ProfessionSkills(role.profession))
                    reply.skillinfos.Add(SkillData(role, row));
            reply.count = reply.skillinfos.Count;
            session.Send(GameMessage.GM_READ_SKILLINFO_RETURN, reply);
        }

        // The skill goes up one level for its gold. ERROR_SKILLERROR: not a skill of the role's
        // profession; ERROR_LVLESS: the role's level is below the skill's or, for a main skill in a
        // slot (as the client counts it, Skill_Model.IsNeedTips), below the level it would reach;
        // ERROR_GOLDLESS: too little gold.
        void SkillUpgrade(Session session, GTNetPacket packet)
        {
            GM_SkillUpgrade request = Session.Read<GM_SkillUpgrade>(packet);
            GM_SkillUpgradeResult reply = new GM_SkillUpgradeResult();
            reply.skillid = request.skillid;
            Role role = SessionRole(session);
            SkillRow row = role != null ? ProfessionSkills(role.profession).Find(skill => skill.id == request.skillid) : null;
            if (row == null)
            {
                reply.result = (int)SKILLRESULT.ERROR_SKILLERROR;
            }
            else if (role.level < row.upgradeLevel)
            {
                reply.result = (int)SKILLRESULT.ERROR_LVLESS;
            }
            else
            {
                lock (stateLock)
                {
                    Dictionary<int, int> levels;
                    if (!skillLevels.TryGetValue(role.id, out levels))
                        skillLevels[role.id] = levels = new Dictionary<int, int>();
                    int level;
                    levels.TryGetValue(row.id, out level);
                    if (row.skillType == 0 && row.skillPos >= 0 && level + 1 > role.level)
                        reply.result = (int)SKILLRESULT.ERROR_LVLESS;
                    else if (role.money < SkillGold(level + 1))
                        reply.result = (int)SKILLRESULT.ERROR_GOLDLESS;
                    else
                    {
                        role.money -= SkillGold(level + 1);
                        levels[row.id] = level + 1;
                    }
                }
                if (reply.result == 0)
                {
                    SendChange(session, PropertyMoney, role.money);
                    reply.newskilldata = SkillData(role, row);
                    reply.skilllv = reply.newskilldata.level;
                    // A main skill of a slot, once learned, goes onto the battle bar's slot.
                    if (reply.skilllv == 1 && HotKey(row) != null)
                    {
                        GM_NewSkillNotify notify = new GM_NewSkillNotify();
                        notify.skillid = row.id;
                        notify.skilllevel = 1;
                        notify.pos = row.skillPos;
                        session.Send(GameMessage.GM_NEW_SKILL_NOTIFY, notify);
                    }
                }
            }
            session.Send(GameMessage.GM_SKILL_UPGRADE_RETURN, reply);
        }
    
        // The battle bar's key of a main skill in one of its four slots (type_skill skillpos 0 to 3), else null.
        static GM_HotKey HotKey(SkillRow row)
        {
            if (row.skillType != 0 || row.skillPos < 0 || row.skillPos > 3)
                return null;
            GM_HotKey key = new GM_HotKey();
            key.skillid = row.id;
            key.postion = row.skillPos;
            key.isskill = 1;
            return key;
        }

        // The role's hot keys: each learned main skill at its slot.
        void SkillHotKeys(Session session, GTNetPacket packet)
        {
            GM_HotKeyList reply = new GM_HotKeyList();
            reply.roleid = session.roleId;
            Role role = SessionRole(session);
            if (role != null)
                foreach (SkillRow row in ProfessionSkills(role.profession))
                    if (HotKey(row) != null && SkillData(role, row).level > 0)
                        reply.hotskill.Add(HotKey(row));
            reply.count = reply.hotskill.Count;
            session.Send(GameMessage.GM_READ_SKILL_HOTKEY_RETURN, reply);
        }

        // Every skill of the role falls back to unlearned and its gold comes back. Type 0 (above
        // level 30, as the client offers it) takes a Forget Water (ERROR_OBJECTLESS without one);
        // type 1 is free up to level 30 (ERROR_NORESET above, where the client's dialog asks for
        // the water); ERROR_NORESET too when nothing is learned.
        void SkillReset(Session session, GTNetPacket packet)
        {
            GM_Request request = Session.Read<GM_Request>(packet);
            GM_SkillResetResult reply = new GM_SkillResetResult();
            Role role = SessionRole(session);
            List<GMObject> changed = new List<GMObject>();
            lock (stateLock)
            {
                Dictionary<int, int> levels;
                long gold = 0;
                if (role != null && skillLevels.TryGetValue(role.id, out levels))
                    foreach (int level in levels.Values)
                        for (int each = 1; each <= level; each++)
                            gold += SkillGold(each);
                if (gold == 0 || (request.request != 0 && role.level > 30))
                    reply.result = (int)SKILLRESULT.ERROR_NORESET;
                else if (request.request == 0 && !TakeItems(role, ForgetWater, 1, changed))
                    reply.result = (int)SKILLRESULT.ERROR_OBJECTLESS;
                else
                {
                    skillLevels.Remove(role.id);
                    role.money += gold;
                }
            }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            if (reply.result == 0)
                SendChange(session, PropertyMoney, role.money);
            session.Send(GameMessage.GM_SKILL_RESET_RETURN, reply);
        }
    }
}
